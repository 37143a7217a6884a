using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Xunit;

namespace SoundPuzzle.Tests
{
    public class EditorTests
    {
        /// <summary>
        /// Allowed error for positions read back while the track keeps playing between a key and
        /// the read.
        /// </summary>
        private const double Near = 0.05;

        /// <summary>
        /// Start and end of each row as shown.
        /// </summary>
        private static List<string> Spans(EditorDriver driver)
        {
            // Columns 1 and 2 are start and end; two decimals let spans compare as strings, so a
            // cut at 0.5 in a 2.0 track gives "0.50-2.00".
            return driver.Rows.Select(row => row[1].ToString("0.00") + "-" + row[2].ToString("0.00")).ToList();
        }

        /// <summary>
        /// Random mode, then Shuffle until the order differs from the track order.
        /// </summary>
        private static List<string> Shuffle(EditorDriver driver)
        {
            List<string> trackOrder = Spans(driver);
            driver.Click("radioButton2");
            // A shuffle can leave the track order by chance, so Shuffle is pressed up to 20 times;
            // the assert below fails the test if the order still matches.
            for (int i = 0; i < 20 && Spans(driver).SequenceEqual(trackOrder); i++)
            {
                driver.Click("button8");
            }
            Assert.NotEqual(trackOrder, Spans(driver));
            return Spans(driver);
        }

