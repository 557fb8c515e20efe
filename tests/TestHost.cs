using System;
using System.IO;
using System.Linq;
using GTA;
using GTA.Math;
using GTA.Native;
using Xunit;

// The stand-in world is shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TerminatorTests
{
    /// <summary>Drives a script as the host does, and reads what it shows on the console.</summary>
    public abstract class TestHost : IDisposable
    {
        readonly TextWriter console = Console.Out;
        readonly StringWriter screen = new StringWriter();
        protected static readonly int Hostile = Function.Call<int>(Hash.GET_HASH_KEY, "HATES_PLAYER");

        protected TestHost()
        {
            Console.SetOut(screen);
        }

        public void Dispose()
        {
            Console.SetOut(console);
        }

        /// <summary>What the script has shown since the last call.</summary>
        protected string[] Shown()
        {
            string[] lines = screen.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            screen.GetStringBuilder().Clear();
            return lines;
        }

        protected static void Tick(Script script, int times = 1)
        {
            for (int i = 0; i < times; i++)
                script.RaiseTick();
        }

        protected static void MovePlayer(float x, float y, float z)
        {
            Game.Player.Character.Position = new Vector3(x, y, z);
        }

        protected static void KillHostiles()
        {
            foreach (Ped ped in World.GetAllPeds().Where(p => p.RelationshipGroup == Hostile))
                ped.Health = 0;
        }
    }
}
