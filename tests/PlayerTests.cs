/*
 * Runs the real MainPlayer window and its list box in-process. Wav writes silent 8 kHz, 16-bit
 * mono files of a given length to the temp folder, and Start builds and shows a player on them.
 * Mouse calls the list box's protected mouse handlers at x 10 and a chosen y. Label paints the
 * list, then reads a row's first child as a DuiLabel. The tests check row text and colours, hover
 * and selection styling, double-click playback through the shared MusicCore, and case-insensitive
 * search.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CoolList;
using DSkin.Controls;
using DSkin.DirectUI;
using NAudio.Wave;
using Xunit;

namespace LYPlayer.Tests
{
    public class PlayerTests
    {
        // Each test takes other names: a played file stays open.
        static string Wav(string name, int seconds)
        {
            string path = Path.Combine(Path.GetTempPath(), name + ".wav");
            using (WaveFileWriter writer = new WaveFileWriter(path, new WaveFormat(8000, 16, 1)))
                writer.Write(new byte[16000 * seconds], 0, 16000 * seconds);
            return path;
        }

        static DSkinListBox Start(params string[] files)
        {
            MainPlayer player = new MainPlayer(files);
            player.Show();
            // Single throws unless the window holds exactly one list box.
            return player.Controls.OfType<DSkinListBox>().Single();
        }

        static void Mouse(Control list, string method, int y)
        {
            // The handlers are protected, so they are looked up among the non-public instance
            // methods. Each call sends one left click at (10, y).
            list.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, y, 0) });
        }

        // Paints the list, then returns the label of the row.
        static DuiLabel Label(DSkinListBox list, int row)
        {
            // Drawing into a throwaway bitmap runs the list's painting, so the rows are laid out
            // and painted before the label is read.
            list.DrawToBitmap(new Bitmap(list.Width, list.Height), list.ClientRectangle);
            return (DuiLabel)list.Items[row].Controls[0];
        }

        [Fact]
        public void StartShowsOneRowPerSong()
        {
            DSkinListBox list = Start(Wav("one", 1), Wav("two", 1));
            Assert.Equal("one", Label(list, 0).Text);
            Assert.Equal("two", Label(list, 1).Text);
            Assert.Equal(Color.White, Label(list, 1).ForeColor);
            // With no paths, the player binds an empty list and shows no rows.
            Assert.Empty(Start().Items);
        }

        [Fact]
        public void HoverDarkensAndClickMovesTheBorder()
        {
            DSkinListBox list = Start(Wav("one", 1), Wav("two", 1));
            // The test expects y 5 to fall in the first row and y 35 in the second.
            Mouse(list, "OnMouseMove", 5);
            Assert.Equal(Color.FromArgb(50, 0, 0, 0), list.Items[0].BackColor);
            Mouse(list, "OnMouseMove", 35);
            Assert.Equal(Color.Transparent, list.Items[0].BackColor);
            Mouse(list, "OnMouseClick", 5);
            Assert.Equal(Color.FromArgb(200, 255, 255, 255), list.Items[0].Borders.AllColor);
            // Clicking the second row deselects the first, so the first row's border goes back to
            // transparent.
            Mouse(list, "OnMouseClick", 35);
            Assert.Equal(Color.Transparent, list.Items[0].Borders.AllColor);
            Assert.True(list.Items[1].IsSelected);
        }

        [Fact]
        public void DoubleClickPlaysTheRowsSong()
        {
            string first = Wav("short", 1), second = Wav("long", 2);
            DSkinListBox list = Start(first, second);
            // Double-clicking at y 35 plays the two-second file. Length comes from the WAV header
            // and is compared to three decimal places.
            Mouse(list, "OnMouseDoubleClick", 35);
            MusicCore core = MainPlayer.Instance.MusicCore;
            Assert.Equal(second, core.FileName);
            Assert.Equal(2.0, core.Length, 3);
            Thread.Sleep(300);
            // After 300 ms, a position between 0.1 and 1.0 seconds shows the song is being
            // consumed at about real-time pace, not read in one go.
            Assert.InRange(core.CurrentTime, 0.1, 1.0);
            Assert.Equal(Color.Lime, Label(list, 1).ForeColor);
            // The label's own first child is visible only for the playing song, and it is hidden
            // again once another row is played.
            Assert.True(Label(list, 1).Controls[0].Visible);
            Assert.Equal(Color.White, Label(list, 0).ForeColor);
            // Playing the first row replaces the second one in the same MusicCore.
            Mouse(list, "OnMouseDoubleClick", 5);
            Assert.Equal(first, core.FileName);
            Assert.False(Label(list, 1).Controls[0].Visible);
        }

        [Fact]
        public void SearchKeepsTheSongsWhoseNameHasTheText()
        {
            DSkinListBox list = Start(Wav("Alpha", 1), Wav("Beta", 1), Wav("alphabet", 1));
            // PerformClick runs the player's click handler, which shows a SearchForm owned by the
            // player, and OwnedForms finds that form.
            list.Parent.Controls.OfType<Button>().Single().PerformClick();
            SearchForm search = ((Form)list.Parent).OwnedForms.OfType<SearchForm>().Single();
            object sender = null;
            // Setting SearchText is expected to raise SearchTextChanged with the form as sender,
            // which the player casts back to read the text.
            search.SearchTextChanged += (s, e) => sender = s;
            search.SearchText = "ALP";
            Assert.Same(search, sender);
            // "ALP" keeps "Alpha" and "alphabet" but not "Beta", in playlist order.
            Assert.Equal(new[] { "Alpha", "alphabet" }, list.Items.Select(row => ((ListItem)row.RowData).MusicName));
            search.SearchText = "zzz";
            Assert.Empty(list.Items);
            search.SearchText = "";
            // An empty text is contained in every name, so all three rows come back.
            Assert.Equal(3, list.Items.Count);
        }
    }
}
