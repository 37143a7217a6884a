// Example: the game's part around the victory dialog. It builds the game settings from its
// arguments, shows the dialog with the given time and move count and prints the command that the
// dialog closed with.

using System;
using System.Globalization;
using SoundPuzzle;

namespace VictoryExample
{
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            if (args.Length != 5)
            {
                Console.WriteLine("usage: VictoryExample <track> <pieces> <piece length: -1, -2 or seconds> <time in seconds> <moves>");
                return;
            }

            GameSettings settings = new GameSettings();
            settings.AudioFile = args[0];
            settings.Pieces.Number = int.Parse(args[1]);
            settings.Pieces.Length = double.Parse(args[2], CultureInfo.InvariantCulture);

            VictoryForm victory = new VictoryForm(settings, TimeSpan.FromSeconds(int.Parse(args[3])), int.Parse(args[4]));
            victory.ShowDialog();
            Console.WriteLine("command: " + victory.command);
        }
    }
}
