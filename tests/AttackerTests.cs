using System.Linq;
using GTA;
using GTA.Math;
using Xunit;

namespace TerminatorTests
{
    public class AttackerTests : TestHost
    {
        const string Alert = @"Sound: play C:\TerminatorMp3s\TermAlert.wav";

        /// <summary>
        /// Every later wave test starts here: the one tick both waits out wave one's delay and
        /// spawns its attacker, as the first test shows.
        /// </summary>
        static TerminatorAttackers.TerminatorAttackers LoadWithWaveOne()
        {
            MovePlayer(0, 0, 30);
            var script = new TerminatorAttackers.TerminatorAttackers();
            Tick(script);
            return script;
        }

        [Fact]
        public void WaveOneArrivesAfterItsDelayToThePlayersRight()
        {
            MovePlayer(0, 0, 30);
            var script = new TerminatorAttackers.TerminatorAttackers();
            int start = Game.GameTime;
            Tick(script);

            Ped attacker = script.TimedAttacker1;
            // Only Wait moves the clock, so 60000 ms is the full delay before wave one.
            Assert.Equal(60000, Game.GameTime - start);
            Assert.Equal(new Vector3(20, 0, 30), attacker.Position);
            Assert.Equal(WeaponHash.AdvancedRifle, attacker.Weapons.Current);
            Assert.Equal(1000, attacker.Health);
            Assert.False(attacker.CanRagdoll);
            Assert.False(attacker.CanSufferCriticalHits);
            Assert.True(attacker.IsOnlyDamagedByPlayer);
            Assert.Equal(Hostile, attacker.RelationshipGroup);
            Assert.Equal("FightAgainst", attacker.Task.Current);
            Assert.Same(Game.Player.Character, attacker.Task.Target);
            Assert.True(attacker.CurrentBlip.Exists());
            Assert.Equal(new[] { "Notify: A Terminator Has Found You!", Alert }, Shown());
        }

        [Fact]
        public void WaveEndsWhenAllItsAttackersAreDeadAndTheNextComes()
        {
            var script = LoadWithWaveOne();
            Ped first = script.TimedAttacker1;
            // Every ped in the hostile group gets Health 0, so all of wave one counts as dead on
            // the next tick.
            KillHostiles();
            int start = Game.GameTime;
            Tick(script);

            Assert.False(first.Exists());
            // One tick ends wave one and brings wave two, waiting 7000 and 120000 ms in total.
            Assert.Equal(7000 + 120000, Game.GameTime - start);
            Assert.True(script.TimedAttacker2.Exists() && script.TimedAttacker3.Exists());
            Assert.Equal(new Vector3(21, 0, 30), script.TimedAttacker3.Position);

            // One attacker of the two still alive: the wave goes on.
            script.TimedAttacker2.Health = 0;
            // With TimedAttacker2 dead but TimedAttacker3 alive, the dead one is not deleted and
            // no third wave spawns.
            Tick(script);
            Assert.True(script.TimedAttacker2.Exists());
            Assert.Null(script.TimedAttacker4);
        }

        [Fact]
        public void WaveEndsWhenThePlayerEscapesAndTheNextComes()
        {
            var script = LoadWithWaveOne();
            Ped first = script.TimedAttacker1;
            Shown();

            MovePlayer(115, 0, 30); // 95 m from the attacker: still within its column
            Tick(script);
            Assert.True(first.Exists());
            Assert.Empty(Shown());

            // 105 m from the attacker at x = 20, past the distance the script allows, unlike the
            // 95 m above.
            MovePlayer(125, 0, 30);
            Tick(script);
            Assert.Equal(new[] { "Notify: You Escaped From The Terminator", "Notify: Terminators Have Found You!", Alert }, Shown());
            Assert.False(first.Exists());
            // x 145 is the player's new x of 125 plus the 20 m offset.
            Assert.Equal(new Vector3(145, 0, 30), script.TimedAttacker2.Position);
        }

        [Fact]
        public void EndingWaveFiveBringsWaveOneBack()
        {
            var script = LoadWithWaveOne();
            Ped first = script.TimedAttacker1;
            int[] delays = new int[5];
            WeaponHash?[] waveThree = null, waveFive = null;
            // Pass n kills wave n + 1 and ticks, so delays[n] is the wait before wave n + 2, and
            // on pass 4 only the 7000 ms after wave five ends.
            for (int wave = 0; wave < 5; wave++)
            {
                KillHostiles();
                int start = Game.GameTime;
                Tick(script);
                delays[wave] = Game.GameTime - start;
                // Pass 1 brings wave three and pass 3 wave five; their weapons are read before the
                // next KillHostiles.
                if (wave == 1)
                    waveThree = new[] { script.TimedAttacker4, script.TimedAttacker5 }.Select(p => p.Weapons.Current).ToArray();
                if (wave == 3)
                    waveFive = new[] { script.TimedAttacker7, script.TimedAttacker8, script.TimedAttacker9 }.Select(p => p.Weapons.Current).ToArray();
            }

            // Wave 5 ends on that last tick; wave 1's handler runs before it, so it comes on the next.
            Assert.Equal(new[] { 127000, 127000, 107000, 107000, 7000 }, delays);
            // Nothing spawned on the last pass, so TimedAttacker1 still holds wave one's deleted
            // ped.
            Assert.Same(first, script.TimedAttacker1);
            int restart = Game.GameTime;
            Tick(script);
            // The following tick waits wave one's 60000 ms again and builds a new attacker in its
            // place.
            Assert.Equal(60000, Game.GameTime - restart);
            Assert.Equal(new WeaponHash?[] { WeaponHash.AdvancedRifle, WeaponHash.RPG }, waveThree);
            Assert.Equal(new WeaponHash?[] { WeaponHash.AdvancedRifle, WeaponHash.RPG, WeaponHash.AdvancedRifle }, waveFive);
            Assert.NotSame(first, script.TimedAttacker1);
            Assert.True(script.TimedAttacker1.Exists() && !script.TimedAttacker1.IsDead);
        }
    }
}
