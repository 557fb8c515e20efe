/*
 * Runs five waves of hostile armed peds against the player in an endless loop. Each wave waits a
 * fixed time, spawns one to three peds beside the player, plays an alert sound and shows a
 * notification. Every wave has three Tick handlers that share three boolean flags: a spawn
 * handler, an escape check and a death check, where a false flag means that handler is armed. A
 * wave ends when the player gets far enough from its first ped or when all its peds are dead.
 * Whichever happens first disarms both checks, deletes the peds and arms the next wave's spawn
 * handler, and wave five's end arms wave one again.
 */
using System;
using GTA;
using GTA.Math;
using GTA.Native;
using System.Windows.Forms;



namespace TerminatorAttackers
{
    /// <summary>
    /// Script supplies the Tick event that drives the fifteen handlers added in the constructor,
    /// and Wait, which suspends this script as a whole. Because of that, no other handler here runs
    /// while a spawn or death handler is waiting.
    /// </summary>
    public class TerminatorAttackers : Script
    {
        // Global Attacker Variables
        public Ped TimedAttacker1; public Ped TimedAttacker2; public Ped TimedAttacker3; public Ped TimedAttacker4; public Ped TimedAttacker5;
        /// <summary>
        /// Slots by wave: 1 belongs to wave one, 2 and 3 to wave two, 4 and 5 to wave three, 6 to
        /// wave four, and 7 to 9 to wave five. A slot keeps its old handle after Delete, so only
        /// the flags stop the handlers from reading it again.
        /// </summary>
        public Ped TimedAttacker6; public Ped TimedAttacker7; public Ped TimedAttacker8; public Ped TimedAttacker9;

        // Other Variables
        int EnemyRelationShipGroup = Function.Call<int>(Hash.GET_HASH_KEY, "HATES_PLAYER");

        // Boolean Declarations
        private bool InitializedTimedAttacker1;

        /// <summary>
        /// In each wave, false arms a handler and true makes it return at once. Only wave one's
        /// spawn flag starts false, through the bool default above, so wave one is the only thing
        /// that can happen at first.
        /// </summary>
        private bool InitializedPlayerInAreaTimedAttacker1 = true;

        /// <summary>
        /// Armed together with the escape flag when wave one spawns. Whichever of the two checks
        /// fires first sets both back to true, so wave two is armed only once per round.
        /// </summary>
        private bool InitializeddeadcheckTimedAttacker1 = true;

        /// <summary>
        /// Starts true and becomes false only when wave one ends, by escape or by death.
        /// </summary>
        private bool InitializedTimedAttacker2 = true;

        private bool InitializedPlayerInAreaTimedAttacker2 = true;

        private bool InitializeddeadcheckTimedAttacker2 = true;

        /// <summary>
        /// Armed when wave two ends.
        /// </summary>
        private bool InitializedTimedAttacker3 = true;

        private bool InitializedPlayerInAreaTimedAttacker3 = true;

        private bool InitializeddeadcheckTimedAttacker3 = true;

        /// <summary>
        /// Armed when wave three ends.
        /// </summary>
        private bool InitializedTimedAttacker4 = true;

        private bool InitializedPlayerInAreaTimedAttacker4 = true;

        private bool InitializeddeadcheckTimedAttacker4 = true;

        /// <summary>
        /// Armed when wave four ends. Wave five's end re-arms wave one's spawn flag, which closes
        /// the cycle.
        /// </summary>
        private bool InitializedTimedAttacker5 = true;

        private bool InitializedPlayerInAreaTimedAttacker5 = true;

        private bool InitializeddeadcheckTimedAttacker5 = true;




