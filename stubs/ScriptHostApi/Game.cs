// Stand-in for the game's script host API (namespace GTA): the game and its script host can't be
// had here, so the scripts build and run against this. In the game the real one serves. Its world
// holds only what the scripts make; nothing moves by itself, and the console is its screen.
using System;
using System.Collections.Generic;
using GTA.Math;

namespace GTA
{
    /// <summary>A script the host creates once and ticks every frame.</summary>
    public abstract class Script
    {
        public event EventHandler Tick;

        /// <summary>The host runs its scripts one after another, so a wait only moves the clock.</summary>
        public static void Wait(int ms)
        {
            Game.GameTime += ms;
        }

        /// <summary>Called by the host: raises Tick once.</summary>
        public void RaiseTick()
        {
            Tick?.Invoke(this, EventArgs.Empty);
        }
    }

    public static class Game
    {
        public static Player Player { get; } = new Player();

        /// <summary>The game clock in ms.</summary>
        public static int GameTime { get; internal set; }
    }

    public sealed class Player
    {
        public Ped Character { get; } = new Ped(new Vector3(0f, 0f, 30f), 0f);
    }

    /// <summary>The stand-in draws nothing, so a model is only a name.</summary>
    public struct Model
    {
        public Model(int hash)
        {
        }
    }

    public enum WeaponHash
    {
        AdvancedRifle,
        RPG,
        Minigun,
    }

    public enum BlipSprite
    {
        Standard,
        Rampage,
    }

    public sealed class Ped
    {
        readonly float heading;
        bool deleted;

        internal Ped(Vector3 position, float heading)
        {
            Position = position;
            this.heading = heading;
            Task = new Tasks();
            Weapons = new WeaponCollection();
        }

        public Vector3 Position { get; set; }
        public int Health { get; set; } = 200;
        public bool IsDead => Health <= 0;
        public int RelationshipGroup { get; internal set; }
        public bool IsOnlyDamagedByPlayer { get; set; }
        public bool CanBeTargetted { get; set; } = true;
        public bool CanRagdoll { get; set; } = true;
        public bool CanSufferCriticalHits { get; set; } = true;
        public bool IsNoLongerNeeded { get; private set; }
        public Tasks Task { get; }
        public WeaponCollection Weapons { get; }
        public Blip CurrentBlip { get; private set; }

        /// <summary>Heading 0 faces +Y with +X to the right; heading grows counter-clockwise.</summary>
        public Vector3 RightVector
        {
            get
            {
                double radians = heading * System.Math.PI / 180.0;
                return new Vector3((float)System.Math.Cos(radians), (float)System.Math.Sin(radians), 0f);
            }
        }

        public bool Exists() => !deleted;

        public void Delete()
        {
            deleted = true;
            World.peds.Remove(this);
            CurrentBlip?.Remove();
        }

        public void MarkAsNoLongerNeeded()
        {
            IsNoLongerNeeded = true;
        }

        public Blip AddBlip()
        {
            CurrentBlip = World.CreateBlip(Position);
            return CurrentBlip;
        }

        /// <summary>
        /// Inside the box of that width around the segment from a to b: X,Y within width/2 of the
        /// segment, Z between a.Z and b.Z.
        /// </summary>
        public bool IsInArea(Vector3 a, Vector3 b, float width)
        {
            float dx = b.X - a.X, dy = b.Y - a.Y;
            float lengthSquared = dx * dx + dy * dy;
            float t = lengthSquared == 0f ? 0f : ((Position.X - a.X) * dx + (Position.Y - a.Y) * dy) / lengthSquared;
            t = System.Math.Max(0f, System.Math.Min(1f, t));
            float ox = Position.X - (a.X + t * dx), oy = Position.Y - (a.Y + t * dy);
            bool withinWidth = ox * ox + oy * oy <= width / 2 * (width / 2);
            return withinWidth && Position.Z >= System.Math.Min(a.Z, b.Z) && Position.Z <= System.Math.Max(a.Z, b.Z);
        }

        public sealed class Tasks
        {
            /// <summary>The last task given, such as "FightAgainst" or "PlayAnimation random@arrests kneeling_arrest_idle".</summary>
            public string Current { get; private set; }
            public Ped Target { get; private set; }

            public void FightAgainst(Ped target)
            {
                Current = "FightAgainst";
                Target = target;
            }

            public void PlayAnimation(string animDict, string animName, float speed, int duration, bool lastAnimation, float playbackRate)
            {
                Current = "PlayAnimation " + animDict + " " + animName;
                Target = null;
            }
        }

        public sealed class WeaponCollection
        {
            public WeaponHash? Current { get; private set; }

            public void Give(WeaponHash weapon, int ammo, bool equipNow, bool isAmmoLoaded)
            {
                Current = weapon;
            }
        }
    }

    public sealed class Blip
    {
        internal Blip(Vector3 position)
        {
            Position = position;
        }

        public Vector3 Position { get; }

        /// <summary>Setting it on a removed blip is harmless.</summary>
        public BlipSprite Sprite { get; set; }

        public bool Exists() => World.blips.Contains(this);

        public void Remove()
        {
            World.blips.Remove(this);
        }
    }

    public static class World
    {
        internal static readonly List<Ped> peds = new List<Ped>();
        internal static readonly List<Blip> blips = new List<Blip>();

        public static Ped CreatePed(Model model, Vector3 position)
        {
            return CreatePed(model, position, 0f);
        }

        public static Ped CreatePed(Model model, Vector3 position, float heading)
        {
            var ped = new Ped(position, heading);
            peds.Add(ped);
            return ped;
        }

        public static Blip CreateBlip(Vector3 position)
        {
            var blip = new Blip(position);
            blips.Add(blip);
            return blip;
        }

        /// <summary>The peds that exist, the player's aside.</summary>
        public static Ped[] GetAllPeds() => peds.ToArray();

        /// <summary>The blips on the map.</summary>
        public static Blip[] GetActiveBlips() => blips.ToArray();
    }

    public static class UI
    {
        public static void Notify(string message)
        {
            Console.WriteLine("Notify: " + message);
        }

        public static void ShowSubtitle(string message, int duration)
        {
            Console.WriteLine("Subtitle: " + message);
        }
    }
}
