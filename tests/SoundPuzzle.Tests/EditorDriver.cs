using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Un4seen.Bass;
using Xunit;

// Forms are made and shown one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SoundPuzzle.Tests
{
    /// <summary>
    /// Builds the editor as Program.Main does, on a folder of tracks made with sox, and drives it
    /// through its controls, keys and menus. Message boxes are closed and their texts kept in
    /// Messages; file dialogs are answered with the file name given to Answer. Both are Mono's own
    /// dialog forms, reached through their fields.
    /// </summary>
    internal sealed class EditorDriver : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "SoundPuzzleTests", Guid.NewGuid().ToString("N"));
        public readonly List<string> Messages = new List<string>();
        public Puzzle_editor Editor;
        public string Answer; // the file that file dialogs choose

        /// <summary>
        /// Makes one track a length (track1.wav, track2.wav, ...) and starts the editor on them.
        /// </summary>
        public EditorDriver(params double[] lengths)
        {
            Directory.CreateDirectory(Folder);
            for (int i = 0; i < lengths.Length; i++)
            {
                MakeTrack(Path.Combine(Folder, "track" + (i + 1) + ".wav"), lengths[i]);
            }
            Start();
        }

        public void Start()
        {
            List<string> songs = Program.supportedFiles(Folder);
            Editor = new Puzzle_editor(songs, songs[0]);
            Editor.Show();
            Pump(50);
        }

        public static void MakeTrack(string path, double seconds)
        {
            Process sox = Process.Start(new ProcessStartInfo("sox",
                "-n -r 8000 -c 1 \"" + path + "\" synth " + seconds.ToString(System.Globalization.CultureInfo.InvariantCulture) + " sine 440")
                { UseShellExecute = false });
            sox.WaitForExit();
            Assert.Equal(0, sox.ExitCode);
        }

        public T Get<T>(string field)
        {
            return (T)typeof(Puzzle_editor).GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(Editor);
        }

        public ListView List
        {
            get { return Get<ListView>("listView1"); }
        }

        /// <summary>
        /// The rows as shown: number, start and end.
        /// </summary>
        public List<double[]> Rows
        {
            get
            {
                return List.Items.Cast<ListViewItem>()
                    .Select(item => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => double.Parse(sub.Text)).ToArray())
                    .ToList();
            }
        }

        public int Selected
        {
            get { return List.SelectedItems[0].Index; }
        }

        /// <summary>
        /// Clicks a button, radio button, check box or menu item by its field name, answering the
        /// dialogs that it opens.
        /// </summary>
        public void Click(string control)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += AnswerDialogs;
            timer.Start();
            try
            {
                object target = Get<object>(control);
                if (target is CheckBox)
                {
                    ((CheckBox)target).Checked = !((CheckBox)target).Checked;
                }
                else if (target is RadioButton)
                {
                    ((RadioButton)target).PerformClick();
                }
                else if (target is Button)
                {
                    ((Button)target).PerformClick();
                }
                else
                {
                    ((ToolStripItem)target).PerformClick();
                }
            }
            finally
            {
                timer.Stop(); // also when the click throws
            }
            Pump(20);
        }

        public void Key(Keys key)
        {
            Message msg = new Message();
            typeof(Puzzle_editor).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Editor, new object[] { msg, key });
            Pump(20);
        }

        public void Select(int row)
        {
            List.Items[row].Selected = true;
            Pump(20);
        }

        public bool Playing
        {
            get { return Bass.BASS_ChannelIsActive(Puzzle_editor.currentStream) == BASSActive.BASS_ACTIVE_PLAYING; }
        }

        public double Position
        {
            get { return Bass.BASS_ChannelBytes2Seconds(Puzzle_editor.currentStream, Bass.BASS_ChannelGetPosition(Puzzle_editor.currentStream)); }
            set { Bass.BASS_ChannelSetPosition(Puzzle_editor.currentStream, Bass.BASS_ChannelSeconds2Bytes(Puzzle_editor.currentStream, value)); }
        }

        /// <summary>
        /// Splits the selected piece at each time, as a user does: play, then Enter at that moment.
        /// </summary>
        public void SplitAt(params double[] times)
        {
            foreach (double time in times)
            {
                if (!Playing) Key(Keys.Space);
                Position = time;
                Key(Keys.Return);
            }
            Key(Keys.Space);
        }

        private void AnswerDialogs(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form != Editor).ToList())
            {
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                FieldInfo owner = form.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(form));
                    form.Close();
                }
                else if (owner != null && owner.GetValue(form) is FileDialog)
                {
                    // as a user does: go to the answer's folder, type the file name, click Open or Save
                    FileDialog dialog = (FileDialog)owner.GetValue(form);
                    object folderView = Field<object>(dialog, "mwfFileView");
                    folderView.GetType().GetMethod("ChangeDirectory", new[] { typeof(object), typeof(string) })
                        .Invoke(folderView, new object[] { null, Path.GetDirectoryName(Answer) });
                    Field<ComboBox>(dialog, "fileNameComboBox").Text = Answer;
                    Button open = Field<Button>(dialog, "openSaveButton");
                    form.BeginInvoke((MethodInvoker)open.PerformClick); // after this tick, which can answer its messages
                }
            }
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)typeof(FileDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void Pump(int milliseconds)
        {
            Stopwatch clock = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            } while (clock.ElapsedMilliseconds < milliseconds);
        }

        public void Dispose()
        {
            if (!Editor.IsDisposed) Editor.Close();
            Directory.Delete(Folder, true);
        }
    }
}