        /// <summary>
        /// Handlers are added wave by wave in spawn, escape, death order, and the event calls them
        /// in that order. After a spawn finishes, the same wave's two checks therefore already see
        /// their newly armed flags in that same tick.
        /// </summary>
        public TerminatorAttackers()
        {
            Tick += OnTickTimedAttacker1;
            Tick += PlayerInAreaTimedAttacker1;
            Tick += deadcheckTimedAttacker1;

            Tick += OnTickTimedAttacker2;
            Tick += PlayerInAreaTimedAttacker2;
            Tick += deadcheckTimedAttacker2;

            Tick += OnTickTimedAttacker3;
            Tick += PlayerInAreaTimedAttacker3;
            Tick += deadcheckTimedAttacker3;

            Tick += OnTickTimedAttacker4;
            Tick += PlayerInAreaTimedAttacker4;
            Tick += deadcheckTimedAttacker4;

            Tick += OnTickTimedAttacker5;
            Tick += PlayerInAreaTimedAttacker5;
            Tick += deadcheckTimedAttacker5;

        }


        /// <summary>
        /// Spawn handler for wave one. It runs only while its flag is false and blocks inside Wait
        /// for 60000 ms before the ped exists.
        /// </summary>
        private void OnTickTimedAttacker1(object sender, EventArgs e)
        {
            if (!InitializedTimedAttacker1)
            {
                // Play First Sound
                WMPLib.WindowsMediaPlayer myPlayer;
                // A new media player is created for every spawn and is held only in this local.
                myPlayer = new WMPLib.WindowsMediaPlayer();
                // autoStart is turned off, so loading the URL does not start playback. The explicit
                // play() below comes after the spawn.
                myPlayer.settings.autoStart = false;
                // The alert file is loaded before the wait but played only after the spawn, so the
                // sound lines up with the notification.
                myPlayer.URL = "C:\\TerminatorMp3s\\TermAlert.wav";

                // Wait Before Creating attacker
                Wait(60000);

                // Get Player Pos For attacker Spawn
                Ped PlayerChar = Game.Player.Character;
                // The position is read after the wait, so the ped appears 20 units along the
                // player's right vector from where the player is at spawn time.
                Vector3 attackerspawnPos = PlayerChar.Position + (PlayerChar.RightVector * 20.0f);

                // Create attacker
                TimedAttacker1 = World.CreatePed(new Model(unchecked((int)0xCDEF5408)), attackerspawnPos);

                // Atacker Stats
                Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, TimedAttacker1, EnemyRelationShipGroup);

                // Together with 1000 health, no ragdoll and no critical hits, this makes the
                // player the only source of damage that can bring the ped down.
                TimedAttacker1.IsOnlyDamagedByPlayer = true;
                TimedAttacker1.Weapons.Give(WeaponHash.AdvancedRifle, 1, true, true);
                TimedAttacker1.Health = 1000;
                TimedAttacker1.CanRagdoll = false;
                TimedAttacker1.CanSufferCriticalHits = false;

                // Make attacker Attack The Player
                TimedAttacker1.Task.FightAgainst(Game.Player.Character);


                // Create attacker Blip + Misc.
                TimedAttacker1.AddBlip();
                Function.Call(Hash.DISABLE_PED_PAIN_AUDIO, TimedAttacker1);
                UI.Notify("A Terminator Has Found You!");
                // Playback starts only here, because autoStart was turned off.
                myPlayer.controls.play();

                // Both checks are armed only after TimedAttacker1 has been assigned, because each
                // of them reads that field as soon as its flag is false.
                InitializeddeadcheckTimedAttacker1 = false;
                InitializedPlayerInAreaTimedAttacker1 = false;
                // Setting this flag last disarms the spawn handler until wave five ends.
                InitializedTimedAttacker1 = true;
            }
        }

