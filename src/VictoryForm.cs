/*
 * Shows the end-of-puzzle dialog: a stats line built from the settings, time and moves, plus
 * buttons that either store a choice in command and close, or open the audio file or its folder.
 * When first shown, the dialog reports the piece count to a scores service.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Net;

namespace SoundPuzzle {
  public partial class VictoryForm : Form {
    private GameSettings Settings;

    /// <summary>
    /// Stays empty when the dialog is closed by buttonClose or by Escape, which triggers the
    /// CancelButton.
    /// </summary>
    public string command = "";

    #region design

    private System.Windows.Forms.Label labelCongrats;
    private System.Windows.Forms.Label labelStats;
    private System.Windows.Forms.Button buttonNewFromAllSyravex;
    private System.Windows.Forms.Button buttonRandomSameDir;
    private System.Windows.Forms.Button buttonNewFromSpecific;
    private System.Windows.Forms.Button buttonNewSpecific;
    private System.Windows.Forms.Button buttonReplay;
    private System.Windows.Forms.Button buttonPlayInDefault;
    private System.Windows.Forms.Button buttonGoToFolder;
    private System.Windows.Forms.Button buttonClose;

    #endregion

    /// <summary>
    /// Settings must be set before makeFormatString reads it, and InitializeComponent must run
    /// before labelStats is used. The format arguments are 0 newline, 1 file name without
    /// extension, 2 piece text, 3 time, 4 moves.
    /// </summary>
    public VictoryForm(GameSettings settings, TimeSpan time, int moves) {
      Settings = settings;

      InitializeComponent();

      string numberOfPiecesFormatString = makeFormatString();

      labelStats.Text = string.Format(Strings.congratulations_message,
        Environment.NewLine,
        Path.GetFileNameWithoutExtension(Settings.AudioFile),
        numberOfPiecesFormatString,
        time,
        moves);
    }

    /// <summary>
    /// Sends a synchronous GET with the piece count on the UI thread, so the form waits for the
    /// reply. Any exception is swallowed and does not reach the form.
    /// </summary>
    private void sendScore() {
      string url = "http://scores.example/ro/divertisment/games/soft_counts.php?" +
        "pid=5&score=" + Settings.Pieces.Number.ToString();
      try {
        using (WebClient wc = new WebClient()) {
          wc.DownloadString(url);
        }
      }
      catch (Exception) {
      }
    }

    private string makeFormatString() {
      string numberOfPiecesFormatString = "";
      // Under checked, a NaN or out-of-range Length throws OverflowException. Otherwise the cast
      // truncates toward zero, so -1.5 becomes -1 and takes the first case, while 2.7 becomes 2
      // and falls to default.
      switch (checked((int)Settings.Pieces.Length)) {
        case -1:
          numberOfPiecesFormatString = string.Format(Strings.format_all_fix, Settings.Pieces.Number);
          break;
        case -2:
          numberOfPiecesFormatString = string.Format(Strings.format_all_variable, Settings.Pieces.Number);
          break;
        default:
          numberOfPiecesFormatString = string.Format(Strings.format_custom, Settings.Pieces.Number, Settings.Pieces.Length);
          break;
      }
      return numberOfPiecesFormatString;
    }

    private void buttonNewFromAllSyravex_Click(object sender, EventArgs e) {
      command = "newFromAll";
      this.Close();
    }

    private void buttonRandomSameDir_Click(object sender, EventArgs e) {
      command = "newFromFolder";
      this.Close();
    }

    private void buttonClose_Click(object sender, EventArgs e) {
      this.Close();
    }

    private void buttonNewFromSpecific_Click(object sender, EventArgs e) {
      command = "newFromSpecific";
      this.Close();
    }

    private void buttonNewSpecific_Click(object sender, EventArgs e) {
      command = "newCustomFromSame";
      this.Close();
    }

    private void buttonReplay_Click(object sender, EventArgs e) {
      command = "playPuzzle";
      this.Close();
    }

    /// <summary>
    /// Neither closes the form nor sets command; the path is handed to the shell's default program.
    /// </summary>
    private void buttonPlayInDefault_Click(object sender, EventArgs e) {
      System.Diagnostics.Process.Start(Settings.AudioFile);
    }

    private void buttonGoToFolder_Click(object sender, EventArgs e) {
      System.Diagnostics.Process.Start(Path.GetDirectoryName(Settings.AudioFile));
    }

    private void VictoryForm_Shown(object sender, EventArgs e) {
      sendScore();
    }
  }
}
