/*
 * Describes a puzzle in progress and the player's game options as serializable data, and limits
 * which types a BinaryFormatter may create when a PuzzleSettings is read back. PuzzleSettings
 * gathers the fragment lists, button layout, piece specs, move and time counters and the audio
 * path. saveButtonsSpecs turns live buttons into plain structs so the layout can be stored without
 * the controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace SoundPuzzle {
  [Serializable]
  public class PuzzleSettings {
    /// <summary>
    /// Copies only Location, TabIndex and Text of each button into a new buttonSpecs and appends it
    /// to ButtonsSpecs. The list is not cleared first, so two calls with three buttons leave six
    /// entries.
    /// </summary>
    public void saveButtonsSpecs(List<Button> buttons) {
      buttonSpecs specs;
      foreach (Button button in buttons) {
        specs = new buttonSpecs();
        specs.Location = button.Location;
        specs.TabIndex = button.TabIndex;
        specs.Text = button.Text;
        ButtonsSpecs.Add(specs);
      }
    }

    public List<fragmentPiesa> fragmentePiesa = new List<fragmentPiesa>();
    public List<fragmentPiesa> fragmenteSolutie = new List<fragmentPiesa>();
    public List<buttonSpecs> ButtonsSpecs = new List<buttonSpecs>();
    public int fragmentActiv = 0;
    public PieceSpecs Pieces = new PieceSpecs();
    public userMetrics userStats = new userMetrics();
    /// <summary>
    /// Defaults to an empty string rather than null, so a read before an audio file is set returns
    /// "".
    /// </summary>
    public string AudioFile = "";

    public PuzzleSettings() {
    }
  }

  /// <summary>
  /// Lets a BinaryFormatter build only the types that a PuzzleSettings holds, so a puzzle file from
  /// elsewhere cannot make it construct any other object.
  /// </summary>
  internal sealed class PuzzleSettingsBinder : SerializationBinder {
    /// <summary>
    /// Closed generic lists such as List&lt;fragmentPiesa&gt; and the nested FragmentLimits are
    /// listed as separate types. A new field of a custom type missing from this set makes
    /// BindToType throw when that type is read.
    /// </summary>
    private static readonly HashSet<Type> allowed = new HashSet<Type> {
      typeof(PuzzleSettings), typeof(PieceSpecs), typeof(userMetrics), typeof(List<fragmentPiesa>),
      typeof(fragmentPiesa), typeof(fragmentPiesa.FragmentLimits), typeof(List<buttonSpecs>),
      typeof(buttonSpecs), typeof(Point)
    };

    /// <summary>
    /// The name is resolved with Type.GetType, and a name that cannot be resolved yields null,
    /// which is not in the set. Unknown and unlisted types therefore both end in a
    /// SerializationException carrying the full name.
    /// </summary>
    public override Type BindToType(string assemblyName, string typeName) {
      Type type = Type.GetType(typeName + ", " + assemblyName);
      if (!allowed.Contains(type)) {
        throw new SerializationException(typeName + ", " + assemblyName);
      }
      return type;
    }
  }

  [Serializable]
  public struct buttonSpecs {
    private int tabIndex;
    private string text;
    private Point location;

    public int TabIndex {
      get { return tabIndex; }
      set { tabIndex = value; }
    }

    public string Text {
      get { return text; }
      set { text = value; }
    }

    public Point Location {
      get { return location; }
      set { location = value; }
    }

  }

  [Serializable]
  public struct userMetrics {
    private int moves;
    private TimeSpan duration;

    public int numberOfMoves {
      get { return moves; }
      set { moves = value; }
    }
    public TimeSpan playDuration {
      get { return duration; }
      set { duration = value; }
    }
  }

  /// <summary>
  /// Position is a public field of a nested struct, so a local copy can be changed in place, as in
  /// item.Position.Start = 1.5. A list element must be copied out, changed and stored back.
  /// </summary>
  [Serializable]
  public struct fragmentPiesa {
    public fragmentPiesa.FragmentLimits Position;
    private int number;

    public int Number {
      get { return number; }
      set { number = value; }
    }

    [Serializable]
    public struct FragmentLimits {
      private double start;
      private double end;

      public double Start {
        get { return start; }
        set { start = value; }
      }

      public double End {
        get { return end; }
        set { end = value; }
      }
    }
  }

  /// <summary>
  /// It is not among the types PuzzleSettingsBinder accepts, so it cannot be read back through that
  /// binder.
  /// </summary>
  [Serializable]
  public class GameSettings {
    private string audioFile;
    private string audioFolder;
    private string saveFolder;
    private bool autoplay;
    private decimal lastFragmentLength;
    private int buttonTextMode;
    private string language;

    public string AudioFile {
      get { return audioFile; }
      set { audioFile = value; }
    }

    public string AudioFolder {
      get { return audioFolder; }
      set { audioFolder = value; }
    }

    public string SaveFolder {
      get { return saveFolder; }
      set { saveFolder = value; }
    }

    public bool AutoPlay {
      get { return autoplay; }
      set { autoplay = value; }
    }

    public decimal LastFragmentLength {
      get { return lastFragmentLength; }
      set { lastFragmentLength = value; }
    }

    public int ButtonTextMode {
      get { return buttonTextMode; }
      set { buttonTextMode = value; }
    }

    public string Language {
      get { return language; }
      set { language = value; }
    }

    public Volumes Volume = new Volumes();
    public PieceSpecs Pieces = new PieceSpecs();

    public GameSettings() {
    }
  }

  /// <summary>
  /// VictoryForm truncates Length to int. There, -1 and -2 select fixed texts, and any other value
  /// is shown as a custom length next to Number.
  /// </summary>
  [Serializable]
  public struct PieceSpecs {
    private int number;
    private double length;

    public int Number {
      get { return number; }
      set { number = value; }
    }

    public double Length {
      get { return length; }
      set { length = value; }
    }
  }

  /// <summary>
  /// GameSounds and BeepLimits carry no [Serializable] attribute, so a BinaryFormatter cannot write
  /// a field of these types.
  /// </summary>
  public struct GameSounds {
    private int beep;
    private int up;
    private int down;
    private int limit;
    private int newPuzzle;
    private int win;

    public int Beep {
      get { return beep; }
      set { beep = value; }
    }

    public int Up {
      get { return up; }
      set { up = value; }
    }

    public int Down {
      get { return down; }
      set { down = value; }
    }

    public int Limit {
      get { return limit; }
      set { limit = value; }
    }

    public int NewPuzzle {
      get { return newPuzzle; }
      set { newPuzzle = value; }
    }

    public int Win {
      get { return win; }
      set { win = value; }
    }
  }

  public struct BeepLimits {
    private float start;
    private float end;

    public float Start {
      get { return start; }
      set { start = value; }
    }

    public float End {
      get { return end; }
      set { end = value; }
    }
  }

  [Serializable]
  public struct Volumes {
    private int piece;
    private int effect;

    public int Piece {
      get { return piece; }
      set { piece = value; }
    }

    public int Effect {
      get { return effect; }
      set { effect = value; }
    }
  }
}