        /// <summary>
        /// The escape check uses a vertical span through the attacker's X and Y, from height
        /// 1.16701 to 1000.1, with 200 as the area's third argument. The test passes only when the
        /// player is outside that area, so the player's horizontal distance from the attacker
        /// decides an escape.
        /// </summary>
        private void PlayerInAreaTimedAttacker1(object sender, EventArgs e)
        {
            // Check if Player Is in range and if within range continue attacker chase
            if (!InitializedPlayerInAreaTimedAttacker1 && !Game.Player.Character.IsInArea(new Vector3(TimedAttacker1.Position.X, TimedAttacker1.Position.Y, 1.16701f), new Vector3(TimedAttacker1.Position.X, TimedAttacker1.Position.Y, 1000.1f), 200f))
            {
                //Delete attacker
                UI.Notify("You Escaped From The Terminator");
                // The ped is deleted whether it is alive or dead.
                TimedAttacker1.Delete();
                // Ending wave one arms wave two, which then waits 120000 ms before spawning.
                InitializedTimedAttacker2 = false;

                // Disarming the death check keeps it from firing later for the deleted ped and
                // arming wave two a second time.
                InitializeddeadcheckTimedAttacker1 = true;
                InitializedPlayerInAreaTimedAttacker1 = true;
            }
        }
        /// <summary>
        /// Death check for wave one. Once the ped is dead it keeps the body for seven seconds, then
        /// deletes it and hands over to wave two the same way the escape check does.
        /// </summary>
        private void deadcheckTimedAttacker1(object sender, EventArgs e)
        {
            if (!InitializeddeadcheckTimedAttacker1)
            {
                // Exists is tested first, so a ped that no longer exists fails this test, and this
                // check never ends the wave.
                if (TimedAttacker1.Exists() && TimedAttacker1.IsDead)
                {
                    // Deletes Peds After 7 Seconds
                    Wait(7000);
                    TimedAttacker1.Delete();
                    // Same hand-off as the escape path: wave two is armed and both wave-one checks
                    // are disarmed below.
                    InitializedTimedAttacker2 = false;

                    InitializedPlayerInAreaTimedAttacker1 = true;
                    InitializeddeadcheckTimedAttacker1 = true;
                }
            }
        }
        /// <summary>
        /// Wave two spawns two peds after a 120000 ms wait and otherwise repeats wave one's steps
        /// for both of them.
        /// </summary>
        private void OnTickTimedAttacker2(object sender, EventArgs e)
        {
            if (!InitializedTimedAttacker2)
            {
                // Play First Sound
                WMPLib.WindowsMediaPlayer myPlayer;
                myPlayer = new WMPLib.WindowsMediaPlayer();
                myPlayer.settings.autoStart = false;
                myPlayer.URL = "C:\\TerminatorMp3s\\TermAlert.wav";

                // Wait Before Creating attacker
                Wait(120000);

                // Get Player Pos For attacker Spawn
                Ped PlayerChar = Game.Player.Character;
                Vector3 attackerspawnPos = PlayerChar.Position + (PlayerChar.RightVector * 20.0f);
                // The second ped stands on the same line one unit further out, at 21 units, so the
                // pair spawns side by side.
                Vector3 attackerspawnPos2 = PlayerChar.Position + (PlayerChar.RightVector * 21.0f);


                // Create attackers
                TimedAttacker2 = World.CreatePed(new Model(unchecked((int)0xCDEF5408)), attackerspawnPos);
                TimedAttacker3 = World.CreatePed(new Model(unchecked((int)0xCDEF5408)), attackerspawnPos2);

                // Atacker Stats
                Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, TimedAttacker2, EnemyRelationShipGroup);
                // Both peds join the group whose hash comes from the string HATES_PLAYER, computed
                // once when the field is initialised.
                Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, TimedAttacker3, EnemyRelationShipGroup);

                TimedAttacker2.IsOnlyDamagedByPlayer = true; TimedAttacker3.IsOnlyDamagedByPlayer = true;
                TimedAttacker2.Weapons.Give(WeaponHash.AdvancedRifle, 1, true, true); TimedAttacker3.Weapons.Give(WeaponHash.AdvancedRifle, 1, true, true);
                TimedAttacker2.Health = 1000; TimedAttacker3.Health = 1000;
                TimedAttacker2.CanRagdoll = false; TimedAttacker3.CanRagdoll = false;
                TimedAttacker2.CanSufferCriticalHits = false; TimedAttacker3.CanSufferCriticalHits = false;


                // Make attackers Attack The Player
                TimedAttacker2.Task.FightAgainst(Game.Player.Character);
                TimedAttacker3.Task.FightAgainst(Game.Player.Character);

                // Create attacker Blip + Misc.
                TimedAttacker2.AddBlip(); Function.Call(Hash.DISABLE_PED_PAIN_AUDIO, TimedAttacker2);
                TimedAttacker3.AddBlip(); Function.Call(Hash.DISABLE_PED_PAIN_AUDIO, TimedAttacker3);
                UI.Notify("Terminators Have Found You!");
                myPlayer.controls.play();

