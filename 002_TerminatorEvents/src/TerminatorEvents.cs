/*
 * Runs seven location-based rescue encounters from one script whose thirty Tick handlers all run
 * in turn on each game tick, each gated by a boolean that means "armed" when it is false. For
 * events 1 to 6, a start handler fires when the player enters a zone. It spawns kneeling prisoners
 * and hardened armed guards, then arms three followers: one that finishes the event once every
 * guard is dead, one that tears it down when the player leaves a wider zone, and one that keeps
 * the prisoners kneeling. Finishing clears a per-event completion flag, and once all six are
 * cleared an unlock handler makes a marker for event 7 and arms its start handler, which runs the
 * same cycle with more guards. Markers for events 1 to 6 exist from load, are removed when their
 * event starts and are rebuilt on abandon, and a one-shot handler that each abandon re-arms
 * restyles them.
 */
using System;
using GTA;
using System.Collections.Generic;
using GTA.Math;
using GTA.Native;
using System.Windows.Forms;
using WMPLib;

namespace TerminatorEvents
{
    /// <summary>
    /// All encounter state lives in instance fields that every handler shares. Handlers pass
    /// nothing to each other directly: a start handler stores the peds it spawns in fields and
    /// flips flags, and later handlers act only on what those fields and flags hold.
    /// </summary>
    public class TerminatorEvents : Script 
    {
        /// <summary>
        /// Subscription order is the order in which the handlers run within a tick, and that order
        /// matters. For each event the start handler runs before its completion check, its abandon
        /// check and its animation loop. So on the tick an event starts, its freshly armed
        /// followers already run once in that same tick, after the peds exist.
        /// </summary>
        public TerminatorEvents()
        {
            // Event 1's four handlers. The start handler arms the other three when the player
            // enters the zone; they stay idle until then because their flags start true.
            Tick += OnTickRandEventLS1;
            Tick += TdeadcheckRandEventLS1;
            Tick += NotInAreaRandEventLS1;
            Tick += PlayAnimAlwaysRandEventLS1;

            Tick += OnTickRandEventLS2;
            Tick += TdeadcheckRandEventLS2;
            Tick += NotInAreaRandEventLS2;
            Tick += PlayAnimAlwaysRandEventLS2;

            Tick += OnTickRandEventLS3;
            Tick += TdeadcheckRandEventLS3;
            Tick += NotInAreaRandEventLS3;
            Tick += PlayAnimAlwaysRandEventLS3;

            Tick += OnTickRandEventLS4;
            Tick += TdeadcheckRandEventLS4;
            Tick += NotInAreaRandEventLS4;
            Tick += PlayAnimAlwaysRandEventLS4;

            Tick += OnTickRandEventLS5;
            Tick += TdeadcheckRandEventLS5;
            Tick += NotInAreaRandEventLS5;
            Tick += PlayAnimAlwaysRandEventLS5;

            Tick += OnTickRandEventLS6;
            Tick += TdeadcheckRandEventLS6;
            Tick += NotInAreaRandEventLS6;
            Tick += PlayAnimAlwaysRandEventLS6;

            Tick += OnTickRandEventLS7;
            Tick += TdeadcheckRandEventLS7;
            Tick += NotInAreaRandEventLS7;
            Tick += PlayAnimAlwaysRandEventLS7;
            // Registered after OnTickRandEventLS7, so on the tick the unlock happens the event 7
            // start handler has already run for that tick. It can first fire on the next tick.
            Tick += UnlockRandEventLS7;
            // Registered last, so when an abandon handler re-arms it, the marker restyle runs
            // later in that same tick.
            Tick += ChangeBlipsTick;

        }


        /// <summary>
        /// REPLS1 to REPLS6 with RETLS1 and RETLS2 are filled by OnTickRandEventLS1. The REPLS peds
        /// are the kneeling, untargettable ones, and the RETLS peds are the armed guards whose
        /// deaths finish the event. Only handlers armed by that start read them, so they are not
        /// read while still null. After an event ends they keep their last Ped until a restart
        /// overwrites them.
        /// </summary>
        public Ped REPLS1;
        public Ped REPLS2;
        public Ped REPLS3;
        public Ped REPLS4;
        public Ped REPLS5;
        public Ped REPLS6;
        public Ped RETLS1;
        public Ped RETLS2;
        /// <summary>
        /// REPLS7 to REPLS12 are event 2's six kneeling prisoners, paired with guards RETLS3 and
        /// RETLS4 below. All of them are created by OnTickRandEventLS2.
        /// </summary>
        public Ped REPLS7;
        public Ped REPLS8;
        public Ped REPLS9;
        public Ped REPLS10;
        public Ped REPLS11;
        public Ped REPLS12;
        public Ped RETLS3;
        public Ped RETLS4;
        /// <summary>
        /// REPLS13 to REPLS17 are event 3's five prisoners, and RETLS5 to RETLS7 are its three
        /// guards. Completion of event 3 needs all three guards dead.
        /// </summary>
        public Ped REPLS13;
        public Ped REPLS14;
        public Ped REPLS15;
        public Ped REPLS16;
        public Ped REPLS17;
        public Ped RETLS5;
        public Ped RETLS6;
        public Ped RETLS7;
        /// <summary>
        /// REPLS18 to REPLS22 are event 4's five prisoners, and RETLS8 to RETLS10 are its three
        /// guards.
        /// </summary>
        public Ped REPLS18;
        public Ped REPLS19;
        public Ped REPLS20;
        public Ped REPLS21;
        public Ped REPLS22;
        public Ped RETLS8;
        public Ped RETLS9;
        public Ped RETLS10;
        /// <summary>
        /// REPLS23 to REPLS28 are event 5's six prisoners, and RETLS11 and RETLS12 are its two
        /// guards.
        /// </summary>
        public Ped REPLS23;
        public Ped REPLS24;
        public Ped REPLS25;
        public Ped REPLS26;
        public Ped REPLS27;
        public Ped REPLS28;
        public Ped RETLS11;
        public Ped RETLS12;
        /// <summary>
        /// REPLS29 to REPLS33 are event 6's five prisoners, and RETLS13 to RETLS15 are its three
        /// guards.
        /// </summary>
        public Ped REPLS29;
        public Ped REPLS30;
        public Ped REPLS31;
        public Ped REPLS32;
        public Ped REPLS33;
        public Ped RETLS13;
        public Ped RETLS14;
        public Ped RETLS15;

        /// <summary>
        /// Event 7 uses nine guards, RETLS16 to RETLS24, and twelve prisoners, REPLS34 to REPLS45.
        /// RETLS16 to RETLS18 spawn roughly 35 to 45 units from the prisoner group, for example
        /// RETLS16 at (-995.0, -2954.3) against the centre (-978.1, -2995.5). RETLS19 to RETLS24
        /// stand within about eight units of it.
        /// </summary>
        public Ped RETLS16;
        public Ped RETLS17;
        public Ped RETLS18;
        public Ped REPLS34;
        public Ped REPLS35;
        public Ped REPLS36;
        public Ped REPLS37;
        public Ped REPLS38;
        public Ped REPLS39;
        public Ped REPLS40;
        public Ped REPLS41;
        public Ped REPLS42;
        public Ped REPLS43;
        public Ped REPLS44;
        public Ped REPLS45;
        public Ped RETLS19;
        public Ped RETLS20;
        public Ped RETLS21;
        public Ped RETLS22;
        public Ped RETLS23;
        public Ped RETLS24;


        /// <summary>
        /// Stays null until events 1-6 are all complete. Only UnlockRandEventLS7 assigns it
        /// before OnTickRandEventLS7 can remove it.
        /// </summary>
        Blip RELS7Blip = null;

        /// <summary>
        /// One player per event, so starting or stopping one event's theme never touches another
        /// event's. Every theme is loaded from the same sound file when its event starts.
        /// </summary>
        WindowsMediaPlayer PrisonerTheme1 = new WindowsMediaPlayer();
        WindowsMediaPlayer PrisonerTheme2 = new WindowsMediaPlayer();
        WindowsMediaPlayer PrisonerTheme3 = new WindowsMediaPlayer();
        WindowsMediaPlayer PrisonerTheme4 = new WindowsMediaPlayer();
        WindowsMediaPlayer PrisonerTheme5 = new WindowsMediaPlayer();
        WindowsMediaPlayer PrisonerTheme6 = new WindowsMediaPlayer();
        WindowsMediaPlayer PrisonerTheme7 = new WindowsMediaPlayer();

        /// <summary>
        /// Completion sounds, again one per event. Each is given its file only when its event is
        /// finished.
        /// </summary>
        WindowsMediaPlayer CompletedSound1 = new WindowsMediaPlayer();
        WindowsMediaPlayer CompletedSound2 = new WindowsMediaPlayer();
        WindowsMediaPlayer CompletedSound3 = new WindowsMediaPlayer();
        WindowsMediaPlayer CompletedSound4 = new WindowsMediaPlayer();
        WindowsMediaPlayer CompletedSound5 = new WindowsMediaPlayer();
        WindowsMediaPlayer CompletedSound6 = new WindowsMediaPlayer();
        WindowsMediaPlayer CompletedSound7 = new WindowsMediaPlayer();

        /// <summary>
        /// Computed once when the script instance is built. The resulting hash is applied to every
        /// guard of every event through SET_PED_RELATIONSHIP_GROUP_HASH.
        /// </summary>
        int EnemyRelationShipGroup = Function.Call<int> (Hash.GET_HASH_KEY, "HATES_PLAYER");

        /// <summary>
        /// Field initializers run when the script is constructed, so the six start markers are on
        /// the map from load. Each sits on one spawn point of its event: RELS1Blip on REPLS4,
        /// RELS2Blip on RETLS4, RELS3Blip on REPLS14, RELS4Blip on REPLS20, RELS5Blip on REPLS25
        /// and RELS6Blip on REPLS30. Each abandon handler rebuilds its marker at the same
        /// coordinates, so a move here has to be made there too.
        /// </summary>
        Blip RELS1Blip = World.CreateBlip(new Vector3(-552.7673f, 3.138101f, 44.34626f));
        Blip RELS2Blip = World.CreateBlip(new Vector3(179.244f, -1597.46f, 29.32244f));
        Blip RELS3Blip = World.CreateBlip(new Vector3(896.62f, -1019.683f, 34.96692f));
        Blip RELS4Blip = World.CreateBlip(new Vector3(-1206.96f, -1336.046f, 4.76022f));
        Blip RELS5Blip = World.CreateBlip(new Vector3(1731.649f, 3723.206f, 34.01712f));
        Blip RELS6Blip = World.CreateBlip(new Vector3(-217.837f, 6345.811f, 31.77769f));