        [Fact]
        public void Play_follows_the_piece_seeks_and_steps()
        {
            using (EditorDriver driver = new EditorDriver(2.0))
            {
                driver.SplitAt(1.0);
                driver.Select(0);
                // Space plays the selected piece, here 0.0-1.0.
                driver.Key(Keys.Space);
                EditorDriver.Pump(300);
                Assert.True(driver.Playing);
                // A bar value of 50 reads back as 0.5 below, so 300 ms of play lands near 30; the
                // wide range allows for timer and startup delay.
                Assert.InRange(driver.Get<HScrollBar>("hScrollBar1").Value, 20, 60);

                double position = driver.Position;
                // Right jumps 0.5 ahead of the position read before the key.
                driver.Key(Keys.Right);
                Assert.InRange(driver.Position, position + 0.5 - Near, position + 0.5 + Near);
                driver.Key(Keys.Left);
                Assert.InRange(driver.Position, position - 0.2 - Near, position - 0.2 + Near);

                HScrollBar bar = driver.Get<HScrollBar>("hScrollBar1");
                bar.Value = 50;
                // Setting Value raises no Scroll event, so the protected OnScroll is invoked to
                // act as a user drag.
                typeof(ScrollBar).GetMethod("OnScroll", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(bar, new object[] { new ScrollEventArgs(ScrollEventType.ThumbPosition, 50) });
                Assert.InRange(driver.Position, 0.5 - Near, 0.5 + Near);

                // From 0.5, a second of pumping runs past the piece's end at 1.0.
                EditorDriver.Pump(1000);
                Assert.False(driver.Playing); // stopped at the piece's end, within a tick of the timer
                Assert.InRange(driver.Position, 1.0, 1.2);

                // Space toggles, so two presses start and stop again.
                driver.Key(Keys.Space);
                driver.Key(Keys.Space);
                Assert.False(driver.Playing);
            }
        }

        [Fact]
        public void Split_happens_only_while_playing_in_split_mode()
        {
            using (EditorDriver driver = new EditorDriver(2.0))
            {
                // Return splits only while playing in split mode; nothing plays yet, so the single
                // row stays.
                driver.Key(Keys.Return);
                Assert.Single(driver.Rows);

                driver.SplitAt(0.5);
                Assert.Equal(new[] { "0.00-0.50", "0.50-2.00" }, Spans(driver));
                // After a split the piece after the cut is selected.
                Assert.Equal(1, driver.Selected);

                driver.Click("radioButton2");
                driver.Key(Keys.Space);
                // In random mode the split button leaves the pieces as they are, even while
                // playing.
                driver.Click("button2");
                Assert.Equal(2, driver.Rows.Count);
            }
        }

        [Fact]
        public void Delete_and_joins_act_on_the_selected_piece()
        {
            using (EditorDriver driver = new EditorDriver(2.0))
            {
                driver.SplitAt(0.5, 1.0, 1.5);
                driver.Select(1);
                // With row 1 selected this joins 0.50-1.00 onto the piece before it.
                driver.Click("button4");
                Assert.Equal(new[] { "0.00-1.00", "1.00-1.50", "1.50-2.00" }, Spans(driver));
                driver.Select(1);
                // This joins the selected piece with the one after it: 1.00-1.50 and 1.50-2.00
                // become 1.00-2.00.
                driver.Click("button5");
                Assert.Equal(new[] { "0.00-1.00", "1.00-2.00" }, Spans(driver));
                driver.Select(0);
                // Delete drops the piece; its span is not handed to the neighbour.
                driver.Key(Keys.Delete);
                Assert.Equal(new[] { "1.00-2.00" }, Spans(driver));
            }
        }

        [Fact]
        public void Mode_switch_keeps_radio_buttons_and_menu_in_step()
        {
            using (EditorDriver driver = new EditorDriver(2.0))
            {
                // One piece cannot be shuffled: the message shows and split mode stays checked in
                // both the radio button and the menu.
                driver.Click("randomizareToolStripMenuItem");
                Assert.Equal(new[] { Strings.editor_2_pieces }, driver.Messages);
                Assert.True(driver.Get<RadioButton>("radioButton1").Checked);
                Assert.True(driver.Get<ToolStripMenuItem>("impartireFisierToolStripMenuItem").Checked);

                driver.SplitAt(1.0);
                // With two pieces the menu switch checks the matching radio button, enables
                // Shuffle and disables Split.
                driver.Click("randomizareToolStripMenuItem");
                Assert.True(driver.Get<RadioButton>("radioButton2").Checked);
                Assert.True(driver.Get<ToolStripMenuItem>("randomizareToolStripMenuItem").Checked);
                Assert.True(driver.Get<Button>("button8").Enabled);
                Assert.False(driver.Get<Button>("button2").Enabled);

                // Going back through the menu clears the random item and disables Shuffle again.
                driver.Click("impartireFisierToolStripMenuItem");
                Assert.True(driver.Get<RadioButton>("radioButton1").Checked);
                Assert.False(driver.Get<ToolStripMenuItem>("randomizareToolStripMenuItem").Checked);
                Assert.False(driver.Get<Button>("button8").Enabled);
            }
        }

        [Fact]
        public void Random_mode_shuffles_and_moves_pieces()
        {
            using (EditorDriver driver = new EditorDriver(2.0))
            {
                driver.SplitAt(0.5, 1.0, 1.5);
                List<string> trackOrder = Spans(driver);
                List<string> shuffled = Shuffle(driver);
                // A shuffle reorders the same spans; sorting both sides proves nothing was added
                // or lost.
                Assert.Equal(trackOrder.OrderBy(span => span), shuffled.OrderBy(span => span));

                driver.Select(1);
                // Move up swaps with the row above and the selection follows; move down undoes it.
                driver.Click("button6");
                Assert.Equal(new[] { shuffled[1], shuffled[0], shuffled[2], shuffled[3] }, Spans(driver));
                Assert.Equal(0, driver.Selected);
                driver.Click("button7");
                Assert.Equal(shuffled, Spans(driver));
                Assert.Equal(1, driver.Selected);
            }
        }

        [Fact]
        public void Autoplay_plays_the_selected_row()
        {
            using (EditorDriver driver = new EditorDriver(2.0))
            {
                driver.SplitAt(1.0);
                // The check box and the menu item mirror each other.
                driver.Click("checkBox1");
                Assert.True(driver.Get<ToolStripMenuItem>("redareAutomataToolStripMenuItem").Checked);
                // With autoplay on, selecting a row plays from its start.
                driver.Select(0);
                Assert.True(driver.Playing);
                Assert.InRange(driver.Position, 0, Near);

                driver.Click("redareAutomataToolStripMenuItem");
                Assert.False(driver.Get<CheckBox>("checkBox1").Checked);
                // Space stops what autoplay started; selecting another row must then not start
                // playback.
                driver.Key(Keys.Space);
                driver.Select(1);
                Assert.False(driver.Playing);
            }
        }

        [Fact]
        public void Changing_track_or_loading_one_starts_it_as_one_piece()
        {
            using (EditorDriver driver = new EditorDriver(2.0, 3.0))
            {
                ComboBox tracks = driver.Get<ComboBox>("comboBox2");
                // A new track replaces all pieces with one spanning it, 0.00-3.00 here.
                tracks.SelectedIndex = 1;
                EditorDriver.Pump(20);
                Assert.Equal(new[] { "0.00-3.00" }, Spans(driver));

                string extra = Path.Combine(driver.Folder, "more", "extra.wav");
                Directory.CreateDirectory(Path.GetDirectoryName(extra));
                EditorDriver.MakeTrack(extra, 1.5);
                // The load dialog is answered with a track from another folder.
                driver.Answer = extra;
                driver.Click("incarcaFisierToolStripMenuItem");
                // The list shows the file name without its extension.
                Assert.Equal("extra", tracks.Text);
                Assert.Equal(new[] { "0.00-1.50" }, Spans(driver));
            }
        }

        /// <summary>
        /// Shuffles, goes back to split mode and saves.
        /// </summary>
        private static PuzzleSettings SaveShuffled(EditorDriver driver, string file, out List<string> shuffled)
        {
            shuffled = Shuffle(driver);
            // Saving is done from split mode; the file still holds the shuffled order.
            driver.Click("radioButton1");
            driver.Answer = file;
            driver.Click("salveazaPuzzleSonorToolStripMenuItem");
            using (Stream stream = File.OpenRead(file))
            {
                return (PuzzleSettings)new BinaryFormatter().Deserialize(stream);
            }
        }

        /// <summary>
        /// Same format as the row spans, so saved pieces compare with what was shown.
        /// </summary>
        private static List<string> Spans(List<fragmentPiesa> pieces)
        {
            return pieces.Select(piece => piece.Position.Start.ToString("0.00") + "-" + piece.Position.End.ToString("0.00")).ToList();
        }

        [Fact]
        public void Save_refuses_until_shuffled_then_writes_both_orders()
        {
            using (EditorDriver driver = new EditorDriver(2.0))
            {
                // One piece is refused with editor_2_pieces, two unshuffled ones with
                // editor_shuffle.
                driver.Click("salveazaPuzzleSonorToolStripMenuItem");
                driver.SplitAt(1.0);
                driver.Click("salveazaPuzzleSonorToolStripMenuItem");
                Assert.Equal(new[] { Strings.editor_2_pieces, Strings.editor_shuffle }, driver.Messages);

                List<string> shuffled;
                PuzzleSettings saved = SaveShuffled(driver, Path.Combine(driver.Folder, "p.sPuzzle"), out shuffled);
                Assert.EndsWith("track1.wav", saved.AudioFile);
                // fragmentePiesa holds the shuffled order and fragmenteSolutie the track order.
                Assert.Equal(shuffled, Spans(saved.fragmentePiesa));
                Assert.Equal(new[] { "0.00-1.00", "1.00-2.00" }, Spans(saved.fragmenteSolutie));
                Assert.Equal(2, saved.Pieces.Number);
                // Length -2 is the value the victory stats show as random fragments.
                Assert.Equal(-2, saved.Pieces.Length);
            }
        }

        [Fact]
        public void Load_puzzle_restores_it_or_refuses_a_missing_track()
        {
            using (EditorDriver driver = new EditorDriver(2.0, 3.0))
            {
                string file = Path.Combine(driver.Folder, "p.sPuzzle");
                List<string> shuffled;
                driver.SplitAt(1.0);
                SaveShuffled(driver, file, out shuffled);
                driver.Click("iesireEditorToolStripMenuItem");

                // Exit disposed the editor, so loading runs on a fresh one.
                driver.Start();
                // Another track is selected first, so loading must switch back to track1.
                driver.Get<ComboBox>("comboBox2").SelectedIndex = 1;
                driver.Answer = file;
                driver.Click("incarcaPuzzleSonorToolStripMenuItem");
                Assert.Equal(shuffled, Spans(driver));
                // A loaded puzzle opens in random mode with its saved order.
                Assert.True(driver.Get<RadioButton>("radioButton2").Checked);
                driver.Click("radioButton1");
                Assert.Equal(new[] { "0.00-1.00", "1.00-2.00" }, Spans(driver));

                File.Move(Path.Combine(driver.Folder, "track1.wav"), Path.Combine(driver.Folder, "moved.wav"));
                // With its track moved away the puzzle is refused and the current pieces stay.
                driver.Click("incarcaPuzzleSonorToolStripMenuItem");
                Assert.Equal(new[] { Strings.invalid_file }, driver.Messages);
                Assert.Equal(new[] { "0.00-1.00", "1.00-2.00" }, Spans(driver));

                // a file that holds another object is refused before that object is built
                using (FileStream other = File.Create(file))
                {
                    new BinaryFormatter().Serialize(other, new List<string> { "track2.wav" });
                }
                // The exception leaves the click handler and reaches the test.
                Assert.Throws<SerializationException>(() => driver.Click("incarcaPuzzleSonorToolStripMenuItem"));
                Assert.Equal(new[] { "0.00-1.00", "1.00-2.00" }, Spans(driver));
            }
        }

        [Fact]
        public void Exit_closes_the_editor_and_stops_playback()
        {
            using (EditorDriver driver = new EditorDriver(2.0))
            {
                driver.Key(Keys.Space);
                driver.Click("iesireEditorToolStripMenuItem");
                // Exit while playing disposes the form and stops playback.
                Assert.True(driver.Editor.IsDisposed);
                Assert.False(driver.Playing);
            }
        }

        [Fact]
        public void Split_mode_after_a_shuffle_lists_and_plays_the_track_order()
        {
            using (EditorDriver driver = new EditorDriver(2.0))
            {
                driver.SplitAt(0.5, 1.0, 1.5);
                List<string> trackOrder = Spans(driver);
                Shuffle(driver);
                driver.Click("radioButton1");
                Assert.Equal(trackOrder, Spans(driver));
                for (int row = 0; row < 4; row++)
                {
                    // Selecting a row in split mode seeks to that row's start.
                    driver.Select(row);
                    Assert.InRange(driver.Position, driver.Rows[row][1] - Near, driver.Rows[row][1] + Near);
                }

                driver.Select(1);
                // Joins from row 1: next gives 0.50-1.50, next again 0.50-2.00, previous then
                // 0.00-2.00.
                driver.Click("button5");
                driver.Click("button5");
                driver.Click("button4");
                driver.Click("radioButton2"); // one piece: refused, split mode stays on that piece
                Assert.Equal(new[] { "0.00-2.00" }, Spans(driver));
            }
        }

        [Fact]
        public void Back_and_forth_keeps_the_shuffle_and_split_mode_edits_keep_the_other_pieces()
        {
            using (EditorDriver driver = new EditorDriver(2.0))
            {
                driver.SplitAt(0.5, 1.0);
                List<string> shuffled = Shuffle(driver);
                driver.Click("radioButton1");
                // Switching back and forth keeps the shuffle instead of making a new one.
                driver.Click("radioButton2");
                Assert.Equal(shuffled, Spans(driver));

                driver.Click("radioButton1");
                driver.Select(0);
                // Deleting in split mode removes only that piece; the others keep their spans.
                driver.Key(Keys.Delete);
                Assert.Equal(new[] { "0.50-1.00", "1.00-2.00" }, Spans(driver));
            }
        }

        [Fact]
        public void Random_mode_after_a_split_brings_the_new_piece()
        {
            using (EditorDriver driver = new EditorDriver(2.0))
            {
                driver.SplitAt(1.0);
                Shuffle(driver);
                driver.Click("radioButton1");
                driver.Select(1);
                driver.SplitAt(1.5);
                driver.Click("radioButton2");
                // The expected list is in track order, so the earlier shuffle is not kept once the
                // pieces change.
                Assert.Equal(new[] { "0.00-1.00", "1.00-1.50", "1.50-2.00" }, Spans(driver));
            }
        }

        [Fact]
        public void A_new_track_in_random_mode_leaves_none_of_the_old_pieces()
        {
            using (EditorDriver driver = new EditorDriver(2.0, 3.0))
            {
                driver.SplitAt(1.0);
                driver.Click("radioButton2");
                // Changing track while in random mode must leave none of the old pieces for split
                // mode.
                driver.Get<ComboBox>("comboBox2").SelectedIndex = 1;
                EditorDriver.Pump(20);
                driver.Click("radioButton1");
                Assert.Equal(new[] { "0.00-3.00" }, Spans(driver));
            }
        }
    }
}