                // As in wave one, both checks are armed only after both handles have been set.
                InitializedPlayerInAreaTimedAttacker2 = false;
                InitializeddeadcheckTimedAttacker2 = false;
                InitializedTimedAttacker2 = true;


            }
        }

        /// <summary>
        /// Distance is measured from TimedAttacker2 alone, so where TimedAttacker3 stands has no
        /// effect on escaping.
        /// </summary>
        private void PlayerInAreaTimedAttacker2(object sender, EventArgs e)
        {
            // Check if Player Is in range and if within range continue attacker chase
            if (!InitializedPlayerInAreaTimedAttacker2 && !Game.Player.Character.IsInArea(new Vector3(TimedAttacker2.Position.X, TimedAttacker2.Position.Y, 1.16701f), new Vector3(TimedAttacker2.Position.X, TimedAttacker2.Position.Y, 1000.1f), 200f))
            {
                //Delete attacker
                UI.Notify("You Escaped From The Terminators");
                TimedAttacker2.Delete();
                // Both peds are removed on escape, alive or dead.
                TimedAttacker3.Delete();
                // Arms wave three.
                InitializedTimedAttacker3 = false;
                InitializeddeadcheckTimedAttacker2 = true;
                InitializedPlayerInAreaTimedAttacker2 = true;
            }
        }
        private void deadcheckTimedAttacker2(object sender, EventArgs e)
        {
            if (!InitializeddeadcheckTimedAttacker2)
            {
                // Both peds must exist and be dead in the same tick. While either is alive, only
                // an escape can end the wave.
                if (TimedAttacker2.Exists() && TimedAttacker2.IsDead && TimedAttacker3.Exists() && TimedAttacker3.IsDead)
                {
                    // Deletes Peds After 7 Seconds
                    Wait(7000);
                    TimedAttacker2.Delete();
                    TimedAttacker3.Delete();
                    // Arms wave three, exactly as the escape path does.
                    InitializedTimedAttacker3 = false;
                    InitializedPlayerInAreaTimedAttacker2 = true;
                    InitializeddeadcheckTimedAttacker2 = true;
                }
            }
        }
        /// <summary>
        /// Wave three also waits 120000 ms and spawns two peds at 20 and 21 units, but it arms them
        /// differently.
        /// </summary>
        private void OnTickTimedAttacker3(object sender, EventArgs e)
        {
            if (!InitializedTimedAttacker3)
            {
                // Play First Sound
                WMPLib.WindowsMediaPlayer myPlayer;
                myPlayer = new WMPLib.WindowsMediaPlayer();
                myPlayer.settings.autoStart = false;
                myPlayer.URL = "C:\\TerminatorMp3s\\TermAlert.wav";

                // Wait Before Creating attacker
                Wait(120000);

                // Get Player Pos For attacker Spawn
                Ped PlayerChar = Game.Player.Character;
                Vector3 attackerspawnPos = PlayerChar.Position + (PlayerChar.RightVector * 20.0f);
                Vector3 attackerspawnPos2 = PlayerChar.Position + (PlayerChar.RightVector * 21.0f);


                // Create attackers
                TimedAttacker4 = World.CreatePed(new Model(unchecked((int)0xCDEF5408)), attackerspawnPos);
                TimedAttacker5 = World.CreatePed(new Model(unchecked((int)0xCDEF5408)), attackerspawnPos2);

                // Atacker Stats
                Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, TimedAttacker4, EnemyRelationShipGroup);
                Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, TimedAttacker5, EnemyRelationShipGroup);

                TimedAttacker4.IsOnlyDamagedByPlayer = true; TimedAttacker5.IsOnlyDamagedByPlayer = true;
                // This is the one real difference from wave two: TimedAttacker5 gets an RPG
                // instead of the advanced rifle.
                TimedAttacker4.Weapons.Give(WeaponHash.AdvancedRifle, 1, true, true); TimedAttacker5.Weapons.Give(WeaponHash.RPG, 1, true, true);
                TimedAttacker4.Health = 1000; TimedAttacker5.Health = 1000;
                TimedAttacker4.CanRagdoll = false; TimedAttacker5.CanRagdoll = false;
                TimedAttacker4.CanSufferCriticalHits = false; TimedAttacker5.CanSufferCriticalHits = false;


                // Make attackers Attack The Player
                TimedAttacker4.Task.FightAgainst(Game.Player.Character);
                TimedAttacker5.Task.FightAgainst(Game.Player.Character);

                // Create attacker Blip + Misc.
                TimedAttacker4.AddBlip(); Function.Call(Hash.DISABLE_PED_PAIN_AUDIO, TimedAttacker4);
                TimedAttacker5.AddBlip(); Function.Call(Hash.DISABLE_PED_PAIN_AUDIO, TimedAttacker5);
                UI.Notify("Terminators Have Found You!");
                myPlayer.controls.play();

                // Checks are armed only after both handles exist.
                InitializedPlayerInAreaTimedAttacker3 = false;
                InitializeddeadcheckTimedAttacker3 = false;
                InitializedTimedAttacker3 = true;


            }
        }
        /// <summary>
        /// Escape is judged from TimedAttacker4, the rifle ped, alone.
        /// </summary>
        private void PlayerInAreaTimedAttacker3(object sender, EventArgs e)
        {
            // Check if Player Is in range and if within range continue attacker chase
            if (!InitializedPlayerInAreaTimedAttacker3 && !Game.Player.Character.IsInArea(new Vector3(TimedAttacker4.Position.X, TimedAttacker4.Position.Y, 1.16701f), new Vector3(TimedAttacker4.Position.X, TimedAttacker4.Position.Y, 1000.1f), 200f))
            {
                //Delete attacker
                UI.Notify("You Escaped From The Terminators");
                TimedAttacker4.Delete();
                TimedAttacker5.Delete();
                // Arms wave four.
                InitializedTimedAttacker4 = false;
                InitializeddeadcheckTimedAttacker3 = true;
                InitializedPlayerInAreaTimedAttacker3 = true;
            }
        }
        private void deadcheckTimedAttacker3(object sender, EventArgs e)
        {
            if (!InitializeddeadcheckTimedAttacker3)
            {
                // Both must exist and be dead at once; one survivor keeps the wave going.
                if (TimedAttacker4.Exists() && TimedAttacker4.IsDead && TimedAttacker5.Exists() && TimedAttacker5.IsDead)
                {
                    // Deletes Peds After 7 Seconds
                    Wait(7000);
                    TimedAttacker4.Delete();
                    TimedAttacker5.Delete();
                    // Arms wave four, matching the escape path.
                    InitializedTimedAttacker4 = false;
                    InitializedPlayerInAreaTimedAttacker3 = true;
                    InitializeddeadcheckTimedAttacker3 = true;
                }
            }
        }
        /// <summary>
        /// Wave four spawns a single rifle ped like wave one, but after a wait of 100000 ms instead
        /// of 60000.
        /// </summary>
        private void OnTickTimedAttacker4(object sender, EventArgs e)
        {
            if (!InitializedTimedAttacker4)
            {
                // Play First Sound
                WMPLib.WindowsMediaPlayer myPlayer;
                myPlayer = new WMPLib.WindowsMediaPlayer();
                myPlayer.settings.autoStart = false;
                myPlayer.URL = "C:\\TerminatorMp3s\\TermAlert.wav";

                // Wait Before Creating attacker
                Wait(100000);

                // Get Player Pos For attacker Spawn
                Ped PlayerChar = Game.Player.Character;
                Vector3 attackerspawnPos = PlayerChar.Position + (PlayerChar.RightVector * 20.0f);

                // Create attacker
                TimedAttacker6 = World.CreatePed(new Model(unchecked((int)0xCDEF5408)), attackerspawnPos);

                // Atacker Stats
                Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, TimedAttacker6, EnemyRelationShipGroup);

                TimedAttacker6.IsOnlyDamagedByPlayer = true;
                TimedAttacker6.Weapons.Give(WeaponHash.AdvancedRifle, 1, true, true);
                TimedAttacker6.Health = 1000;
                TimedAttacker6.CanRagdoll = false;
                TimedAttacker6.CanSufferCriticalHits = false;

                // Make attacker Attack The Player
                TimedAttacker6.Task.FightAgainst(Game.Player.Character);


                // Create attacker Blip + Misc.
                TimedAttacker6.AddBlip();
                Function.Call(Hash.DISABLE_PED_PAIN_AUDIO, TimedAttacker6);
                UI.Notify("A Terminator Has Found You!");
                myPlayer.controls.play();

                // Arms the checks for TimedAttacker6, now that it is assigned.
                InitializedPlayerInAreaTimedAttacker4 = false;
                InitializeddeadcheckTimedAttacker4 = false;
                InitializedTimedAttacker4 = true;
            }
        }

        /// <summary>
        /// Same escape area as the other waves, centred on TimedAttacker6.
        /// </summary>
        private void PlayerInAreaTimedAttacker4(object sender, EventArgs e)
        {
            // Check if Player Is in range and if within range continue attacker chase
            if (!InitializedPlayerInAreaTimedAttacker4 && !Game.Player.Character.IsInArea(new Vector3(TimedAttacker6.Position.X, TimedAttacker6.Position.Y, 1.16701f), new Vector3(TimedAttacker6.Position.X, TimedAttacker6.Position.Y, 1000.1f), 200f))
            {
                //Delete attacker
                UI.Notify("You Escaped From The Terminator");
                TimedAttacker6.Delete();

                // Arms wave five.
                InitializedTimedAttacker5 = false;
                InitializeddeadcheckTimedAttacker4 = true;
                InitializedPlayerInAreaTimedAttacker4 = true;
            }
        }
        private void deadcheckTimedAttacker4(object sender, EventArgs e)
        {
            if (!InitializeddeadcheckTimedAttacker4)
            {
                // Exists comes first so a missing ped fails the test instead of being checked for
                // death.
                if (TimedAttacker6.Exists() && TimedAttacker6.IsDead)
                {
                    // Deletes Peds After 7 Seconds
                    Wait(7000);
                    TimedAttacker6.Delete();

                    // Arms wave five, as the escape path does.
                    InitializedTimedAttacker5 = false;
                    InitializedPlayerInAreaTimedAttacker4 = true;
                    InitializeddeadcheckTimedAttacker4 = true;
                }
            }
        }
        /// <summary>
        /// Wave five waits 100000 ms, then spawns three peds at 20, 21 and 22 units to the player's
        /// right, and the middle one carries the RPG.
        /// </summary>
        private void OnTickTimedAttacker5(object sender, EventArgs e)
        {
            if (!InitializedTimedAttacker5)
            {
                // Play First Sound
                WMPLib.WindowsMediaPlayer myPlayer;
                myPlayer = new WMPLib.WindowsMediaPlayer();
                myPlayer.settings.autoStart = false;
                myPlayer.URL = "C:\\TerminatorMp3s\\TermAlert.wav";

                // Wait Before Creating attacker
                Wait(100000);

                // Get Player Pos For attacker Spawn
                Ped PlayerChar = Game.Player.Character;
                Vector3 attackerspawnPos = PlayerChar.Position + (PlayerChar.RightVector * 20.0f);
                Vector3 attackerspawnPos2 = PlayerChar.Position + (PlayerChar.RightVector * 21.0f);
                Vector3 attackerspawnPos3 = PlayerChar.Position + (PlayerChar.RightVector * 22.0f);


                // Create attackers
                TimedAttacker7 = World.CreatePed(new Model(unchecked((int)0xCDEF5408)), attackerspawnPos);
                TimedAttacker8 = World.CreatePed(new Model(unchecked((int)0xCDEF5408)), attackerspawnPos2);
                TimedAttacker9 = World.CreatePed(new Model(unchecked((int)0xCDEF5408)), attackerspawnPos3);

                // Atacker Stats
                Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, TimedAttacker7, EnemyRelationShipGroup);
                Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, TimedAttacker8, EnemyRelationShipGroup);
                Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, TimedAttacker9, EnemyRelationShipGroup);

                TimedAttacker7.IsOnlyDamagedByPlayer = true; TimedAttacker8.IsOnlyDamagedByPlayer = true; TimedAttacker9.IsOnlyDamagedByPlayer = true;
                TimedAttacker7.Weapons.Give(WeaponHash.AdvancedRifle, 1, true, true); TimedAttacker8.Weapons.Give(WeaponHash.RPG, 1, true, true); TimedAttacker9.Weapons.Give(WeaponHash.AdvancedRifle, 1, true, true);
                TimedAttacker7.Health = 1000; TimedAttacker8.Health = 1000; TimedAttacker9.Health = 1000;
                // TimedAttacker8's ragdoll and critical-hit settings are on the next line, so all
                // three end up with the same settings.
                TimedAttacker7.CanRagdoll = false; TimedAttacker9.CanRagdoll = false; TimedAttacker7.CanSufferCriticalHits = false; TimedAttacker9.CanSufferCriticalHits = false;
                TimedAttacker8.CanRagdoll = false; TimedAttacker8.CanSufferCriticalHits = false;


                // Make attackers Attack The Player
                TimedAttacker7.Task.FightAgainst(Game.Player.Character);
                TimedAttacker8.Task.FightAgainst(Game.Player.Character);
                TimedAttacker9.Task.FightAgainst(Game.Player.Character);

                // Create attacker Blip + Misc.
                TimedAttacker7.AddBlip(); Function.Call(Hash.DISABLE_PED_PAIN_AUDIO, TimedAttacker7);
                TimedAttacker8.AddBlip(); Function.Call(Hash.DISABLE_PED_PAIN_AUDIO, TimedAttacker8);
                TimedAttacker9.AddBlip(); Function.Call(Hash.DISABLE_PED_PAIN_AUDIO, TimedAttacker9);
                UI.Notify("Terminators Have Found You!");
                myPlayer.controls.play();

                // Both checks are armed only after all three handles have been set.
                InitializeddeadcheckTimedAttacker5 = false;
                InitializedPlayerInAreaTimedAttacker5 = false;
                InitializedTimedAttacker5 = true;


            }
        }
        /// <summary>
        /// Escape is judged from TimedAttacker7 only. The other two peds are deleted with it
        /// wherever they are.
        /// </summary>
        private void PlayerInAreaTimedAttacker5(object sender, EventArgs e)
        {
            // Check if Player Is in range and if within range continue attacker chase
            if (!InitializedPlayerInAreaTimedAttacker5 && !Game.Player.Character.IsInArea(new Vector3(TimedAttacker7.Position.X, TimedAttacker7.Position.Y, 1.16701f), new Vector3(TimedAttacker7.Position.X, TimedAttacker7.Position.Y, 1000.1f), 200f))
            {
                //Delete attacker
                UI.Notify("You Escaped From The Terminators");
                TimedAttacker7.Delete();
                TimedAttacker8.Delete();
                TimedAttacker9.Delete();
                // Re-arms wave one's spawn handler, which restarts the cycle with its 60000 ms
                // wait.
                InitializedTimedAttacker1 = false;
                InitializeddeadcheckTimedAttacker5 = true;
                InitializedPlayerInAreaTimedAttacker5 = true;
            }
        }
        private void deadcheckTimedAttacker5(object sender, EventArgs e)
        {
            if (!InitializeddeadcheckTimedAttacker5)
            {
                // All three peds must exist and be dead in the same tick. Two dead and one alive
                // leaves the wave running until the last falls or the player escapes.
                if (TimedAttacker7.Exists() && TimedAttacker7.IsDead && TimedAttacker8.Exists() && TimedAttacker8.IsDead && TimedAttacker9.Exists() && TimedAttacker9.IsDead)
                {
                    // Deletes Peds After 7 Seconds
                    Wait(7000);
                    TimedAttacker7.Delete();
                    TimedAttacker8.Delete();
                    TimedAttacker9.Delete();
                    // Re-arms wave one, closing the loop just as the escape path does.
                    InitializedTimedAttacker1 = false;
                    InitializedPlayerInAreaTimedAttacker5 = true;
                    InitializeddeadcheckTimedAttacker5 = true;
                }
            }
        }
    }
}