        /// <summary>
        /// Each event has four flags that work inversely: false means the matching handler is armed
        /// and true means it is idle. At load only the start flags of events 1 to 6 are false, and
        /// the start handler swaps which flags are armed once it fires.
        /// </summary>
        bool InitializedRandEventLS1 = false;
        /// <summary>
        /// The completion check, abandon check and animation loop start idle. They only become
        /// armed when OnTickRandEventLS1 has spawned the peds they read.
        /// </summary>
        bool InitializedTdeadcheckRandEventLS1 = true;
        bool InitializedNotInAreaRandEventLS1 = true;
        bool InitializedPlayAnimAlwaysRandEventLS1 = true;
        bool InitializedRandEventLS2 = false;
        bool InitializedTdeadcheckRandEventLS2 = true;
        bool InitializedNotInAreaRandEventLS2 = true;
        bool InitializedPlayAnimAlwaysRandEventLS2 = true;
        bool InitializedRandEventLS3 = false;
        bool InitializedTdeadcheckRandEventLS3 = true;
        bool InitializedNotInAreaRandEventLS3 = true;
        bool InitializedPlayAnimAlwaysRandEventLS3 = true;
        bool InitializedRandEventLS4 = false;
        bool InitializedTdeadcheckRandEventLS4 = true;
        bool InitializedNotInAreaRandEventLS4 = true;
        bool InitializedPlayAnimAlwaysRandEventLS4 = true;
        bool InitializedRandEventLS5 = false;
        bool InitializedTdeadcheckRandEventLS5 = true;
        bool InitializedNotInAreaRandEventLS5 = true;
        bool InitializedPlayAnimAlwaysRandEventLS5 = true;
        bool InitializedRandEventLS6 = false;
        bool InitializedTdeadcheckRandEventLS6 = true;
        bool InitializedNotInAreaRandEventLS6 = true;
        bool InitializedPlayAnimAlwaysRandEventLS6 = true;
        /// <summary>
        /// Event 7 starts locked, so its start handler is skipped until UnlockRandEventLS7
        /// clears this flag.
        /// </summary>
        bool InitializedRandEventLS7 = true;
        /// <summary>
        /// The event 7 unlock watcher is armed from load and checks the six completion flags on
        /// each tick. After it fires once it disarms itself, and no handler shown re-arms it.
        /// </summary>
        bool InitializedUnlockRandEventLS7 = false;
        bool InitializedTdeadcheckRandEventLS7 = true;
        bool InitializedNotInAreaRandEventLS7 = true;
        bool InitializedPlayAnimAlwaysRandEventLS7 = true;

        /// <summary>
        /// True means the event has not been completed yet. Each completion check sets its own flag
        /// to false, and nothing here sets one back to true. UnlockRandEventLS7 and
        /// OnTickRandEventLS7 both require all six to be false.
        /// </summary>
        bool InitializedPrisonerComplete1 = true;
        bool InitializedPrisonerComplete2 = true;
        bool InitializedPrisonerComplete3 = true;
        bool InitializedPrisonerComplete4 = true;
        bool InitializedPrisonerComplete5 = true;
        bool InitializedPrisonerComplete6 = true;

        /// <summary>
        /// Gates ChangeBlipsTick. While this is false, that handler runs its body once, on the next
        /// tick. It starts false for the markers made at load, and each abandon sets it back to
        /// false for the marker it rebuilds.
        /// </summary>
        bool InitializedChangeBlipsTick = false;

        /// <summary>
        /// Starts event 1 the first time the player is inside its zone while the event is armed. It
        /// plays the theme, removes the map marker, loads the kneel animation set, clears the area,
        /// spawns six prisoners and two guards and configures them. It then arms the three
        /// followers and disarms itself.
        /// </summary>
        void OnTickRandEventLS1(object sender, EventArgs e)
        {
            if (InitializedRandEventLS1 == false)
            {
                // Both points share X and Y and differ only in height, from 30.37 to 60.37, with
                // 200 as the third argument. The abandon check tests the same points with 230,
                // which leaves a band between starting and abandoning. Because of that band, a
                // player just inside the start zone is not at once treated as having left.
                if (Game.Player.Character.IsInArea(new Vector3(-557.8621f, 4.492497f, 30.36701f), new Vector3(-557.8621f, 4.492497f, 60.36701f), 200))
                {
                    // The theme starts before the wait for the animation set, so it plays while
                    // the loading loop blocks.
                    PrisonerTheme1.URL = @"C:\TerminatorMp3s\DYNAMICTHEME1.wav";
                    PrisonerTheme1.controls.play();
                    // The marker is removed, but the field still holds the removed Blip until
                    // NotInAreaRandEventLS1 replaces it with a new one.
                    RELS1Blip.Remove();

                    // The request is polled until the set reports loaded. Script.Wait(10) yields
                    // so the game can make progress, but the loop holds up every other handler of
                    // this script until it ends. The kneeling tasks issued below depend on this
                    // set being present.
                    Function.Call(Hash.REQUEST_ANIM_DICT, "random@arrests");
                    while (!Function.Call<bool>(Hash.HAS_ANIM_DICT_LOADED, "random@arrests"))
                        Script.Wait(10);

                    // A corner notification plus a nine-second subtitle announces the start.
                    UI.Notify("A Prisoner Event Has Started");
                    UI.ShowSubtitle("Save The Captured Survivors", 9000);

                    // The call is centred on RETLS1's spawn point with a radius of 300. It runs
                    // before any ped is created, so it acts on what was already in the area rather
                    // than on the new spawns.
                    Function.Call(Hash.CLEAR_AREA, -557.8621f, 4.492497f, 44.36701f, 300f, false, false, false, false);

                    // Models are built straight from numeric hashes. The six prisoners stand in a
                    // short line about 1.7 units apart along Y, with headings between 89 and 100
                    // degrees.
                    REPLS1 = World.CreatePed(new Model(1328415626), new Vector3(-552.0511f, 8.591644f, 44.31448f), 89.03445f);
                    REPLS2 = World.CreatePed(new Model(1404403376), new Vector3(-552.3354f, 6.634323f, 44.31352f), 99.9992f);
                    REPLS3 = World.CreatePed(new Model(1466037421), new Vector3(-552.5275f, 4.962753f, 44.33214f), 99.00006f);
                    REPLS4 = World.CreatePed(new Model(1224306523), new Vector3(-552.7673f, 3.138101f, 44.34626f), 98.99939f);
                    REPLS5 = World.CreatePed(new Model(1268862154), new Vector3(-552.8627f, 1.570049f, 44.35551f), 95.99942f);
                    REPLS6 = World.CreatePed(new Model(1388848350), new Vector3(-553.0208f, -0.1816302f, 44.35709f), 97.98856f);
                    // Both guards use the same model hash. They stand on either side of the line,
                    // about 12 units apart in X, facing roughly opposite ways.
                    RETLS1 = World.CreatePed(new Model(-839953400), new Vector3(-557.8621f, 4.492497f, 44.36701f), -95.97975f);
                    RETLS2 = World.CreatePed(new Model(-839953400), new Vector3(-545.6081f, 4.750846f, 44.23196f), 92.01908f);

                    // Each guard gets the rifle with an ammo count of 1, equipped at once.
                    RETLS1.Weapons.Give(WeaponHash.AdvancedRifle, 1, true, true);
                    RETLS2.Weapons.Give(WeaponHash.AdvancedRifle, 1, true, true);

                    // Prisoners are made untargettable, which keeps the player's targeting on the
                    // guards.
                    REPLS1.CanBeTargetted = false;
                    REPLS2.CanBeTargetted = false;
                    REPLS3.CanBeTargetted = false;
                    REPLS4.CanBeTargetted = false;
                    REPLS5.CanBeTargetted = false;
                    REPLS6.CanBeTargetted = false;

                    // The looping kneel from the set loaded above is started with duration -1, so
                    // it has no time limit. PlayAnimAlwaysRandEventLS1 keeps reissuing the same
                    // task while the event runs.
                    REPLS1.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                    REPLS2.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                    REPLS3.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                    REPLS4.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                    REPLS5.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                    REPLS6.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);

                    // Guards get 1000 health, cannot ragdoll and take no critical hits, so they
                    // absorb far more fire than an unmodified ped.
                    RETLS1.Health = 1000;
                    RETLS1.CanRagdoll = false;
                    RETLS1.CanSufferCriticalHits = false;
                    RETLS2.Health = 1000;
                    RETLS2.CanRagdoll = false;
                    RETLS2.CanSufferCriticalHits = false;

                    // Putting the guards in the hashed group is what turns them against the
                    // player.
                    Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, RETLS1, EnemyRelationShipGroup);
                    Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, RETLS2, EnemyRelationShipGroup);
                    // Blips are attached to the guards so the player can find the ones still
                    // alive.
                    RETLS1.AddBlip();
                    RETLS2.AddBlip();

                    // The followers are armed only now, after every ped field is assigned. Their
                    // handlers run later in this same tick, so they find live peds.
                    InitializedTdeadcheckRandEventLS1 = false;
                    InitializedNotInAreaRandEventLS1 = false;
                    InitializedPlayAnimAlwaysRandEventLS1 = false;

