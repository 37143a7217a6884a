/*
 * Checks that a started editor, built over tracks of 2.0 and 3.0 seconds, lists both tracks and
 * holds a single row matching the test's one piece spanning the first track.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SoundPuzzle.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_lists_the_folder_tracks_and_one_piece_spanning_the_first()
        {
            using (EditorDriver driver = new EditorDriver(2.0, 3.0))
            {
                ComboBox tracks = driver.Get<ComboBox>("comboBox2");
                Assert.Equal(new[] { "track1", "track2" }, tracks.Items.Cast<object>().Select(item => tracks.GetItemText(item)));
                Assert.Equal(new[] { new[] { 1.0, 0.0, 2.0 } }, driver.Rows);
            }
        }
    }
}
