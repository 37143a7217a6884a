namespace SoundPuzzle
{
    /// <summary>
    /// Only the member of the game's main window that the editor and the start use; the window
    /// itself is not part of this source.
    /// </summary>
    public class MainForm
    {
        /// <summary>
        /// The patterns of the audio files that the program takes, separated by ';'.
        /// </summary>
        public static readonly string supportedExtensions = "*.mp2;*.mp3;*.ogg;*.wav;*.aif;*.aiff;*.mp4;*.acc;*.m4a;*.wma";
    }
}