                    // Disarming here stops the event from spawning again on the next tick. Only
                    // the abandon handler re-arms it, so a completed event never restarts.
                    InitializedRandEventLS1 = true;
                }
            }
        }
        /// <summary>
        /// Finishes event 1 once both guards are dead. It stops the theme, plays the completion
        /// sound, marks the event done, deletes the guards and hands the prisoners back to the
        /// game.
        /// </summary>
        void TdeadcheckRandEventLS1(object sender, EventArgs e)
        {
            if (InitializedTdeadcheckRandEventLS1 == false)
            {
                // Each guard must both exist and be dead. A guard that no longer exists makes the
                // whole test false, and the test is run again on the next tick.
                if (RETLS1.Exists() && RETLS1.IsDead && RETLS2.Exists() && RETLS2.IsDead)
                {
                    PrisonerTheme1.controls.stop();
                    CompletedSound1.URL = @"C:\TerminatorMp3s\CompletedSound.wav";
                    CompletedSound1.controls.play();

                    // False records the event as completed, which counts toward unlocking event 7.
                    InitializedPrisonerComplete1 = false;
                    // The animation loop is disarmed before the pause, so the prisoners are no
                    // longer forced back into the kneel once they are released.
                    InitializedPlayAnimAlwaysRandEventLS1 = true;
                    UI.Notify("Prisoner Event Completed");
                    // The five-second pause stalls this whole script, not only this handler. No
                    // other handler of the class, the abandon check included, runs until it
                    // returns.
                    Script.Wait(5000);

                    // The guards are deleted, but the prisoners are only released with
                    // MarkAsNoLongerNeeded. They stay in the world under the game's own handling
                    // instead of vanishing.
                    RETLS1.Delete();
                    RETLS2.Delete();
                    REPLS1.MarkAsNoLongerNeeded();
                    REPLS2.MarkAsNoLongerNeeded();
                    REPLS3.MarkAsNoLongerNeeded();
                    REPLS4.MarkAsNoLongerNeeded();
                    REPLS5.MarkAsNoLongerNeeded();
                    REPLS6.MarkAsNoLongerNeeded();

                    // The abandon check and this check are disarmed, and the start flag stays
                    // true. The event is therefore finished for good, and its start marker is not
                    // rebuilt.
                    InitializedNotInAreaRandEventLS1 = true;
                    InitializedTdeadcheckRandEventLS1 = true;
                }
            }
        }
        /// <summary>
        /// Tears down event 1 when the player leaves the wider zone before the guards are dead.
        /// Every spawned ped is deleted and the event returns to its pre-start state, marker
        /// included.
        /// </summary>
        void NotInAreaRandEventLS1(object sender, EventArgs e)
        {
            if (InitializedNotInAreaRandEventLS1 == false)
            {
                // Radius 230 against the start's 200. For example, a player who started the event
                // at 199 units is still inside here and nothing happens.
                if (!Game.Player.Character.IsInArea(new Vector3(-557.8621f, 4.492497f, 30.36701f), new Vector3(-557.8621f, 4.492497f, 60.36701f), 230))
                {
                    PrisonerTheme1.controls.stop();
                    // The loop is disarmed before the deletes. PlayAnimAlwaysRandEventLS1 runs
                    // later in this same tick and would otherwise issue tasks to peds that are
                    // gone.
                    InitializedPlayAnimAlwaysRandEventLS1 = true;

                    UI.Notify("Prisoner Event Abandoned");
                    RETLS1.Delete();
                    RETLS2.Delete();
                    // Unlike on completion, the prisoners are deleted too, so a restart begins
                    // with a fresh set.
                    REPLS1.Delete();
                    REPLS2.Delete();
                    REPLS3.Delete();
                    REPLS4.Delete();
                    REPLS5.Delete();
                    REPLS6.Delete();
                    // A new marker object is made at the load-time coordinates, because the one
                    // created at load was removed when the event started.
                    RELS1Blip = World.CreateBlip(new Vector3(-552.7673f, 3.138101f, 44.34626f));
                    // ChangeBlipsTick is re-armed so it gives the rebuilt marker the same sprite
                    // as the load-time markers, later in this tick.
                    InitializedChangeBlipsTick = false;

                    // The start handler is re-armed, so the event runs again from scratch the next
                    // time the player comes within the 200 zone. The two checks go idle until
                    // then.
                    InitializedRandEventLS1 = false;
                    InitializedTdeadcheckRandEventLS1 = true;
                    InitializedNotInAreaRandEventLS1 = true;
                }
            }
        }
        /// <summary>
        /// While event 1 is live, it reissues the looping kneel to all six prisoners on every tick.
        /// A prisoner whose task was replaced in the meantime is put back into the kneel.
        /// </summary>
        void PlayAnimAlwaysRandEventLS1(object sender, EventArgs e)
        {
            if (InitializedPlayAnimAlwaysRandEventLS1 == false)
            {
                REPLS1.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                REPLS2.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                REPLS3.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                REPLS4.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                REPLS5.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                REPLS6.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
            }
        }
        /// <summary>
        /// Event 2 follows the same start sequence as event 1, with two guards and six prisoners
        /// who all share one model hash.
        /// </summary>
        void OnTickRandEventLS2(object sender, EventArgs e)
        {
            if (InitializedRandEventLS2 == false)
            {
                // The zone is centred on REPLS7's spawn point and spans heights 15.34 to 60.34.
                if (Game.Player.Character.IsInArea(new Vector3(174.8679f, -1596.453f, 15.3417f), new Vector3(174.8679f, -1596.453f, 60.3417f), 200))
                {
                    // The same theme file as the other events, but on this event's own player.
                    PrisonerTheme2.URL = @"C:\TerminatorMp3s\DYNAMICTHEME1.wav";
                    PrisonerTheme2.controls.play();
                    RELS2Blip.Remove();

                    // The same blocking load loop as in event 1, because the kneel tasks below
                    // need the set.
                    Function.Call(Hash.REQUEST_ANIM_DICT, "random@arrests");
                    while (!Function.Call<bool>(Hash.HAS_ANIM_DICT_LOADED, "random@arrests"))
                        Script.Wait(10);

                    UI.Notify("A Prisoner Event Has Started");
                    UI.ShowSubtitle("Save The Captured Survivors", 9000);

                    // The area cleared here is centred on this event's own spot.
                    Function.Call(Hash.CLEAR_AREA, 174.8679f, -1596.453f, 29.3417f, 300f, false, false, false, false);

                    // RETLS4 spawns exactly on the start marker's coordinates. RETLS3 stands about
                    // five units from REPLS7, facing the line.
                    RETLS3 = World.CreatePed(new Model(-839953400), new Vector3(175.2029f, -1591.591f, 29.34179f), -141.9785f);
                    RETLS4 = World.CreatePed(new Model(-839953400), new Vector3(179.244f, -1597.46f, 29.32244f), 44.01946f);
                    // The six prisoners form a diagonal row of roughly two-unit steps, from
                    // (173.35, -1597.30) to (182.36, -1592.14).
                    REPLS7 = World.CreatePed(new Model(2064532783), new Vector3(174.8679f, -1596.453f, 29.3417f), 35.9999f);
                    REPLS8 = World.CreatePed(new Model(2064532783), new Vector3(176.5804f, -1595.268f, 29.3421f), 44.99986f);
                    REPLS9 = World.CreatePed(new Model(2064532783), new Vector3(178.6759f, -1594.088f, 29.34256f), 48.99983f);
                    REPLS10 = World.CreatePed(new Model(2064532783), new Vector3(180.5925f, -1593.036f, 29.34297f), 28.99994f);
                    REPLS11 = World.CreatePed(new Model(2064532783), new Vector3(173.3541f, -1597.304f, 29.34153f), 31.99993f);
                    REPLS12 = World.CreatePed(new Model(2064532783), new Vector3(182.3557f, -1592.138f, 29.34326f), 37.9999f);

                    // The same rifle and ammo count as the event 1 guards.
                    RETLS3.Weapons.Give(WeaponHash.AdvancedRifle, 1, true, true);
                    RETLS4.Weapons.Give(WeaponHash.AdvancedRifle, 1, true, true);

                    REPLS7.CanBeTargetted = false;
                    REPLS8.CanBeTargetted = false;
                    REPLS9.CanBeTargetted = false;
                    REPLS10.CanBeTargetted = false;
                    REPLS11.CanBeTargetted = false;
                    REPLS12.CanBeTargetted = false;

                    REPLS7.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                    REPLS8.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                    REPLS9.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                    REPLS10.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                    REPLS11.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                    REPLS12.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);

                    // The same hardening as every other guard: 1000 health, no ragdoll and no
                    // critical hits.
                    RETLS3.Health = 1000;
                    RETLS3.CanRagdoll = false;
                    RETLS3.CanSufferCriticalHits = false;
                    RETLS4.Health = 1000;
                    RETLS4.CanRagdoll = false;
                    RETLS4.CanSufferCriticalHits = false;

                    Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, RETLS3, EnemyRelationShipGroup);
                    Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, RETLS4, EnemyRelationShipGroup);
                    RETLS3.AddBlip();
                    RETLS4.AddBlip();

                    // The followers are armed in a different order than in event 1. Handlers run
                    // in subscription order rather than in the order their flags are set, so this
                    // ordering has no effect.
                    InitializedPlayAnimAlwaysRandEventLS2 = false;
                    InitializedTdeadcheckRandEventLS2 = false;
                    InitializedNotInAreaRandEventLS2 = false;

                    // Disarmed after arming the followers. Only NotInAreaRandEventLS2 sets it back
                    // to false.
                    InitializedRandEventLS2 = true;
                }
            }
        }
        /// <summary>
        /// Finishes event 2 when both of its guards exist and are dead, mirroring event 1's
        /// completion.
        /// </summary>
        void TdeadcheckRandEventLS2(object sender, EventArgs e)
        {
            if (InitializedTdeadcheckRandEventLS2 == false)
            {
                if (RETLS3.Exists() && RETLS3.IsDead && RETLS4.Exists() && RETLS4.IsDead)
                {
                    PrisonerTheme2.controls.stop();
                    CompletedSound2.URL = @"C:\TerminatorMp3s\CompletedSound.wav";
                    CompletedSound2.controls.play();

                    // Marks event 2 completed, as one of the six flags the unlock watcher
                    // requires.
                    InitializedPrisonerComplete2 = false;
                    InitializedPlayAnimAlwaysRandEventLS2 = true;
                    UI.Notify("Prisoner Event Completed");
                    // As in event 1, this pause stalls every handler of the script for five
                    // seconds before the cleanup.
                    Script.Wait(5000);

                    RETLS3.Delete();
                    RETLS4.Delete();
                    // Prisoners are released rather than deleted, so they stay in the world after
                    // the event.
                    REPLS7.MarkAsNoLongerNeeded();
                    REPLS8.MarkAsNoLongerNeeded();
                    REPLS9.MarkAsNoLongerNeeded();
                    REPLS10.MarkAsNoLongerNeeded();
                    REPLS11.MarkAsNoLongerNeeded();
                    REPLS12.MarkAsNoLongerNeeded();

                    // The event ends for good: neither the start handler nor the marker comes back
                    // after completion.
                    InitializedNotInAreaRandEventLS2 = true;
                    InitializedTdeadcheckRandEventLS2 = true;
                }
            }
        }
        /// <summary>
        /// Abandons event 2 once the player is outside the 230 zone, deleting all eight peds and
        /// restoring the start marker.
        /// </summary>
        void NotInAreaRandEventLS2(object sender, EventArgs e)
        {
            if (InitializedNotInAreaRandEventLS2 == false)
            {
                if (!Game.Player.Character.IsInArea(new Vector3(174.8679f, -1596.453f, 15.3417f), new Vector3(174.8679f, -1596.453f, 60.3417f), 230))
                {
                    // The theme stops and the kneel loop is disarmed before any ped is deleted,
                    // for the same reason as in event 1.
                    PrisonerTheme2.controls.stop();
                    InitializedPlayAnimAlwaysRandEventLS2 = true;

                    UI.Notify("Prisoner Event Abandoned");
                    RETLS3.Delete();
                    RETLS4.Delete();
                    REPLS7.Delete();
                    REPLS8.Delete();
                    REPLS9.Delete();
                    REPLS10.Delete();
                    REPLS11.Delete();
                    REPLS12.Delete();
                    // The marker is rebuilt on RETLS4's spawn point, matching the RELS2Blip
                    // initializer.
                    RELS2Blip = World.CreateBlip(new Vector3(179.244f, -1597.46f, 29.32244f));
                    // This re-arms the one-shot sprite change so the new marker matches the
                    // others.
                    InitializedChangeBlipsTick = false;

                    // The start handler is re-armed, while the completion and abandon checks go
                    // idle until the next start.
                    InitializedRandEventLS2 = false;
                    InitializedTdeadcheckRandEventLS2 = true;
                    InitializedNotInAreaRandEventLS2 = true;
                }
            }
        }
        /// <summary>
        /// Reissues the kneel to event 2's six prisoners on each tick while the event is live.
        /// </summary>
        void PlayAnimAlwaysRandEventLS2(object sender, EventArgs e)
        {
            if (InitializedPlayAnimAlwaysRandEventLS2 == false)
            {
                REPLS7.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                REPLS8.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                REPLS9.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                REPLS10.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                REPLS11.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                REPLS12.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
            }
        }
        /// <summary>
        /// Event 3 follows the same start sequence, with three guards and five prisoners, and its
        /// completion needs all three guards dead.
        /// </summary>
        void OnTickRandEventLS3(object sender, EventArgs e)
        {
            if (InitializedRandEventLS3 == false)
            {
                // The zone is centred on REPLS14's spawn point and spans heights 20.17 to 90.17.
                if (Game.Player.Character.IsInArea(new Vector3(896.62f, -1019.683f, 20.16692f), new Vector3(896.62f, -1019.683f, 90.16692f), 200))
                {
                    PrisonerTheme3.URL = @"C:\TerminatorMp3s\DYNAMICTHEME1.wav";
                    PrisonerTheme3.controls.play();
                    RELS3Blip.Remove();

                    Function.Call(Hash.REQUEST_ANIM_DICT, "random@arrests");
                    while (!Function.Call<bool>(Hash.HAS_ANIM_DICT_LOADED, "random@arrests"))
                        Script.Wait(10);

                    UI.Notify("A Prisoner Event Has Started");
                    UI.ShowSubtitle("Save The Captured Survivors", 9000);

                    // The area cleared here is centred on this event's own spot.
                    Function.Call(Hash.CLEAR_AREA, 896.62f, -1019.683f, 34.96692f, 300f, false, false, false, false);

                    // RETLS5 stands about 3.5 units from the prisoner line. RETLS6 and RETLS7 are
                    // further out at about 15 and 11 units; for example, RETLS6 at (909.05,
                    // -1010.84) is 12.43 units away in X and 8.85 in Y.
                    RETLS5 = World.CreatePed(new Model(-839953400), new Vector3(897.0772f, -1023.127f, 34.96607f), -0.7102984f);
                    RETLS6 = World.CreatePed(new Model(-839953400), new Vector3(909.0505f, -1010.837f, 35.11384f), 3.904217f);
                    RETLS7 = World.CreatePed(new Model(-839953400), new Vector3(902.545f, -1010.852f, 34.30648f), -0.3339086f);

                    // Five prisoners, each built from a different model hash, in a row along X
                    // about two units apart.
                    REPLS13 = World.CreatePed(new Model(-855671414), new Vector3(894.6323f, -1019.834f, 34.96671f), -174.0019f);
                    REPLS14 = World.CreatePed(new Model(-984709238), new Vector3(896.62f, -1019.683f, 34.96692f), 178.998f);
                    REPLS15 = World.CreatePed(new Model(-1044093321), new Vector3(898.5173f, -1019.567f, 34.96711f), -175.002f);
                    REPLS16 = World.CreatePed(new Model(-1047300121), new Vector3(900.5574f, -1019.595f, 34.96688f), -178.002f);
                    REPLS17 = World.CreatePed(new Model(-1105135100), new Vector3(892.5629f, -1019.824f, 34.96671f), -162.0017f);

                    // All three guards get the same rifle, like the guards of events 1 and 2.
                    RETLS5.Weapons.Give(WeaponHash.AdvancedRifle, 1, true, true);
                    RETLS6.Weapons.Give(WeaponHash.AdvancedRifle, 1, true, true);
                    RETLS7.Weapons.Give(WeaponHash.AdvancedRifle, 1, true, true);

                    REPLS13.CanBeTargetted = false;
                    REPLS14.CanBeTargetted = false;
                    REPLS15.CanBeTargetted = false;
                    REPLS16.CanBeTargetted = false;
                    REPLS17.CanBeTargetted = false;

                    REPLS13.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                    REPLS14.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                    REPLS15.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                    REPLS16.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                    REPLS17.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);

                    // Three guards are hardened here instead of two. The completion check below
                    // has to list the same three.
                    RETLS5.Health = 1000;
                    RETLS5.CanRagdoll = false;
                    RETLS5.CanSufferCriticalHits = false;
                    RETLS6.Health = 1000;
                    RETLS6.CanRagdoll = false;
                    RETLS6.CanSufferCriticalHits = false;
                    RETLS7.Health = 1000;
                    RETLS7.CanRagdoll = false;
                    RETLS7.CanSufferCriticalHits = false;

                    Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, RETLS5, EnemyRelationShipGroup);
                    Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, RETLS6, EnemyRelationShipGroup);
                    Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, RETLS7, EnemyRelationShipGroup);
                    RETLS5.AddBlip();
                    RETLS6.AddBlip();
                    RETLS7.AddBlip();

                    // Followers are armed after every ped field for event 3 is set, and they run
                    // later in this tick.
                    InitializedPlayAnimAlwaysRandEventLS3 = false;
                    InitializedTdeadcheckRandEventLS3 = false;
                    InitializedNotInAreaRandEventLS3 = false;

                    InitializedRandEventLS3 = true;
                }
            }
        }
        /// <summary>
        /// Finishes event 3 when all three guards exist and are dead.
        /// </summary>
        void TdeadcheckRandEventLS3(object sender, EventArgs e)
        {
            if (InitializedTdeadcheckRandEventLS3 == false)
            {
                // Three existence-and-death pairs. A guard added to or removed from the start
                // handler must be mirrored here, or completion would ignore it or never see it.
                if (RETLS5.Exists() && RETLS5.IsDead && RETLS6.Exists() && RETLS6.IsDead && RETLS7.Exists() && RETLS7.IsDead)
                {
                    PrisonerTheme3.controls.stop();
                    CompletedSound3.URL = @"C:\TerminatorMp3s\CompletedSound.wav";
                    CompletedSound3.controls.play();

                    // Event 3 is recorded as completed.
                    InitializedPrisonerComplete3 = false;
                    InitializedPlayAnimAlwaysRandEventLS3 = true;
                    UI.Notify("Prisoner Event Completed");
                    // The five-second pause blocks this whole script before the peds are cleaned
                    // up.
                    Script.Wait(5000);

                    RETLS5.Delete();
                    RETLS6.Delete();
                    RETLS7.Delete();
                    // The five prisoners are released to the game instead of deleted.
                    REPLS13.MarkAsNoLongerNeeded();
                    REPLS14.MarkAsNoLongerNeeded();
                    REPLS15.MarkAsNoLongerNeeded();
                    REPLS16.MarkAsNoLongerNeeded();
                    REPLS17.MarkAsNoLongerNeeded();

                    // Both checks are disarmed and the start stays disarmed, so event 3 is
                    // finished permanently.
                    InitializedNotInAreaRandEventLS3 = true;
                    InitializedTdeadcheckRandEventLS3 = true;
                }
            }
        }
        /// <summary>
        /// Abandons event 3 when the player is outside the 230 zone, deleting the three guards and
        /// five prisoners.
        /// </summary>
        void NotInAreaRandEventLS3(object sender, EventArgs e)
        {
            if (InitializedNotInAreaRandEventLS3 == false)
            {
                if (!Game.Player.Character.IsInArea(new Vector3(896.62f, -1019.683f, 20.16692f), new Vector3(896.62f, -1019.683f, 90.16692f), 230))
                {
                    // The theme and the kneel loop stop before the deletes, so the loop handler
                    // never touches the deleted prisoners.
                    PrisonerTheme3.controls.stop();
                    InitializedPlayAnimAlwaysRandEventLS3 = true;

                    UI.Notify("Prisoner Event Abandoned");
                    RETLS5.Delete();
                    RETLS6.Delete();
                    RETLS7.Delete();
                    REPLS13.Delete();
                    REPLS14.Delete();
                    REPLS15.Delete();
                    REPLS16.Delete();
                    REPLS17.Delete();
                    // The marker is rebuilt on REPLS14's spawn point, the same spot the
                    // initializer used.
                    RELS3Blip = World.CreateBlip(new Vector3(896.62f, -1019.683f, 34.96692f));
                    // Re-arms ChangeBlipsTick so the new marker gets the shared sprite.
                    InitializedChangeBlipsTick = false;

                    // Event 3 can start again when the player comes back within the 200 zone.
                    InitializedRandEventLS3 = false;
                    InitializedTdeadcheckRandEventLS3 = true;
                    InitializedNotInAreaRandEventLS3 = true;
                }
            }
        }
        /// <summary>
        /// Keeps event 3's five prisoners kneeling on each tick while the event is live.
        /// </summary>
        void PlayAnimAlwaysRandEventLS3(object sender, EventArgs e)
        {
            if (InitializedPlayAnimAlwaysRandEventLS3 == false)
            {
                REPLS13.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                REPLS14.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                REPLS15.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                REPLS16.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                REPLS17.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
            }
        }
        /// <summary>
        /// Event 4 follows the same start sequence, with three guards and five prisoners drawn from
        /// two model hashes.
        /// </summary>
        void OnTickRandEventLS4(object sender, EventArgs e)
        {
            if (InitializedRandEventLS4 == false)
            {
                // The zone is centred on REPLS20's spawn point and spans heights 1.16 to 90.76,
                // the tallest range of events 1 to 6.
                if (Game.Player.Character.IsInArea(new Vector3(-1206.96f, -1336.046f, 1.16022f), new Vector3(-1206.96f, -1336.046f, 90.76022f), 200))
                {
                    PrisonerTheme4.URL = @"C:\TerminatorMp3s\DYNAMICTHEME1.wav";
                    PrisonerTheme4.controls.play();
                    RELS4Blip.Remove();

                    Function.Call(Hash.REQUEST_ANIM_DICT, "random@arrests");
                    while (!Function.Call<bool>(Hash.HAS_ANIM_DICT_LOADED, "random@arrests"))
                        Script.Wait(10);

                    UI.Notify("A Prisoner Event Has Started");
                    UI.ShowSubtitle("Save The Captured Survivors", 9000);

                    // The area cleared here is centred on this event's own spot.
                    Function.Call(Hash.CLEAR_AREA, -1206.96f, -1336.046f, 4.76022f, 300f, false, false, false, false);

                    // RETLS10 stands about 3.5 units from REPLS20, facing it. RETLS8 and RETLS9
                    // stand roughly 8 to 11 units away.
                    RETLS8 = World.CreatePed(new Model(-839953400), new Vector3(-1205.843f, -1346.375f, 4.629896f), -147.9916f);
                    RETLS9 = World.CreatePed(new Model(-839953400), new Vector3(-1201.056f, -1343.984f, 4.756062f), -139.9792f);
                    RETLS10 = World.CreatePed(new Model(-839953400), new Vector3(-1207.491f, -1339.463f, 4.677025f), 17.01963f);

                    // The five prisoners form a diagonal row about two units apart, using two
                    // model hashes, from (-1212.12, -1339.24) to (-1205.19, -1335.15).
                    REPLS18 = World.CreatePed(new Model(1822107721), new Vector3(-1208.66f, -1337.087f, 4.702466f), -144.9985f);
                    REPLS19 = World.CreatePed(new Model(2064532783), new Vector3(-1210.406f, -1338.121f, 4.637263f), -151.9986f);
                    REPLS20 = World.CreatePed(new Model(2064532783), new Vector3(-1206.96f, -1336.046f, 4.76022f), -150.9986f);
                    REPLS21 = World.CreatePed(new Model(1822107721), new Vector3(-1205.186f, -1335.149f, 4.793707f), -147.9987f);
                    REPLS22 = World.CreatePed(new Model(1822107721), new Vector3(-1212.118f, -1339.242f, 4.564978f), -147.9985f);

                    // The same rifle as the other events' guards.
                    RETLS8.Weapons.Give(WeaponHash.AdvancedRifle, 1, true, true);
                    RETLS9.Weapons.Give(WeaponHash.AdvancedRifle, 1, true, true);
                    RETLS10.Weapons.Give(WeaponHash.AdvancedRifle, 1, true, true);

                    REPLS18.CanBeTargetted = false;
                    REPLS19.CanBeTargetted = false;
                    REPLS20.CanBeTargetted = false;
                    REPLS21.CanBeTargetted = false;
                    REPLS22.CanBeTargetted = false;

                    REPLS18.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                    REPLS19.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                    REPLS20.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                    REPLS21.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                    REPLS22.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);

                    // Hardening matches the other events' guards.
                    RETLS8.Health = 1000;
                    RETLS8.CanRagdoll = false;
                    RETLS8.CanSufferCriticalHits = false;
                    RETLS9.Health = 1000;
                    RETLS9.CanRagdoll = false;
                    RETLS9.CanSufferCriticalHits = false;
                    RETLS10.Health = 1000;
                    RETLS10.CanRagdoll = false;
                    RETLS10.CanSufferCriticalHits = false;

                    Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, RETLS8, EnemyRelationShipGroup);
                    Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, RETLS9, EnemyRelationShipGroup);
                    Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, RETLS10, EnemyRelationShipGroup);
                    RETLS8.AddBlip();
                    RETLS9.AddBlip();
                    RETLS10.AddBlip();

                    // Followers are armed only once the peds exist, then the start is disarmed.
                    InitializedPlayAnimAlwaysRandEventLS4 = false;
                    InitializedTdeadcheckRandEventLS4 = false;
                    InitializedNotInAreaRandEventLS4 = false;

                    InitializedRandEventLS4 = true;
                }
            }
        }
        /// <summary>
        /// Finishes event 4 when all three of its guards exist and are dead.
        /// </summary>
        void TdeadcheckRandEventLS4(object sender, EventArgs e)
        {
            if (InitializedTdeadcheckRandEventLS4 == false)
            {
                // The three guards checked here must match the three spawned by
                // OnTickRandEventLS4.
                if (RETLS8.Exists() && RETLS8.IsDead && RETLS9.Exists() && RETLS9.IsDead && RETLS10.Exists() && RETLS10.IsDead)
                {
                    PrisonerTheme4.controls.stop();
                    CompletedSound4.URL = @"C:\TerminatorMp3s\CompletedSound.wav";
                    CompletedSound4.controls.play();

                    // Event 4 is recorded as completed for the unlock watcher.
                    InitializedPrisonerComplete4 = false;
                    InitializedPlayAnimAlwaysRandEventLS4 = true;
                    UI.Notify("Prisoner Event Completed");
                    // The five-second pause holds up the rest of this script's handlers.
                    Script.Wait(5000);

                    RETLS8.Delete();
                    RETLS9.Delete();
                    RETLS10.Delete();
                    // Prisoners are left in the world under game control rather than deleted.
                    REPLS18.MarkAsNoLongerNeeded();
                    REPLS19.MarkAsNoLongerNeeded();
                    REPLS20.MarkAsNoLongerNeeded();
                    REPLS21.MarkAsNoLongerNeeded();
                    REPLS22.MarkAsNoLongerNeeded();

                    // The event is finished for good, and its start marker stays gone.
                    InitializedNotInAreaRandEventLS4 = true;
                    InitializedTdeadcheckRandEventLS4 = true;
                }
            }
        }
        /// <summary>
        /// Abandons event 4 once the player is outside the 230 zone.
        /// </summary>
        void NotInAreaRandEventLS4(object sender, EventArgs e)
        {
            if (InitializedNotInAreaRandEventLS4 == false)
            {
                if (!Game.Player.Character.IsInArea(new Vector3(-1206.96f, -1336.046f, 1.16022f), new Vector3(-1206.96f, -1336.046f, 90.76022f), 230))
                {
                    // The theme stops and the kneel loop is disarmed before the deletes.
                    PrisonerTheme4.controls.stop();
                    InitializedPlayAnimAlwaysRandEventLS4 = true;

                    UI.Notify("Prisoner Event Abandoned");
                    RETLS8.Delete();
                    RETLS9.Delete();
                    RETLS10.Delete();
                    REPLS18.Delete();
                    REPLS19.Delete();
                    REPLS20.Delete();
                    REPLS21.Delete();
                    REPLS22.Delete();
                    // The marker is rebuilt on REPLS20's spawn point.
                    RELS4Blip = World.CreateBlip(new Vector3(-1206.96f, -1336.046f, 4.76022f));
                    // Re-arms the one-shot sprite change for the rebuilt marker.
                    InitializedChangeBlipsTick = false;

                    // The start handler is re-armed, and the completion and abandon checks go
                    // idle.
                    InitializedRandEventLS4 = false;
                    InitializedTdeadcheckRandEventLS4 = true;
                    InitializedNotInAreaRandEventLS4 = true;
                }
            }
        }
        /// <summary>
        /// Keeps event 4's five prisoners kneeling on each tick while the event is live.
        /// </summary>
        void PlayAnimAlwaysRandEventLS4(object sender, EventArgs e)
        {
            if (InitializedPlayAnimAlwaysRandEventLS4 == false)
            {
                REPLS18.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                REPLS19.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                REPLS20.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                REPLS21.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                REPLS22.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
            }
        }
        /// <summary>
        /// Event 5 follows the same start sequence, with two guards and six prisoners from two
        /// model hashes.
        /// </summary>
        void OnTickRandEventLS5(object sender, EventArgs e)
        {
            if (InitializedRandEventLS5 == false)
            {
                // The zone is centred on REPLS25's spawn point and spans heights 20.02 to 94.02.
                if (Game.Player.Character.IsInArea(new Vector3(1731.649f, 3723.206f, 20.01712f), new Vector3(1731.649f, 3723.206f, 94.01712f), 200))
                {
                    PrisonerTheme5.URL = @"C:\TerminatorMp3s\DYNAMICTHEME1.wav";
                    PrisonerTheme5.controls.play();
                    RELS5Blip.Remove();

                    Function.Call(Hash.REQUEST_ANIM_DICT, "random@arrests");
                    while (!Function.Call<bool>(Hash.HAS_ANIM_DICT_LOADED, "random@arrests"))
                        Script.Wait(10);

                    UI.Notify("A Prisoner Event Has Started");
                    UI.ShowSubtitle("Save The Captured Survivors", 9000);

                    // The area cleared here is centred on this event's own spot.
                    Function.Call(Hash.CLEAR_AREA, 1731.649f, 3723.206f, 34.01712f, 300f, false, false, false, false);

                    // Both guards stand about four to five units from the prisoner line, on its
                    // north side.
                    RETLS11 = World.CreatePed(new Model(-839953400), new Vector3(1733.05f, 3727.711f, 33.96551f), -157.9788f);
                    RETLS12 = World.CreatePed(new Model(-839953400), new Vector3(1728.71f, 3726.16f, 34.00986f), -154.9818f);

                    // Six prisoners in a row about two units apart, from (1727.16, 3721.51) to
                    // (1737.52, 3725.69).
                    REPLS23 = World.CreatePed(new Model(2064532783), new Vector3(1735.948f, 3724.72f, 33.97737f), 32.99982f);
                    REPLS24 = World.CreatePed(new Model(2064532783), new Vector3(1733.733f, 3724.032f, 33.99553f), 27.99994f);
                    REPLS25 = World.CreatePed(new Model(2064532783), new Vector3(1731.649f, 3723.206f, 34.01712f), 23.00008f);
                    REPLS26 = World.CreatePed(new Model(1822107721), new Vector3(1729.67f, 3722.393f, 34.04065f), 27.99994f);
                    REPLS27 = World.CreatePed(new Model(1822107721), new Vector3(1737.516f, 3725.685f, 33.96027f), 28.04589f);
                    REPLS28 = World.CreatePed(new Model(1822107721), new Vector3(1727.16f, 3721.514f, 34.06673f), 8.000002f);

                    // Two guards, each given the shared rifle.
                    RETLS11.Weapons.Give(WeaponHash.AdvancedRifle, 1, true, true);
                    RETLS12.Weapons.Give(WeaponHash.AdvancedRifle, 1, true, true);

                    REPLS23.CanBeTargetted = false;
                    REPLS24.CanBeTargetted = false;
                    REPLS25.CanBeTargetted = false;
                    REPLS26.CanBeTargetted = false;
                    REPLS27.CanBeTargetted = false;
                    REPLS28.CanBeTargetted = false;

                    REPLS23.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                    REPLS24.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                    REPLS25.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                    REPLS26.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                    REPLS27.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                    REPLS28.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);

                    // Hardening matches the other events.
                    RETLS11.Health = 1000;
                    RETLS11.CanRagdoll = false;
                    RETLS11.CanSufferCriticalHits = false;
                    RETLS12.Health = 1000;
                    RETLS12.CanRagdoll = false;
                    RETLS12.CanSufferCriticalHits = false;

                    Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, RETLS11, EnemyRelationShipGroup);
                    Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, RETLS12, EnemyRelationShipGroup);
                    RETLS11.AddBlip();
                    RETLS12.AddBlip();

                    // Arms event 5's followers and then disarms its start.
                    InitializedPlayAnimAlwaysRandEventLS5 = false;
                    InitializedTdeadcheckRandEventLS5 = false;
                    InitializedNotInAreaRandEventLS5 = false;

                    InitializedRandEventLS5 = true;
                }
            }
        }
        /// <summary>
        /// Finishes event 5 when both guards exist and are dead.
        /// </summary>
        void TdeadcheckRandEventLS5(object sender, EventArgs e)
        {
            if (InitializedTdeadcheckRandEventLS5 == false)
            {
                if (RETLS11.Exists() && RETLS11.IsDead && RETLS12.Exists() && RETLS12.IsDead)
                {
                    PrisonerTheme5.controls.stop();
                    CompletedSound5.URL = @"C:\TerminatorMp3s\CompletedSound.wav";
                    CompletedSound5.controls.play();

                    // Event 5 is recorded as completed.
                    InitializedPrisonerComplete5 = false;
                    InitializedPlayAnimAlwaysRandEventLS5 = true;
                    UI.Notify("Prisoner Event Completed");
                    // The five-second pause blocks every handler of this script before cleanup.
                    Script.Wait(5000);

                    RETLS11.Delete();
                    RETLS12.Delete();
                    // All six prisoners are released instead of deleted.
                    REPLS23.MarkAsNoLongerNeeded();
                    REPLS24.MarkAsNoLongerNeeded();
                    REPLS25.MarkAsNoLongerNeeded();
                    REPLS26.MarkAsNoLongerNeeded();
                    REPLS27.MarkAsNoLongerNeeded();
                    REPLS28.MarkAsNoLongerNeeded();

                    // Event 5 will not start again and its marker is not rebuilt.
                    InitializedNotInAreaRandEventLS5 = true;
                    InitializedTdeadcheckRandEventLS5 = true;
                }
            }
        }
        /// <summary>
        /// Abandons event 5 when the player is outside the 230 zone.
        /// </summary>
        void NotInAreaRandEventLS5(object sender, EventArgs e)
        {
            if (InitializedNotInAreaRandEventLS5 == false)
            {
                if (!Game.Player.Character.IsInArea(new Vector3(1731.649f, 3723.206f, 20.01712f), new Vector3(1731.649f, 3723.206f, 94.01712f), 230))
                {
                    // The theme stops and the loop is disarmed ahead of the deletes.
                    PrisonerTheme5.controls.stop();
                    InitializedPlayAnimAlwaysRandEventLS5 = true;

                    UI.Notify("Prisoner Event Abandoned");
                    RETLS11.Delete();
                    RETLS12.Delete();
                    REPLS23.Delete();
                    REPLS24.Delete();
                    REPLS25.Delete();
                    REPLS26.Delete();
                    REPLS27.Delete();
                    REPLS28.Delete();
                    // The marker is rebuilt on REPLS25's spawn point.
                    RELS5Blip = World.CreateBlip(new Vector3(1731.649f, 3723.206f, 34.01712f));
                    // Re-arms the sprite change for the rebuilt marker.
                    InitializedChangeBlipsTick = false;

                    // Event 5 can start again when the player re-enters the 200 zone.
                    InitializedRandEventLS5 = false;
                    InitializedTdeadcheckRandEventLS5 = true;
                    InitializedNotInAreaRandEventLS5 = true;
                }
            }
        }
        /// <summary>
        /// Keeps event 5's six prisoners kneeling on each tick while the event is live.
        /// </summary>
        void PlayAnimAlwaysRandEventLS5(object sender, EventArgs e)
        {
            if (InitializedPlayAnimAlwaysRandEventLS5 == false)
            {
                REPLS23.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                REPLS24.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                REPLS25.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                REPLS26.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                REPLS27.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                REPLS28.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
            }
        }
        /// <summary>
        /// Event 6 follows the same start sequence, with three guards and five prisoners.
        /// </summary>
        void OnTickRandEventLS6(object sender, EventArgs e)
        {
            if (InitializedRandEventLS6 == false)
            {
                // The zone is centred on REPLS30's spawn point and spans heights 25.78 to 60.78.
                if (Game.Player.Character.IsInArea(new Vector3(-217.837f, 6345.811f, 25.77769f), new Vector3(-217.837f, 6345.811f, 60.77769f), 200))
                {
                    PrisonerTheme6.URL = @"C:\TerminatorMp3s\DYNAMICTHEME1.wav";
                    PrisonerTheme6.controls.play();
                    RELS6Blip.Remove();

                    Function.Call(Hash.REQUEST_ANIM_DICT, "random@arrests");
                    while (!Function.Call<bool>(Hash.HAS_ANIM_DICT_LOADED, "random@arrests"))
                        Script.Wait(10);

                    UI.Notify("A Prisoner Event Has Started");
                    UI.ShowSubtitle("Save The Captured Survivors", 9000);

                    // The area cleared here is centred on this event's own spot.
                    Function.Call(Hash.CLEAR_AREA, -217.837f, 6345.811f, 31.77769f, 300f, false, false, false, false);

                    // The three guards surround the prisoner row at about four to five units,
                    // facing inward.
                    RETLS13 = World.CreatePed(new Model(-839953400), new Vector3(-213.8302f, 6344.729f, 31.60824f), 43.93246f);
                    RETLS14 = World.CreatePed(new Model(-839953400), new Vector3(-217.5807f, 6349.084f, 31.66894f), -135.9713f);
                    RETLS15 = World.CreatePed(new Model(-839953400), new Vector3(-222.153f, 6342.445f, 32.34904f), -44.98704f);

                    // Five prisoners in a diagonal row, using two model hashes.
                    REPLS29 = World.CreatePed(new Model(1822107721), new Vector3(-215.8473f, 6347.24f, 31.63517f), -124.9982f);
                    REPLS30 = World.CreatePed(new Model(1822107721), new Vector3(-217.837f, 6345.811f, 31.77769f), -131.9989f);
                    REPLS31 = World.CreatePed(new Model(2064532783), new Vector3(-214.5368f, 6349.08f, 31.54837f), -131.999f);
                    REPLS32 = World.CreatePed(new Model(2064532783), new Vector3(-212.907f, 6350.521f, 31.49592f), -130.999f);
                    REPLS33 = World.CreatePed(new Model(2064532783), new Vector3(-219.6779f, 6344.108f, 32.18667f), -132.7212f);

                    // Each guard gets the shared rifle.
                    RETLS13.Weapons.Give(WeaponHash.AdvancedRifle, 1, true, true);
                    RETLS14.Weapons.Give(WeaponHash.AdvancedRifle, 1, true, true);
                    RETLS15.Weapons.Give(WeaponHash.AdvancedRifle, 1, true, true);

                    REPLS29.CanBeTargetted = false;
                    REPLS30.CanBeTargetted = false;
                    REPLS31.CanBeTargetted = false;
                    REPLS32.CanBeTargetted = false;
                    REPLS33.CanBeTargetted = false;

                    REPLS29.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                    REPLS30.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                    REPLS31.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                    REPLS32.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                    REPLS33.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);

                    // Hardening matches the other events.
                    RETLS13.Health = 1000;
                    RETLS13.CanRagdoll = false;
                    RETLS13.CanSufferCriticalHits = false;
                    RETLS14.Health = 1000;
                    RETLS14.CanRagdoll = false;
                    RETLS14.CanSufferCriticalHits = false;
                    RETLS15.Health = 1000;
                    RETLS15.CanRagdoll = false;
                    RETLS15.CanSufferCriticalHits = false;

                    Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, RETLS13, EnemyRelationShipGroup);
                    Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, RETLS14, EnemyRelationShipGroup);
                    Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, RETLS15, EnemyRelationShipGroup);
                    RETLS13.AddBlip();
                    RETLS14.AddBlip();
                    RETLS15.AddBlip();

                    // Arms event 6's followers and then disarms its start.
                    InitializedPlayAnimAlwaysRandEventLS6 = false;
                    InitializedTdeadcheckRandEventLS6 = false;
                    InitializedNotInAreaRandEventLS6 = false;

                    InitializedRandEventLS6 = true;
                }
            }
        }
        /// <summary>
        /// Finishes event 6 when all three guards exist and are dead.
        /// </summary>
        void TdeadcheckRandEventLS6(object sender, EventArgs e)
        {
            if (InitializedTdeadcheckRandEventLS6 == false)
            {
                if (RETLS13.Exists() && RETLS13.IsDead && RETLS14.Exists() && RETLS14.IsDead && RETLS15.Exists() && RETLS15.IsDead)
                {
                    PrisonerTheme6.controls.stop();
                    CompletedSound6.URL = @"C:\TerminatorMp3s\CompletedSound.wav";
                    CompletedSound6.controls.play();

                    // Setting this flag false is the last of the six the unlock watcher needs. If
                    // event 6 is the last one finished, UnlockRandEventLS7 can fire later in this
                    // same tick, after the five-second pause below.
                    InitializedPrisonerComplete6 = false;
                    InitializedPlayAnimAlwaysRandEventLS6 = true;
                    UI.Notify("Prisoner Event Completed");
                    // The pause blocks all handlers of the script, including the unlock watcher
                    // that runs after this one.
                    Script.Wait(5000);

                    RETLS13.Delete();
                    RETLS14.Delete();
                    RETLS15.Delete();
                    // Prisoners are released rather than deleted.
                    REPLS29.MarkAsNoLongerNeeded();
                    REPLS30.MarkAsNoLongerNeeded();
                    REPLS31.MarkAsNoLongerNeeded();
                    REPLS32.MarkAsNoLongerNeeded();
                    REPLS33.MarkAsNoLongerNeeded();

                    // Event 6 is finished for good.
                    InitializedNotInAreaRandEventLS6 = true;
                    InitializedTdeadcheckRandEventLS6 = true;
                }
            }
        }
        /// <summary>
        /// Abandons event 6 when the player is outside the 230 zone.
        /// </summary>
        void NotInAreaRandEventLS6(object sender, EventArgs e)
        {
            if (InitializedNotInAreaRandEventLS6 == false)
            {
                if (!Game.Player.Character.IsInArea(new Vector3(-217.837f, 6345.811f, 25.77769f), new Vector3(-217.837f, 6345.811f, 60.77769f), 230))
                {
                    // The theme stops and the kneel loop is disarmed before the deletes.
                    PrisonerTheme6.controls.stop();
                    InitializedPlayAnimAlwaysRandEventLS6 = true;

                    UI.Notify("Prisoner Event Abandoned");
                    RETLS13.Delete();
                    RETLS14.Delete();
                    RETLS15.Delete();
                    REPLS29.Delete();
                    REPLS30.Delete();
                    REPLS31.Delete();
                    REPLS32.Delete();
                    REPLS33.Delete();
                    // The marker is rebuilt on REPLS30's spawn point.
                    RELS6Blip = World.CreateBlip(new Vector3(-217.837f, 6345.811f, 31.77769f));
                    // Re-arms the one-shot sprite change.
                    InitializedChangeBlipsTick = false;

                    // Event 6 can start again when the player comes back.
                    InitializedRandEventLS6 = false;
                    InitializedTdeadcheckRandEventLS6 = true;
                    InitializedNotInAreaRandEventLS6 = true;
                }
            }
        }
        /// <summary>
        /// Keeps event 6's five prisoners kneeling on each tick while the event is live.
        /// </summary>
        void PlayAnimAlwaysRandEventLS6(object sender, EventArgs e)
        {
            if (InitializedPlayAnimAlwaysRandEventLS6 == false)
            {
                REPLS29.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                REPLS30.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                REPLS31.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                REPLS32.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                REPLS33.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
            }
        }
        /// <summary>
        /// Starts the final event once it is unlocked, all six completion flags are false and the
        /// player is in its zone. It spawns nine guards and twelve prisoners, then arms the same
        /// three kinds of followers as the other events.
        /// </summary>
        void OnTickRandEventLS7(object sender, EventArgs e)
        {
            if (InitializedRandEventLS7 == false)
            {
                // The same six-way test UnlockRandEventLS7 uses. Nothing shown sets a completion
                // flag back to true, so the test stays satisfied once met.
                if (InitializedPrisonerComplete1 == false && InitializedPrisonerComplete2 == false && InitializedPrisonerComplete3 == false && InitializedPrisonerComplete4 == false && InitializedPrisonerComplete5 == false && InitializedPrisonerComplete6 == false)
                {
                    // The zone is centred on REPLS42's spawn point and spans heights 7.95 to
                    // 93.95.
                    if (Game.Player.Character.IsInArea(new Vector3(-978.066f, -2995.534f, 7.94507f), new Vector3(-978.066f, -2995.534f, 93.94507f), 200))
                    {
                        PrisonerTheme7.URL = @"C:\TerminatorMp3s\DYNAMICTHEME1.wav";
                        PrisonerTheme7.controls.play();
                        // The marker comes from UnlockRandEventLS7, or from NotInAreaRandEventLS7
                        // after an abandon, because this handler cannot be armed before one of
                        // them assigns it.
                        RELS7Blip.Remove();

                        Function.Call(Hash.REQUEST_ANIM_DICT, "random@arrests");
                        while (!Function.Call<bool>(Hash.HAS_ANIM_DICT_LOADED, "random@arrests"))
                            Script.Wait(10);

                        // The notice text differs from events 1 to 6 and marks this as the final
                        // encounter.
                        UI.Notify("The Last Prisoner Event Has Started");
                        UI.ShowSubtitle("Save The Captured Survivors", 9000);

                        // The same 300 radius clear as the other events, centred on the zone's
                        // spot at ground height 13.95.
                        Function.Call(Hash.CLEAR_AREA, -978.066f, -2995.534f, 13.94507f, 300f, false, false, false, false);

                        // The three outer guards are spread 35 to 45 units out, so the player
                        // meets them before reaching the prisoners.
                        RETLS16 = World.CreatePed(new Model(-839953400), new Vector3(-995.0235f, -2954.262f, 13.95491f), 52.01939f);
                        RETLS17 = World.CreatePed(new Model(-839953400), new Vector3(-1007.821f, -2977.438f, 13.94507f), 55.01127f);
                        RETLS18 = World.CreatePed(new Model(-839953400), new Vector3(-1022.2f, -3001.407f, 13.95013f), 61.01933f);

                        // Twelve prisoners packed within about five units of the centre, built
                        // from three model hashes.
                        REPLS34 = World.CreatePed(new Model(1822107721), new Vector3(-979.7177f, -2992.074f, 13.94507f), 29.00002f);
                        REPLS35 = World.CreatePed(new Model(1423699487), new Vector3(-981.4906f, -2994.994f, 13.94507f), 58.99891f);
                        REPLS36 = World.CreatePed(new Model(2064532783), new Vector3(-983.5191f, -2998.02f, 13.94507f), 89.00108f);
                        REPLS37 = World.CreatePed(new Model(2064532783), new Vector3(-980.5436f, -2999.985f, 13.94507f), -136.9003f);
                        REPLS38 = World.CreatePed(new Model(2064532783), new Vector3(-976.8131f, -2994.296f, 13.94507f), -114.9988f);
                        REPLS39 = World.CreatePed(new Model(1822107721), new Vector3(-979.0651f, -2997.185f, 13.94507f), -115.9992f);
                        REPLS40 = World.CreatePed(new Model(1822107721), new Vector3(-982.6123f, -2996.468f, 13.94507f), 69.04087f);
                        REPLS41 = World.CreatePed(new Model(2064532783), new Vector3(-980.4672f, -2993.542f, 13.94507f), 59.99976f);
                        REPLS42 = World.CreatePed(new Model(1423699487), new Vector3(-978.066f, -2995.534f, 13.94507f), -127.0235f);
                        REPLS43 = World.CreatePed(new Model(1423699487), new Vector3(-979.7184f, -2998.698f, 13.94507f), -119.0441f);
                        REPLS44 = World.CreatePed(new Model(1423699487), new Vector3(-977.8088f, -2993.064f, 13.94507f), -41.96137f);
                        REPLS45 = World.CreatePed(new Model(1423699487), new Vector3(-982.0283f, -2999.205f, 13.94507f), 145.4629f);

                        // Six more guards ring the prisoners closely. They are created after the
                        // prisoners, while the outer three are created before.
                        RETLS19 = World.CreatePed(new Model(-839953400), new Vector3(-985.7794f, -2995.603f, 13.94507f), -108.9797f);
                        RETLS20 = World.CreatePed(new Model(-839953400), new Vector3(-975.7516f, -2989.21f, 13.94507f), 147.0211f);
                        RETLS21 = World.CreatePed(new Model(-839953400), new Vector3(-983.8887f, -3002.923f, 13.94507f), -14.97772f);
                        RETLS22 = World.CreatePed(new Model(-839953400), new Vector3(-976.3243f, -3001.108f, 13.94507f), 66.01924f);
                        RETLS23 = World.CreatePed(new Model(-839953400), new Vector3(-983.2228f, -2991.04f, 13.94507f), -107.9871f);
                        RETLS24 = World.CreatePed(new Model(-839953400), new Vector3(-974.2007f, -2997.531f, 13.94507f), 46.0983f);

                        // Five of the nine guards get the rifle. RETLS20, RETLS21, RETLS23 and
                        // RETLS24 get the Minigun instead.
                        RETLS16.Weapons.Give(WeaponHash.AdvancedRifle, 1, true, true);
                        RETLS17.Weapons.Give(WeaponHash.AdvancedRifle, 1, true, true);
                        RETLS18.Weapons.Give(WeaponHash.AdvancedRifle, 1, true, true);
                        RETLS19.Weapons.Give(WeaponHash.AdvancedRifle, 1, true, true);
                        RETLS20.Weapons.Give(WeaponHash.Minigun, 1, true, true);
                        RETLS21.Weapons.Give(WeaponHash.Minigun, 1, true, true);
                        RETLS22.Weapons.Give(WeaponHash.AdvancedRifle, 1, true, true);
                        RETLS23.Weapons.Give(WeaponHash.Minigun, 1, true, true);
                        RETLS24.Weapons.Give(WeaponHash.Minigun, 1, true, true);

                        // All twelve prisoners are made untargettable.
                        REPLS34.CanBeTargetted = false;
                        REPLS35.CanBeTargetted = false;
                        REPLS36.CanBeTargetted = false;
                        REPLS37.CanBeTargetted = false;
                        REPLS38.CanBeTargetted = false;
                        REPLS39.CanBeTargetted = false;
                        REPLS40.CanBeTargetted = false;
                        REPLS41.CanBeTargetted = false;
                        REPLS42.CanBeTargetted = false;
                        REPLS43.CanBeTargetted = false;
                        REPLS44.CanBeTargetted = false;
                        REPLS45.CanBeTargetted = false;

                        // All twelve get the looping kneel, and PlayAnimAlwaysRandEventLS7 keeps
                        // reissuing it.
                        REPLS34.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                        REPLS35.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                        REPLS36.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                        REPLS37.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                        REPLS38.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                        REPLS39.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                        REPLS40.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                        REPLS41.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                        REPLS42.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                        REPLS43.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                        REPLS44.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                        REPLS45.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);

                        // All nine guards get the same hardening as in events 1 to 6.
                        RETLS16.Health = 1000;
                        RETLS16.CanRagdoll = false;
                        RETLS16.CanSufferCriticalHits = false;
                        RETLS17.Health = 1000;
                        RETLS17.CanRagdoll = false;
                        RETLS17.CanSufferCriticalHits = false;
                        RETLS18.Health = 1000;
                        RETLS18.CanRagdoll = false;
                        RETLS18.CanSufferCriticalHits = false;
                        RETLS19.Health = 1000;
                        RETLS19.CanRagdoll = false;
                        RETLS19.CanSufferCriticalHits = false;
                        RETLS20.Health = 1000;
                        RETLS20.CanRagdoll = false;
                        RETLS20.CanSufferCriticalHits = false;
                        RETLS21.Health = 1000;
                        RETLS21.CanRagdoll = false;
                        RETLS21.CanSufferCriticalHits = false;
                        RETLS22.Health = 1000;
                        RETLS22.CanRagdoll = false;
                        RETLS22.CanSufferCriticalHits = false;
                        RETLS23.Health = 1000;
                        RETLS23.CanRagdoll = false;
                        RETLS23.CanSufferCriticalHits = false;
                        RETLS24.Health = 1000;
                        RETLS24.CanRagdoll = false;
                        RETLS24.CanSufferCriticalHits = false;

                        // All nine guards join the hashed group and get blips below.
                        Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, RETLS16, EnemyRelationShipGroup);
                        Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, RETLS17, EnemyRelationShipGroup);
                        Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, RETLS18, EnemyRelationShipGroup);
                        Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, RETLS19, EnemyRelationShipGroup);
                        Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, RETLS20, EnemyRelationShipGroup);
                        Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, RETLS21, EnemyRelationShipGroup);
                        Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, RETLS22, EnemyRelationShipGroup);
                        Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, RETLS23, EnemyRelationShipGroup);
                        Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, RETLS24, EnemyRelationShipGroup);
                        RETLS16.AddBlip();
                        RETLS17.AddBlip();
                        RETLS18.AddBlip();
                        RETLS19.AddBlip();
                        RETLS20.AddBlip();
                        RETLS21.AddBlip();
                        RETLS22.AddBlip();
                        RETLS23.AddBlip();
                        RETLS24.AddBlip();

                        // Followers are armed once all twenty-one ped fields are set.
                        InitializedPlayAnimAlwaysRandEventLS7 = false;
                        InitializedTdeadcheckRandEventLS7 = false;
                        InitializedNotInAreaRandEventLS7 = false;

                        // Disarmed after arming the followers. NotInAreaRandEventLS7 is the only
                        // handler that re-arms it.
                        InitializedRandEventLS7 = true;
                    }
                }
            }
        }
        /// <summary>
        /// Finishes event 7 once all nine guards exist and are dead.
        /// </summary>
        void TdeadcheckRandEventLS7(object sender, EventArgs e)
        {
            if (InitializedTdeadcheckRandEventLS7 == false)
            {
                // Nine existence-and-death pairs. Every guard spawned by OnTickRandEventLS7 is
                // listed, and any change to that list has to be repeated here.
                if (RETLS16.Exists() && RETLS16.IsDead && RETLS17.Exists() && RETLS17.IsDead && RETLS18.Exists() && RETLS18.IsDead && RETLS19.Exists() && RETLS19.IsDead && RETLS20.Exists() && RETLS20.IsDead && RETLS21.Exists() && RETLS21.IsDead && RETLS22.Exists() && RETLS22.IsDead && RETLS23.Exists() && RETLS23.IsDead && RETLS24.Exists() && RETLS24.IsDead)
                {
                    PrisonerTheme7.controls.stop();
                    CompletedSound7.URL = @"C:\TerminatorMp3s\CompletedSound.wav";
                    CompletedSound7.controls.play();

                    // Event 7 has no completion flag of its own. Completing it only stops its loop
                    // and checks, and the notice reports that the whole set is done.
                    InitializedPlayAnimAlwaysRandEventLS7 = true;
                    UI.Notify("You Have Completed All Prisoner Events");
                    // As in the other events, the pause blocks every handler of this script for
                    // five seconds.
                    Script.Wait(5000);

                    // The nine guards are deleted, and all twelve prisoners are released to the
                    // game.
                    RETLS16.Delete();
                    RETLS17.Delete();
                    RETLS18.Delete();
                    RETLS19.Delete();
                    RETLS20.Delete();
                    RETLS21.Delete();
                    RETLS22.Delete();
                    RETLS23.Delete();
                    RETLS24.Delete();
                    REPLS34.MarkAsNoLongerNeeded();
                    REPLS35.MarkAsNoLongerNeeded();
                    REPLS36.MarkAsNoLongerNeeded();
                    REPLS37.MarkAsNoLongerNeeded();
                    REPLS38.MarkAsNoLongerNeeded();
                    REPLS39.MarkAsNoLongerNeeded();
                    REPLS40.MarkAsNoLongerNeeded();
                    REPLS41.MarkAsNoLongerNeeded();
                    REPLS42.MarkAsNoLongerNeeded();
                    REPLS43.MarkAsNoLongerNeeded();
                    REPLS44.MarkAsNoLongerNeeded();
                    REPLS45.MarkAsNoLongerNeeded();

                    // Both checks are disarmed and the start stays disarmed, so nothing of event 7
                    // runs after this.
                    InitializedNotInAreaRandEventLS7 = true;
                    InitializedTdeadcheckRandEventLS7 = true;
                }
            }
        }
        /// <summary>
        /// Abandons event 7 when the player is outside the 230 zone around the centre.
        /// </summary>
        void NotInAreaRandEventLS7(object sender, EventArgs e)
        {
            if (InitializedNotInAreaRandEventLS7 == false)
            {
                if (!Game.Player.Character.IsInArea(new Vector3(-978.066f, -2995.534f, 7.94507f), new Vector3(-978.066f, -2995.534f, 93.94507f), 230))
                {
                    // The theme stops and the loop is disarmed before the guards are deleted.
                    PrisonerTheme7.controls.stop();
                    InitializedPlayAnimAlwaysRandEventLS7 = true;

                    UI.Notify("Prisoner Event Abandoned");
                    // All nine guards are deleted.
                    RETLS16.Delete();
                    RETLS17.Delete();
                    RETLS18.Delete();
                    RETLS19.Delete();
                    RETLS20.Delete();
                    RETLS21.Delete();
                    RETLS22.Delete();
                    RETLS23.Delete();
                    RETLS24.Delete();
                    // Here the twelve prisoners are released with MarkAsNoLongerNeeded rather than
                    // deleted. A restart creates twelve new peds and overwrites these fields.
                    REPLS34.MarkAsNoLongerNeeded();
                    REPLS35.MarkAsNoLongerNeeded();
                    REPLS36.MarkAsNoLongerNeeded();
                    REPLS37.MarkAsNoLongerNeeded();
                    REPLS38.MarkAsNoLongerNeeded();
                    REPLS39.MarkAsNoLongerNeeded();
                    REPLS40.MarkAsNoLongerNeeded();
                    REPLS41.MarkAsNoLongerNeeded();
                    REPLS42.MarkAsNoLongerNeeded();
                    REPLS43.MarkAsNoLongerNeeded();
                    REPLS44.MarkAsNoLongerNeeded();
                    REPLS45.MarkAsNoLongerNeeded();
                    // A new marker is made at the zone centre. This path leaves
                    // InitializedChangeBlipsTick alone, and ChangeBlipsTick touches only RELS1Blip
                    // to RELS6Blip. The Rampage sprite was set by UnlockRandEventLS7 on the
                    // earlier marker only.
                    RELS7Blip = World.CreateBlip(new Vector3(-978.066f, -2995.534f, 13.94507f));

                    // Re-arms the start while InitializedUnlockRandEventLS7 stays true, so the
                    // unlock notice does not repeat. The completion flags are still all false, so
                    // the event can start again.
                    InitializedRandEventLS7 = false;
                    InitializedTdeadcheckRandEventLS7 = true;
                    InitializedNotInAreaRandEventLS7 = true;
                }
            }
        }
        /// <summary>
        /// Keeps event 7's twelve prisoners kneeling on each tick while the event is live.
        /// </summary>
        void PlayAnimAlwaysRandEventLS7(object sender, EventArgs e)
        {
            if (InitializedPlayAnimAlwaysRandEventLS7 == false)
            {
                REPLS34.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                REPLS35.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                REPLS36.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                REPLS37.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                REPLS38.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                REPLS39.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                REPLS40.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                REPLS41.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                REPLS42.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                REPLS43.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                REPLS44.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
                REPLS45.Task.PlayAnimation("random@arrests", "kneeling_arrest_idle", 1f, -1, true, 1f);
            }
        }
        /// <summary>
        /// Watches for all six earlier events to be completed, then arms event 7 and gives it a map
        /// marker. It runs at most once.
        /// </summary>
        void UnlockRandEventLS7(object sender, EventArgs e)
        {
            if (InitializedUnlockRandEventLS7 == false)
            {
                // All six completion flags must be false, which happens only after each of events
                // 1 to 6 has passed its completion check.
                if (InitializedPrisonerComplete1 == false && InitializedPrisonerComplete2 == false && InitializedPrisonerComplete3 == false && InitializedPrisonerComplete4 == false && InitializedPrisonerComplete5 == false && InitializedPrisonerComplete6 == false)
                {
                    // Arming happens here, but OnTickRandEventLS7 is registered earlier in the
                    // tick, so it can first fire on the following tick.
                    InitializedRandEventLS7 = false;
                    // This is the first assignment of RELS7Blip, and it must happen before
                    // OnTickRandEventLS7 can call Remove on it.
                    RELS7Blip = World.CreateBlip(new Vector3(-978.066f, -2995.534f, 13.94507f));
                    UI.Notify("You Have Unlocked Prisoner Event 7");
                    // The one-second pause before the sprite change blocks every handler of the
                    // script, as ChangeBlipsTick's pause does.
                    Script.Wait(1000);
                    RELS7Blip.Sprite = BlipSprite.Rampage;
                    // Disarmed permanently, because no handler shown sets this flag back to false.
                    InitializedUnlockRandEventLS7 = true;
                }
            }
        }
        /// <summary>
        /// Sets the Rampage sprite on the six start blips, once after load and once after each
        /// abandon. Blips rebuilt on abandon are new objects, so the sprite set here applies to
        /// whatever each field holds when this handler runs.
        /// </summary>
        void ChangeBlipsTick(object sender, EventArgs e)
        {
            if (InitializedChangeBlipsTick == false)
            {
                // The pause comes before any sprite is set, and it stalls the whole script for one
                // second each time this runs.
                Script.Wait(1000);
                // All six fields are written on each run, not only the marker just rebuilt, so the
                // markers made at load and those rebuilt after an abandon end up with the same
                // sprite.
                RELS1Blip.Sprite = BlipSprite.Rampage;
                RELS2Blip.Sprite = BlipSprite.Rampage;
                RELS3Blip.Sprite = BlipSprite.Rampage;
                RELS4Blip.Sprite = BlipSprite.Rampage;
                RELS5Blip.Sprite = BlipSprite.Rampage;
                RELS6Blip.Sprite = BlipSprite.Rampage;
                // Disarmed until the next abandon of events 1 to 6 sets the flag back to false.
                InitializedChangeBlipsTick = true;
            }
        }
    }
}
