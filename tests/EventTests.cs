using System.Linq;
using GTA;
using GTA.Math;
using Xunit;

namespace TerminatorTests
{
    public class EventTests : TestHost
    {
        const string Theme = @"C:\TerminatorMp3s\DYNAMICTHEME1.wav";
        /// <summary>
        /// Where event seven's marker and zone are, as the last test checks.
        /// </summary>
        static readonly Vector3 Airport = new Vector3(-978.066f, -2995.534f, 13.94507f);

        /// <summary>Loads the script with the player away from every event; gives its six start markers.</summary>
        static TerminatorEvents.TerminatorEvents Load(out Blip[] markers)
        {
            MovePlayer(0, 0, 30);
            // Blips from earlier tests are still in World, so only the ones the constructor adds
            // count as markers.
            Blip[] before = World.GetActiveBlips();
            var script = new TerminatorEvents.TerminatorEvents();
            // Except keeps the order of the after list, so markers follow creation order and
            // markers[0] is event one's, as the next tests check.
            markers = World.GetActiveBlips().Except(before).ToArray();
            return script;
        }

        static TerminatorEvents.TerminatorEvents StartEventOne(out Blip[] markers)
        {
            var script = Load(out markers);
            // Standing exactly on the marker puts the player inside event one's start zone.
            Game.Player.Character.Position = markers[0].Position;
            Tick(script);
            return script;
        }

        static Ped[] EventOnePeds(TerminatorEvents.TerminatorEvents s)
        {
            // The first two are the guards and the other six the captives; the tests split them
            // with Take(2) and Skip(2).
            return new[] { s.RETLS1, s.RETLS2, s.REPLS1, s.REPLS2, s.REPLS3, s.REPLS4, s.REPLS5, s.REPLS6 };
        }

        [Fact]
        public void SixStartMarkersShowFromLoadWithTheRampageSprite()
        {
            var script = Load(out Blip[] markers);
            Assert.Equal(new[]
            {
                new Vector3(-552.7673f, 3.138101f, 44.34626f), new Vector3(179.244f, -1597.46f, 29.32244f),
                new Vector3(896.62f, -1019.683f, 34.96692f), new Vector3(-1206.96f, -1336.046f, 4.76022f),
                new Vector3(1731.649f, 3723.206f, 34.01712f), new Vector3(-217.837f, 6345.811f, 31.77769f),
            }, markers.Select(b => b.Position));

            Tick(script);
            Assert.All(markers, b => Assert.Equal(BlipSprite.Rampage, b.Sprite));
            int time = Game.GameTime;
            Tick(script);
            Assert.Equal(time, Game.GameTime); // the sprites are set once: later ticks do not wait
        }

        [Fact]
        public void EventStartsWhenThePlayerComesNear()
        {
            var script = StartEventOne(out Blip[] markers);

            // Starting event one removes only its own marker; the other five stay on the map.
            Assert.Equal(new[] { false, true, true, true, true, true }, markers.Select(b => b.Exists()));
            // The theme starts before the notice and the subtitle.
            Assert.Equal(new[] { "Sound: play " + Theme, "Notify: A Prisoner Event Has Started", "Subtitle: Save The Captured Survivors" }, Shown());
            foreach (Ped captive in EventOnePeds(script).Skip(2))
            {
                Assert.False(captive.CanBeTargetted);
                Assert.Equal("PlayAnimation random@arrests kneeling_arrest_idle", captive.Task.Current);
            }
            foreach (Ped guard in EventOnePeds(script).Take(2))
            {
                Assert.Equal(WeaponHash.AdvancedRifle, guard.Weapons.Current);
                Assert.Equal(1000, guard.Health);
                Assert.Equal(Hostile, guard.RelationshipGroup);
                Assert.True(guard.CurrentBlip.Exists());
            }
        }

        [Fact]
        public void EventIsWonWhenAllGuardsAreDeadAndDoesNotStartAgain()
        {
            var script = StartEventOne(out Blip[] markers);
            Shown();
            // One guard of two dead: nothing is shown, so the event needs both.
            script.RETLS1.Health = 0;
            Tick(script);
            Assert.Empty(Shown()); // one guard still alive
            KillHostiles();
            Tick(script);

            // On a win the theme stops first, then the completion sound and the notice follow.
            Assert.Equal(new[] { "Sound: stop " + Theme, @"Sound: play C:\TerminatorMp3s\CompletedSound.wav", "Notify: Prisoner Event Completed" }, Shown());
            Assert.All(EventOnePeds(script).Take(2), guard => Assert.False(guard.Exists()));
            Assert.All(EventOnePeds(script).Skip(2), captive => Assert.True(captive.Exists() && captive.IsNoLongerNeeded));

            // Leaving and coming back makes a fresh approach, and still nothing starts, so a won
            // event stays done.
            MovePlayer(0, 0, 30);
            Tick(script);
            Game.Player.Character.Position = markers[0].Position;
            Tick(script);
            Assert.Empty(Shown());
        }

