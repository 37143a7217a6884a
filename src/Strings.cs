/*
 * Holds the fixed highlight colours for game buttons and a table that maps button text modes 1 to
 * 3 to localized strings.
 */
using System.Collections.Generic;

namespace SoundPuzzle {
    public struct GameColors {
        public static System.Drawing.Color Button = System.Drawing.SystemColors.ButtonFace;
        public static System.Drawing.Color Cursor =  System.Drawing.Color.GreenYellow;
        public static System.Drawing.Color Clipboard = System.Drawing.Color.LightSkyBlue;
    }

    public class ButtonText {
        /// <summary>
        /// Reading a key other than 1, 2 or 3 through the indexer throws KeyNotFoundException.
        /// </summary>
        public Dictionary<int, string> Modes = new Dictionary<int, string>();
        public ButtonText()
        {
            Modes.Add(1, Strings.numbers);
            Modes.Add(2, Strings.letters);
            Modes.Add(3, Strings.file_name);
        }
    }

}
