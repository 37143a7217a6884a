/*
 * Tests the victory dialog's stats text, the score request it sends when shown, and the command
 * each choice stores, along with button-spec serialization and button text modes. The constructor
 * starts a loopback listener and makes it the process-wide default web proxy, so the form's score
 * request lands there. A background thread records each request line, reads past the headers and
 * answers 200 with an empty body. Dispose stops the listener, which makes the blocked accept throw
 * SocketException and ends that thread. The helpers build game settings and read the form's
 * private controls by reflection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SoundPuzzle.Tests
{
    /// <summary>
    /// The dialog as the game uses it. Its score request goes through a proxy that is a listener on
    /// this machine, which answers 200 and keeps the request lines.
    /// </summary>
    public class VictoryFormTests : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system choose a free port, and the constructor reads the actual port
        /// from LocalEndpoint after Start.
        /// </summary>
        private readonly TcpListener scoreServer = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// The listener thread and the test thread share this list, so every access locks on the
        /// list itself.
        /// </summary>
        private readonly List<string> requests = new List<string>();

        public VictoryFormTests()
        {
            scoreServer.Start();
            // The default proxy is process-wide, so it applies to any WebRequest that uses the
            // default proxy afterwards, not only the form's.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)scoreServer.LocalEndpoint).Port);
            new Thread(() =>
            {
                try
                {
                    // Connections are handled one at a time until the listener is stopped.
                    while (true)
                    {
                        using (TcpClient client = scoreServer.AcceptTcpClient())
                        using (StreamReader reader = new StreamReader(client.GetStream()))
                        {
                            // A proxied request line carries the absolute URL, which the send test
                            // matches against.
                            lock (requests) requests.Add(reader.ReadLine());
                            while (reader.ReadLine() != "") { }
                            // Content-Length 0 with Connection close lets the client finish
                            // reading the response without waiting for more bytes.
                            byte[] answer = System.Text.Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                            client.GetStream().Write(answer, 0, answer.Length);
                        }
                    }
                }
                catch (SocketException) { } // stopped
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            // Stopping makes AcceptTcpClient throw, which ends the listener thread.
            scoreServer.Stop();
        }

        /// <summary>
        /// The length value picks the piece mode the stats show: -1 gives fixed fragments, -2
        /// random ones, and a positive value a per-fragment length with the count in parentheses.
        /// </summary>
        private static GameSettings Settings(int pieces, double length)
        {
            GameSettings settings = new GameSettings();
            settings.AudioFile = Path.Combine("music", "Song Title.mp3");
            settings.Pieces.Number = pieces;
            settings.Pieces.Length = length;
            return settings;
        }

        private static T Field<T>(VictoryForm form, string name)
        {
            // GetField returns null for an unknown name, so a misspelled field fails here with a
            // NullReferenceException.
            return (T)typeof(VictoryForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Theory]
        [InlineData(-1, "8 fixed fragments")]
        [InlineData(-2, "8 random fragments")]
        [InlineData(2.5, "(8) 2.5s fragments")]
        public void Stats_show_the_track_pieces_time_and_moves(double length, string pieces)
        {
            // Here TimeSpan(0, 1, 23) is 1 minute 23 seconds, which the stats must show as
            // 00:01:23, with 42 moves.
            using (VictoryForm form = new VictoryForm(Settings(8, length), new TimeSpan(0, 1, 23), 42))
            {
                string stats = Field<Label>(form, "labelStats").Text;
                // The newline checks that the stats span more than one line.
                foreach (string part in new[] { "Song Title", pieces, "00:01:23", "42", Environment.NewLine })
                {
                    Assert.Contains(part, stats);
                }
            }
        }

        [Fact]
        public void Showing_sends_the_piece_count_and_a_failed_send_stays_silent()
        {
            using (VictoryForm form = new VictoryForm(Settings(8, -1), TimeSpan.Zero, 0))
            {
                form.Show();
                // Pumping gives the send made on showing time to reach the listener before the
                // recorded requests are checked.
                EditorDriver.Pump(100);
            }
            lock (requests)
            {
                Assert.Single(requests);
                // The score value is the 8 pieces from the settings; pid=5 is fixed in the URL.
                Assert.Matches(@"^GET http://scores\.example/.*\?pid=5&score=8 HTTP", requests[0]);
            }

            // With the listener stopped, the second form's send cannot connect, and the form must
            // still stay visible.
            scoreServer.Stop();
            using (VictoryForm form = new VictoryForm(Settings(8, -1), TimeSpan.Zero, 0))
            {
                form.Show();
                EditorDriver.Pump(100);
                Assert.True(form.Visible);
            }
        }

        [Theory]
        [InlineData("buttonNewFromAllSyravex", "newFromAll")]
        [InlineData("buttonRandomSameDir", "newFromFolder")]
        [InlineData("buttonNewFromSpecific", "newFromSpecific")]
        [InlineData("buttonNewSpecific", "newCustomFromSame")]
        [InlineData("buttonReplay", "playPuzzle")]
        [InlineData("buttonClose", "")]
        [InlineData(null, "")] // Escape
        public void Each_choice_stores_its_command_and_closes(string button, string command)
        {
            // There is no using block here because every choice closes the form, and the test
            // asserts that it ends up disposed.
            VictoryForm form = new VictoryForm(Settings(8, -1), TimeSpan.Zero, 0);
            form.Show();
            if (button != null)
            {
                Field<Button>(form, button).PerformClick();
            }
            else
            {
                // Invoking the protected ProcessDialogKey acts like pressing Escape, which must
                // store the same empty command as Close.
                typeof(Form).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { Keys.Escape });
            }
            EditorDriver.Pump(20);
            Assert.Equal(command, form.command);
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void Button_specs_are_appended_and_survive_the_puzzle_file_round_trip()
        {
            List<Button> buttons = new List<Button>
            {
                new Button { Location = new Point(10, 20), TabIndex = 1, Text = "A" },
                new Button { Location = new Point(30, 40), TabIndex = 2, Text = "B" }
            };
            PuzzleSettings settings = new PuzzleSettings();
            settings.saveButtonsSpecs(buttons);
            // Specs are appended rather than replaced, so saving two buttons and then one leaves
            // three specs, the last a second copy of B.
            settings.saveButtonsSpecs(buttons.GetRange(1, 1));

            MemoryStream stream = new MemoryStream();
            // The BinaryFormatter round trip requires PuzzleSettings and its specs to be
            // serializable and keep Text, Location and TabIndex.
            new BinaryFormatter().Serialize(stream, settings);
            stream.Position = 0;
            List<buttonSpecs> specs = ((PuzzleSettings)new BinaryFormatter().Deserialize(stream)).ButtonsSpecs;

            Assert.Equal(new[] { "A", "B", "B" }, specs.ConvertAll(spec => spec.Text));
            Assert.Equal(new Point(30, 40), specs[2].Location);
            Assert.Equal(2, specs[2].TabIndex);
        }

        [Fact]
        public void Button_text_modes_name_their_texts()
        {
            Dictionary<int, string> modes = new ButtonText().Modes;
            // Modes 1, 2 and 3 map to the numbers, letters and file-name texts from Strings.
            Assert.Equal(new[] { 1, 2, 3 }, modes.Keys);
            Assert.Equal(new[] { Strings.numbers, Strings.letters, Strings.file_name }, modes.Values);
        }
    }
}