        [Fact]
        public void GuardDeletedWithoutDyingKeepsTheEventOpen()
        {
            var script = StartEventOne(out Blip[] markers);
            Shown();
            // Delete removes the guard from the world but leaves its Health at 1000, so IsDead
            // stays false and the event does not count as won.
            script.RETLS1.Delete();
            script.RETLS2.Health = 0;
            Tick(script);
            Assert.Empty(Shown());
        }

        [Fact]
        public void EventIsAbandonedOutsideItsWiderZoneAndStartsAgain()
        {
            var script = StartEventOne(out Blip[] markers);
            Ped[] peds = EventOnePeds(script);
            Shown();

            MovePlayer(-557.8621f + 110, 4.492497f, 44.37f); // past the start zone, within the leave zone
            Tick(script);
            Assert.Empty(Shown());

            Blip[] before = World.GetActiveBlips();
            // 120 m east of the point the offsets are measured from, outside the leave zone that
            // +110 was still inside.
            MovePlayer(-557.8621f + 120, 4.492497f, 44.37f);
            Tick(script);
            Assert.Equal(new[] { "Sound: stop " + Theme, "Notify: Prisoner Event Abandoned" }, Shown());
            Assert.All(peds, ped => Assert.False(ped.Exists()));
            // The one blip added by abandoning is event one's marker, rebuilt at the same place
            // with the Rampage sprite.
            Blip rebuilt = World.GetActiveBlips().Except(before).Single();
            Assert.Equal(markers[0].Position, rebuilt.Position);
            Assert.Equal(BlipSprite.Rampage, rebuilt.Sprite);

            Game.Player.Character.Position = markers[0].Position;
            Tick(script);
            Assert.Contains("Notify: A Prisoner Event Has Started", Shown());
        }

        [Fact]
        public void EventSevenUnlocksOnceAfterTheOtherSixAreWon()
        {
            var script = Load(out Blip[] markers);
            Game.Player.Character.Position = Airport;
            Tick(script);
            // No guards are made while the event is locked, so the field stays null.
            Assert.Null(script.RETLS16); // locked, even with the player in its zone

            const string unlocked = "Notify: You Have Unlocked Prisoner Event 7";
            Blip[] before = World.GetActiveBlips();
            for (int won = 1; won <= 6; won++)
            {
                // Each pass starts event won on its marker, kills its guards and ticks to win it;
                // the unlock notice appears only on the sixth win.
                Game.Player.Character.Position = markers[won - 1].Position;
                Tick(script);
                KillHostiles();
                Tick(script);
                Assert.Equal(won == 6, Shown().Contains(unlocked));
            }
            // A further tick does not repeat the unlock notice.
            Tick(script);
            Assert.DoesNotContain(unlocked, Shown());
            // Guard blips go away with their Delete and the six markers were removed as their
            // events started, so the only new blip is event seven's.
            Blip marker7 = World.GetActiveBlips().Except(before).Single();
            Assert.Equal(Airport, marker7.Position);
            Assert.Equal(BlipSprite.Rampage, marker7.Sprite);

            Game.Player.Character.Position = Airport;
            Tick(script);
            Assert.Contains("Notify: The Last Prisoner Event Has Started", Shown());
            Assert.False(marker7.Exists());
            Ped[] guards = { script.RETLS16, script.RETLS17, script.RETLS18, script.RETLS19, script.RETLS20, script.RETLS21, script.RETLS22, script.RETLS23, script.RETLS24 };
            Assert.All(guards, guard => Assert.Equal(Hostile, guard.RelationshipGroup));
            // Nine guards, four of them carrying miniguns.
            Assert.Equal(4, guards.Count(guard => guard.Weapons.Current == WeaponHash.Minigun));
            Ped[] captives = { script.REPLS34, script.REPLS35, script.REPLS36, script.REPLS37, script.REPLS38, script.REPLS39, script.REPLS40, script.REPLS41, script.REPLS42, script.REPLS43, script.REPLS44, script.REPLS45 };
            Assert.All(captives, captive => Assert.False(captive.CanBeTargetted));

            KillHostiles();
            // Winning event seven shows the notice that every prisoner event is done.
            Tick(script);
            Assert.Contains("Notify: You Have Completed All Prisoner Events", Shown());
        }
    }
}
