/*
 * Cuts one audio file into timed fragments and builds a shuffled sound puzzle from them, with
 * playback through the BASS library. initSong loads a song as a single fragment in bucati. In
 * split mode the user cuts, deletes and merges fragments, and each edit clears randomBackup.
 * refreshListView redraws the list and reselects row currSel; the selection handler then sets
 * fragmentActiv, seeks to it and enables buttons through toggleModeControls. Entering shuffle mode
 * records the cut order in solutie, shuffles and swaps keep randomBackup equal to bucati, and
 * saving writes both orders with the audio path to a binary file that loading reads back.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Un4seen.Bass;

#endregion

namespace SoundPuzzle
{
    public partial class Puzzle_editor : Form
    {
        /// <summary>
        /// BASS handle of the loaded song; static, so every editor instance shares one stream
        /// value.
        /// </summary>
        public static int currentStream;
        private long totalLengthBytes;

        #region Private fields

        /// <summary>
        /// Song paths; after the constructor this is the caller's list object itself, with the
        /// opened file moved to the front.
        /// </summary>
        private readonly List<string> playList = new List<string>();
        /// <summary>
        /// Maps full file path (key, the combo's ValueMember) to file name without extension
        /// (value, the displayed text).
        /// </summary>
        private readonly Dictionary<string, string> pieseDisponibile = new Dictionary<string, string>();
        /// <summary>
        /// UI-thread timer that moves hScrollBar1 along the active fragment while it plays.
        /// </summary>
        private readonly Timer timePlay = new Timer();
        /// <summary>
        /// Fragments in the order shown in listView1; row index equals list index, which every
        /// button handler relies on.
        /// </summary>
        public List<fragmentPiesa> bucati = new List<fragmentPiesa>();
        /// <summary>
        /// Fragments in their cut, unshuffled order, captured when shuffle mode is entered; it is
        /// the puzzle's solution.
        /// </summary>
        public List<fragmentPiesa> solutie = new List<fragmentPiesa>();
        /// <summary>
        /// Last shuffled order; empty means no shuffle since the last split-mode edit, and saving
        /// refuses in that case.
        /// </summary>
        private List<fragmentPiesa> randomBackup = new List<fragmentPiesa>();
        /// <summary>
        /// Set only by the list selection handler; playback, the timer and the scroll bar all
        /// measure against its Start and End.
        /// </summary>
        private fragmentPiesa fragmentActiv; // Played fragment
        /// <summary>
        /// Row to reselect after refreshListView rebuilds the list; handlers adjust it so the moved
        /// or new fragment stays selected.
        /// </summary>
        private int currSel;
        private bool randomizeMode = false;
        #endregion

        #region Constructors

        /// <summary>
        /// Inits the editor with a list of available songs , and the one to be opened.
        /// </summary>
        /// <param name="songsList">The list of song paths.</param>
        /// <param name="filePath">The path of the song to be opened.</param>
        public Puzzle_editor(List<string> songsList, string filePath)
        {
            // Reference assignment, so the Remove and Insert below change the caller's list too.
            playList = songsList;

            if (playList.Contains(filePath))
            {
                playList.Remove(filePath);
            }
            // Putting the opened file first makes fillDictPiese add it before the other songs.
            playList.Insert(0, filePath);

            // BASS must be initialised on the default device at 44100 Hz before any stream is
            // created in initSong.
            Bass.BASS_Init(-1, 44100, BASSInit.BASS_DEVICE_DEFAULT, IntPtr.Zero);
            timePlay.Tick += timePlay_Tick;

            InitializeComponent();
            fillDictPiese();
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Replaces the loaded song with fileName and resets the puzzle to one fragment numbered 1
        /// that covers the whole track, e.g. 0 to 183.4 seconds. It clears solutie and
        /// randomBackup, so callers that restore saved data must assign it after this call.
        /// </summary>
        private void initSong(string fileName)
        {
            // The previous stream is freed before its handle is overwritten.
            Bass.BASS_StreamFree(currentStream);
            currentStream = Bass.BASS_StreamCreateFile(fileName, 0, 0, BASSFlag.BASS_SAMPLE_FLOAT | BASSFlag.BASS_STREAM_PRESCAN);
            totalLengthBytes = Bass.BASS_ChannelGetLength(currentStream); // length in bytes
            bucati.Clear();
            fragmentPiesa totalFragment = new fragmentPiesa();
            totalFragment.Number = 1;
            totalFragment.Position.Start = 0;
            // Fragment bounds are kept in seconds; the byte length is converted once here.
            totalFragment.Position.End = Bass.BASS_ChannelBytes2Seconds(currentStream, totalLengthBytes);
            bucati.Add(totalFragment);

            randomBackup.Clear();
            solutie.Clear();
            currSel = 0;
            refreshListView();
        }

        /// <summary>
        /// Turns the play position into a 0 to 100 percentage of the active fragment. Example:
        /// start 200,000 bytes, end 1,200,000, position 450,000 gives 250,000*100/1,000,000 = 25.
        /// Once playback passes the fragment's end the value exceeds 100, so playback and the timer
        /// stop; only the fragment is ever heard.
        /// </summary>
        void timePlay_Tick(object sender, EventArgs e)
        {
            long currPos = Bass.BASS_ChannelGetPosition(currentStream);
            long start = Bass.BASS_ChannelSeconds2Bytes(currentStream, fragmentActiv.Position.Start);
            long end = Bass.BASS_ChannelSeconds2Bytes(currentStream, fragmentActiv.Position.End);

            int value = (Convert.ToInt32((currPos - start)*100/(end - start)));
            if (value > 100 || value < 0)
            {
                Bass.BASS_ChannelStop(currentStream);
                timePlay.Stop();
            }
            else
                hScrollBar1.Value = value;
        }

        /// <summary>
        /// Binding the dictionary shows file names while SelectedValue yields the full path.
        /// </summary>
        private void Puzzle_editorLoad(object sender, EventArgs e)
        {
            //audioFile
            comboBox2.BeginUpdate();
            comboBox2.DataSource = new BindingSource(pieseDisponibile, null);
            comboBox2.DisplayMember = "Value";
            comboBox2.ValueMember = "Key";
            comboBox2.EndUpdate();
            comboBox2.Refresh();

            initSong(comboBox2.SelectedValue.ToString());

            // Selecting row 0 fires the selection handler, which sets fragmentActiv before any
            // playback can use it.
            listView1.Items[0].Selected = true;
            // Checking radioButton1 runs its handler, which sets split mode and the button states.
            radioButton1.Checked = true;
        }

        /// <summary>
        /// Enables split tools (button2 to button5) or shuffle tools (button6 to button8) by mode,
        /// then narrows them. With fewer than 2 rows, buttons 3 to 7 are off. Otherwise row 0
        /// disables button4 and button6, since they act on the previous row, and the last row
        /// disables button5 and button7, which act on the next one. Reads SelectedItems[0], so with
        /// 2 or more rows a row must be selected.
        /// </summary>
        private void toggleModeControls()
        {
            randomizareToolStripMenuItem.Checked = randomizeMode;
            impartireFisierToolStripMenuItem.Checked = !randomizeMode;

            //toggle tools
            button2.Enabled =
                button3.Enabled =
                button4.Enabled =
                button5.Enabled = !randomizeMode;

            button6.Enabled =
                button7.Enabled =
                button8.Enabled = randomizeMode;

            if (listView1.Items.Count < 2)
            {
                button3.Enabled =
                    button4.Enabled =
                    button5.Enabled =
                    button6.Enabled =
                    button7.Enabled = false;
            }
            else
            {
                if (randomizeMode)
                {
                    button3.Enabled = false;
                    if (listView1.SelectedItems[0].Index == listView1.Items.Count - 1) button7.Enabled = false;
                    if (listView1.SelectedItems[0].Index == 0) button6.Enabled = false;
                }
                else
                {
                    button3.Enabled = true;
                    if (listView1.SelectedItems[0].Index == listView1.Items.Count - 1) button5.Enabled = false;
                    if (listView1.SelectedItems[0].Index == 0) button4.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Only the first path with a given base name is kept: with a/song.mp3 then b/song.wav,
        /// only a/song.mp3 is added, so the combo never shows two identical names.
        /// </summary>
        private void fillDictPiese()
        {
            string fileName;

            foreach (string fisier in playList)
            {
                fileName = Path.GetFileNameWithoutExtension(fisier);

                if (!pieseDisponibile.ContainsValue(fileName))
                {
                    pieseDisponibile.Add(fisier, fileName);
                }
            }
        }


        /// <summary>
        /// Switching songs stops playback and restarts the puzzle from one whole-song fragment.
        /// </summary>
        private void ComboBox2SelectedIndexChanged(object sender, EventArgs e)
        {
            //test existenta
            if (!File.Exists(comboBox2.SelectedValue.ToString())) return; // Secutitate

            Bass.BASS_ChannelStop(currentStream);
            timePlay.Stop();
            currSel = 0;

            initSong(comboBox2.SelectedValue.ToString());
        }

        /// <summary>
        /// Rebuilds the rows from bucati, showing seconds with three decimals (" 12.346").
        /// Selecting row currSel fires the selection handler, so currSel must be a valid index for
        /// the new row count.
        /// </summary>
        private void refreshListView()
        {
            listView1.Items.Clear();
            ListViewItem item;
            foreach (fragmentPiesa f in bucati)
            {
                item = new ListViewItem(f.Number.ToString());
                item.SubItems.Add(string.Format("{0: 0.000}", f.Position.Start));
                item.SubItems.Add(string.Format("{0: 0.000}", f.Position.End));
                listView1.Items.Add(item);
            }

            listView1.Items[currSel].Selected = true;
        }

        /// <summary>
        /// Shows solutie instead of bucati and always selects row 0; used when returning from
        /// shuffle mode.
        /// </summary>
        private void reOrderListView()
        {
            listView1.Items.Clear();
            ListViewItem item;
            foreach (fragmentPiesa f in solutie)
            {
                item = new ListViewItem(f.Number.ToString());
                item.SubItems.Add(string.Format("{0: 0.000}", f.Position.Start));
                item.SubItems.Add(string.Format("{0: 0.000}", f.Position.End));
                listView1.Items.Add(item);
            }

            listView1.Items[0].Selected = true;
        }

        private void Button1Click(object sender, EventArgs e)
        {
            togglePlay();
        }

        /// <summary>
        /// Space and button1 share this: stop if playing, otherwise play from the active fragment's
        /// start.
        /// </summary>
        private void togglePlay()
        {
            if (Bass.BASS_ChannelIsActive(currentStream) == BASSActive.BASS_ACTIVE_PLAYING)
            {
                Bass.BASS_ChannelStop(currentStream);
                timePlay.Stop();
            }
            else
            {
                soundPlay();
            }
        }

        private void soundPlay()
        {
            // The channel is started first and then moved to the fragment start, so playback
            // always begins at the fragment's Start, not where it last stopped.
            Bass.BASS_ChannelPlay(currentStream, true);
            Bass.BASS_ChannelSetPosition(currentStream,
                                         Bass.BASS_ChannelSeconds2Bytes(currentStream, fragmentActiv.Position.Start));
            timePlay.Start();
        }

        private void Button2Click(object sender, EventArgs e)
        {
            insertNewFragment();
        }

        /// <summary>
        /// Splits the selected fragment at the current play position, so it works only in split
        /// mode while audio is playing. Example: fragment 2 spans 10.0 to 30.0 and playback is at
        /// 18.5; it becomes 10.0 to 18.5, a new fragment 3 covers 18.5 to 30.0, and every later
        /// fragment's Number rises by one.
        /// </summary>
        private void insertNewFragment()
        {
            if (randomizeMode) return;
            if (Bass.BASS_ChannelIsActive(currentStream) != BASSActive.BASS_ACTIVE_PLAYING) return;

            int currIndex = listView1.SelectedItems[0].Index;

            // get the current pos
            long currPos = Bass.BASS_ChannelGetPosition(currentStream);
            double splitPoint = Bass.BASS_ChannelBytes2Seconds(currentStream, currPos);

            fragmentPiesa f1 = bucati[currIndex];
            fragmentPiesa f2 = new fragmentPiesa();
            f2.Position.End = f1.Position.End;
            f2.Position.Start = splitPoint;

            f1.Position.End = splitPoint;
            f2.Number = f1.Number + 1;
            // Fragments are edited through a local variable and then written back into the list at
            // the same index.
            bucati[currIndex] = f1;

            if (currIndex == listView1.Items.Count - 1)
            {
                bucati.Add(f2);
            }
            else
            {
                bucati.Insert(currIndex + 1, f2);
                for (int i = currIndex + 2; i < bucati.Count; i++)
                {
                    fragmentPiesa later = bucati[i];
                    later.Number++;
                    bucati[i] = later;
                }
            }

            // Moves the selection to the new second half.
            currSel++;
            // Any edit makes the old shuffle stale, so the next shuffle mode entry captures a new
            // solution.
            randomBackup.Clear();
            refreshListView();
        }

        /// <summary>
        /// Inverse of the timer mapping: percentage back to a byte position. Example: start
        /// 200,000, end 1,200,000, value 40 gives (1,000,000/100)*40 + 200,000 = 600,000. The
        /// division is done first, so up to 99 bytes per step are truncated.
        /// </summary>
        private void HScrollBar1Scroll(object sender, ScrollEventArgs e)
        {
            long start = Bass.BASS_ChannelSeconds2Bytes(currentStream, fragmentActiv.Position.Start);
            long end = Bass.BASS_ChannelSeconds2Bytes(currentStream, fragmentActiv.Position.End);
            long pos = (((end - start)/100)*hScrollBar1.Value);
            pos = pos + start;

            Bass.BASS_ChannelSetPosition(currentStream, pos);
        }

        private void ListView1ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                int index = listView1.SelectedItems[0].Index;
                // The row index addresses bucati directly, since rows are built from it in the
                // same order.
                fragmentActiv = bucati[index];
                currSel = index;

                Bass.BASS_ChannelSetPosition(currentStream,
                    Bass.BASS_ChannelSeconds2Bytes(currentStream, fragmentActiv.Position.Start));

                // With auto play ticked, selecting a row plays it immediately.
                if (checkBox1.Checked)
                {
                    soundPlay();
                }

                toggleModeControls();
            }
        }

        private void Button3Click(object sender, EventArgs e)
        {
            deleteFragment();
        }

        /// <summary>
        /// Removes the selected row; its time span is not merged into a neighbour. In shuffle mode
        /// or with one fragment left it does nothing. Deleting a row other than the first moves the
        /// selection up one.
        /// </summary>
        private void deleteFragment()
        {
            if (randomizeMode) return;
            if (bucati.Count < 2) return;
            int toBeRemoved = listView1.SelectedItems[0].Index;
            bucati.RemoveAt(toBeRemoved);
            if (toBeRemoved > 0)
            {
                currSel--;
            }
            randomBackup.Clear();
            refreshListView();
        }

        /// <summary>
        /// Merges the selected fragment into the previous one. Example: 1 spans 0 to 10 and 2 spans
        /// 10 to 25; selecting 2 leaves 1 spanning 0 to 25. toggleModeControls disables this button
        /// on row 0 and in shuffle mode.
        /// </summary>
        private void Button4Click(object sender, EventArgs e)
        {
            int index = listView1.SelectedItems[0].Index;

            fragmentPiesa f = bucati[index - 1];
            f.Position.End = bucati[index].Position.End;
            bucati[index - 1] = f;

            bucati.RemoveAt(index);
            currSel--;
            randomBackup.Clear();
            refreshListView();
        }

        /// <summary>
        /// Merges the selected fragment into the next one, which takes its Start and keeps its own
        /// Number. Example: 2 spans 10 to 25 and 3 spans 25 to 40; the result is fragment 3
        /// spanning 10 to 40 at row 2's index, so currSel is left unchanged.
        /// </summary>
        private void Button5Click(object sender, EventArgs e)
        {
            int index = listView1.SelectedItems[0].Index;

            fragmentPiesa f = bucati[index + 1];
            f.Position.Start = bucati[index].Position.Start;
            bucati[index + 1] = f;

            bucati.RemoveAt(index);

            randomBackup.Clear();
            refreshListView();
        }

        /// <summary>
        /// Returning to split mode from a shuffle puts bucati back in solution order, so further
        /// cuts apply to the unshuffled song.
        /// </summary>
        private void RadioButton1CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton1.Checked)
            {
                if (randomizeMode && solutie.Count > 0)
                {
                    reinitBucatiFromSolutie();
                    // Selecting row 0 here runs toggleModeControls while randomizeMode is still
                    // true; the call below sets the split buttons.
                    reOrderListView();
                    currSel = 0;
                }

                randomizeMode = false;
                toggleModeControls();
            }
        }

        private void reinitBucatiFromSolutie()
        {
            bucati.Clear();
            foreach (fragmentPiesa fragm in solutie)
            {
                bucati.Add(fragm);
            }
        }

        private void reinitSolutieFromBucati()
        {
            solutie.Clear();
            foreach (fragmentPiesa fragm in bucati)
            {
                solutie.Add(fragm);
            }
        }

        /// <summary>
        /// Shuffle mode needs at least 2 fragments, otherwise it falls back to split mode. Without
        /// a stored shuffle, the current cut order becomes the solution; with one, the last
        /// shuffled order is restored and solutie is kept.
        /// </summary>
        private void RadioButton2CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton2.Checked)
            {
                if (listView1.Items.Count < 2)
                {
                    MessageBox.Show(Strings.editor_2_pieces);
                    radioButton1.Checked = true;
                }
                else
                {
                    if (randomBackup.Count == 0)
                    {
                        reinitSolutieFromBucati();
                    }
                    else
                    {
                        bucati = new List<fragmentPiesa>(randomBackup);
                    }

                    refreshListView();

                    randomizeMode = true;
                    toggleModeControls();
                }
            }
        }

        /// <summary>
        /// After bucati.Shuffle() runs, a copy of the new order is stored as the shuffle that
        /// saving will write.
        /// </summary>
        private void Button8Click(object sender, EventArgs e)
        {
            bucati.Shuffle();
            randomBackup = new List<fragmentPiesa>(bucati);

            refreshListView();
        }

        /// <summary>
        /// Swaps the selected fragment with the one above and keeps it selected; disabled on row 0.
        /// </summary>
        private void Button6Click(object sender, EventArgs e)
        {
            int index = listView1.SelectedItems[0].Index;

            fragmentPiesa f1 = bucati[index - 1];
            fragmentPiesa f2 = bucati[index];

            bucati[index] = f1;
            bucati[index - 1] = f2;

            currSel--;
            randomBackup = new List<fragmentPiesa>(bucati);

            refreshListView();
        }

        /// <summary>
        /// Swaps the selected fragment with the one below and keeps it selected; disabled on the
        /// last row.
        /// </summary>
        private void Button7Click(object sender, EventArgs e)
        {
            int index = listView1.SelectedItems[0].Index;

            fragmentPiesa f1 = bucati[index + 1];
            fragmentPiesa f2 = bucati[index];

            bucati[index] = f1;
            bucati[index + 1] = f2;

            currSel++;
            randomBackup = new List<fragmentPiesa>(bucati);

            refreshListView();
        }

        /// <summary>
        /// Seeks by offset seconds relative to the current play position; the arrow keys pass -0.7
        /// and 0.5.
        /// </summary>
        private void derulare(double offset)
        {
            double current = Bass.BASS_ChannelBytes2Seconds(currentStream, Bass.BASS_ChannelGetPosition(currentStream));
            Bass.BASS_ChannelSetPosition(currentStream, Bass.BASS_ChannelSeconds2Bytes(currentStream, current + offset));
        }

        /// <summary>
        /// Delete runs deleteFragment and then still goes on to base processing. Space, Return and
        /// the arrows are handled here and return true, so focused controls do not also act on
        /// them; for example, arrows do not move the list selection.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Delete)
            {
                deleteFragment();
            }

            if (keyData == Keys.Left || keyData == Keys.Right || keyData == Keys.Space || keyData == Keys.Return)
            {
                switch (keyData)
                {
                    case Keys.Space:
                        togglePlay();
                        break;

                    case Keys.Return:
                        insertNewFragment();
                        break;

                    case Keys.Left:
                        derulare(-0.7);
                        break;

                    case Keys.Right:
                        derulare(0.5);
                        break;

                    case Keys.Up:
                        break;
                }
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void ImpartireFisierToolStripMenuItemClick(object sender, EventArgs e)
        {
            radioButton1.Checked = true;
        }

        private void RandomizareToolStripMenuItemClick(object sender, EventArgs e)
        {
            radioButton2.Checked = true;
        }

        private void RedareAutomataToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Flips auto play; setting checkBox1 fires its handler, which leaves the menu check
            // equal to the box.
            redareAutomataToolStripMenuItem.Checked = checkBox1.Checked = !checkBox1.Checked;
        }

        private void CheckBox1CheckedChanged(object sender, EventArgs e)
        {
            // Sets both to the inverse of the menu's previous check, which equals the box's new
            // state, so the two stay in step whichever one was clicked.
            redareAutomataToolStripMenuItem.Checked = checkBox1.Checked = !redareAutomataToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Adds a chosen audio file to pieseDisponibile by path if it is new, rebinds the combo and
        /// loads the file as a fresh single-fragment puzzle.
        /// </summary>
        private void IncarcaFisierToolStripMenuItemClick(object sender, EventArgs e)
        {
            OpenFileDialog openSoundDialog = new OpenFileDialog();
            openSoundDialog.Filter = Strings.supported_files + '|' + MainForm.supportedExtensions;
            openSoundDialog.InitialDirectory = Path.GetDirectoryName(comboBox2.SelectedValue.ToString());

            if (openSoundDialog.ShowDialog() != DialogResult.OK) return;

            if (!pieseDisponibile.ContainsKey(openSoundDialog.FileName))
            {
                pieseDisponibile.Add(openSoundDialog.FileName,
                                     Path.GetFileNameWithoutExtension(openSoundDialog.FileName));
            }

            comboBox2.DataSource = new BindingSource(pieseDisponibile, null);
            comboBox2.SelectedValue = openSoundDialog.FileName;

            initSong(openSoundDialog.FileName);
            refreshListView();
        }

        /// <summary>
        /// Reads a saved puzzle with PuzzleSettingsBinder controlling type resolution, and stops if
        /// its audio file is missing.
        /// </summary>
        private void IncarcaPuzzleSonorToolStripMenuItemClick(object sender, EventArgs e)
        {
            var openPuzzleDialog = new OpenFileDialog {Filter = Strings.save_puzzle_type + @"|*.sPuzzle"};
            if (openPuzzleDialog.ShowDialog() != DialogResult.OK)
                return;

            PuzzleSettings pSett;
            IFormatter deserializ = new BinaryFormatter();
            deserializ.Binder = new PuzzleSettingsBinder();
            using (Stream stream = new FileStream(openPuzzleDialog.FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                pSett = (PuzzleSettings) deserializ.Deserialize(stream);
            }

            if (!File.Exists(pSett.AudioFile))
            {
                MessageBox.Show(Strings.invalid_file);
                return;
            }

            if (!playList.Contains(pSett.AudioFile))
            {
                playList.Insert(0, pSett.AudioFile);
            }

            if (!pieseDisponibile.ContainsKey(pSett.AudioFile))
            {
                pieseDisponibile.Add(pSett.AudioFile, Path.GetFileNameWithoutExtension(pSett.AudioFile));
            }

            comboBox2.DataSource = new BindingSource(pieseDisponibile, null);
            comboBox2.SelectedValue = pSett.AudioFile;
            // initSong clears solutie and randomBackup, so the saved lists are assigned after it.
            initSong(pSett.AudioFile);
            // The file stores the shuffled order as fragmentePiesa, so bucati opens shuffled.
            bucati = pSett.fragmentePiesa;
            randomBackup = new List<fragmentPiesa>(bucati);
            solutie = pSett.fragmenteSolutie;
            currSel = 0;
            refreshListView();
            // With randomBackup non-empty, the shuffle mode handler keeps the loaded solutie.
            radioButton2.Checked = true;
        }


        private void Puzzle_editorFormClosing(object sender, FormClosingEventArgs e)
        {
            Bass.BASS_ChannelStop(currentStream);
            timePlay.Stop();
        }

        /// <summary>
        /// Saving needs at least 2 fragments and a shuffle since the last edit.
        /// </summary>
        private void SalveazaPuzzleSonorToolStripMenuItemClick(object sender, EventArgs e)
        {
            if (bucati.Count < 2)
            {
                MessageBox.Show(Strings.editor_2_pieces);
                return;
            }

            if (randomBackup.Count == 0)
            {
                MessageBox.Show(Strings.editor_shuffle);
                return;
            }

            var saveDialog = new SaveFileDialog { Filter = Strings.save_puzzle_type + @"|*.sPuzzle" };
            if (saveDialog.ShowDialog() != DialogResult.OK) return;
            var setari = new PuzzleSettings();

            // obiecte
            setari.AudioFile = comboBox2.SelectedValue.ToString();
            setari.ButtonsSpecs = null;
            // Number is 1-based, so the stored active fragment is a 0-based index.
            setari.fragmentActiv = fragmentActiv.Number - 1;
            // The shuffled order is stored as the puzzle pieces and the cut order as the solution.
            setari.fragmentePiesa = randomBackup;
            setari.fragmenteSolutie = solutie;
            setari.Pieces.Number = bucati.Count;
            setari.Pieces.Length = -2;

            // Scriere
            IFormatter serializ = new BinaryFormatter();
            Stream stream = new FileStream(saveDialog.FileName, FileMode.Create, FileAccess.Write, FileShare.None);
            serializ.Serialize(stream, setari);
            // Closing flushes the written data and releases the file.
            stream.Close(); // don't forget this!
        }

        private void IesireEditorToolStripMenuItemClick(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
