// Stand-in for the game's script host: creates both scripts once and ticks them, with the
// player's moves typed in. In the game the real host and the player do this.
using System;
using System.Globalization;
using System.Linq;
using GTA;
using GTA.Math;
using GTA.Native;

namespace ScriptHost
{
    static class Program
    {
        const string Usage = "Usage: tick [N] | goto X Y Z | kill | quit";

        static void Main()
        {
            Script[] scripts = { new TerminatorAttackers.TerminatorAttackers(), new TerminatorEvents.TerminatorEvents() };
            int hostile = Function.Call<int>(Hash.GET_HASH_KEY, "HATES_PLAYER");
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                float[] numbers = words.Skip(1).Select(ParseNumber).ToArray();
                // The command word with the count of numbers after it; empty where one is bad.
                string command = words.Length > 0 && !numbers.Any(float.IsNaN) ? words[0] + " " + numbers.Length : "";
                switch (command)
                {
                    case "quit 0":
                        return;
                    case "tick 0":
                    case "tick 1" when numbers[0] >= 1 && numbers[0] % 1 == 0:
                        for (int i = 0; i < (numbers.Length == 0 ? 1 : (int)numbers[0]); i++)
                            foreach (Script script in scripts)
                                script.RaiseTick();
                        break;
                    case "goto 3":
                        Game.Player.Character.Position = new Vector3(numbers[0], numbers[1], numbers[2]);
                        break;
                    case "kill 0":
                        foreach (Ped ped in World.GetAllPeds().Where(p => p.RelationshipGroup == hostile && !p.IsDead))
                            ped.Health = 0;
                        break;
                    default:
                        Console.WriteLine(Usage);
                        break;
                }
                Ped[] hostiles = World.GetAllPeds().Where(p => p.RelationshipGroup == hostile).ToArray();
                Vector3 player = Game.Player.Character.Position;
                Console.WriteLine(string.Format(CultureInfo.InvariantCulture,
                    "Status: game time {0} s, player {1:0.##} {2:0.##} {3:0.##}, hostile peds alive {4}, dead {5}, blips {6}",
                    Game.GameTime / 1000.0, player.X, player.Y, player.Z,
                    hostiles.Count(p => !p.IsDead), hostiles.Count(p => p.IsDead), World.GetActiveBlips().Length));
            }
        }

        static float ParseNumber(string word)
        {
            float value;
            return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : float.NaN;
        }
    }
}
