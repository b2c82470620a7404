/*
 * Checks the video window opened from a lesson picture. The news type keeps the current player in
 * a static field named player, which these tests read by reflection along with the media control's
 * URL. Clicks are raised on the picture boxes of tableLayoutPanel1 and on the player's download
 * button.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace chatroom.Tests
{
    public class PlayerTests : Lessons
    {
        static vedio Player()
        {
            return Field<vedio>(typeof(news), "player");
        }

        static string PlayerUrl(vedio player)
        {
            object media = Field<object>(player, "axWindowsMediaPlayer1");
            return (string)media.GetType().GetProperty("URL").GetValue(media);
        }

        static void ClickPicture(news window, int column)
        {
            // Column indexes the picture boxes of the first panel, which on page one hold the four
            // newest lessons.
            Raise(Field<TableLayoutPanel>(window, "tableLayoutPanel1").Controls.OfType<PictureBox>().ElementAt(column), "OnClick", EventArgs.Empty);
        }

        [Fact]
        public void A_click_on_a_picture_opens_one_player_for_that_lesson()
        {
            Store(16);
            news window = Window();
            window.InitNews("", 1);

            ClickPicture(window, 0);
            vedio first = Player();
            Assert.Equal("title16", first.Text);
            Assert.True(first.Visible);
            Assert.Matches(@"^http://.*/voa/16\.mp4$", PlayerUrl(first));

            ClickPicture(window, 1);
            // A second click disposes the open player before opening one for the new lesson.
            Assert.True(first.IsDisposed);
            Assert.Equal("title15", Player().Text);

            Download("14");
            window.InitNews("", 1);
            ClickPicture(window, 2);
            // A downloaded lesson plays from the local file and hides the download button.
            Assert.Equal("14.mp4", Path.GetFileName(PlayerUrl(Player())));
            Assert.True(File.Exists(PlayerUrl(Player())));
            Assert.False(Field<Button>(Player(), "button1").Visible);
        }

        [Fact]
        public void Download_saves_the_lesson_into_the_download_folder()
        {
            Store(16);
            byte[] video = Encoding.ASCII.GetBytes("video of lesson 16");
            // Only the lesson 16 video path gets a body; any other request gets 404.
            Answer = r => r.Url.AbsolutePath.EndsWith("/voa/16.mp4") ? Tuple.Create(200, video) : null;
            news window = Window();
            window.InitNews("", 1);
            ClickPicture(window, 0);

            Raise(Field<Button>(Player(), "button1"), "OnClick", EventArgs.Empty);

            Assert.Equal(video, File.ReadAllBytes(Path.Combine(DownloadFolder, "16.mp4")));
            Assert.Equal(DialogResult.OK, Player().DialogResult);
            window.InitNews("", 1);
            Assert.EndsWith("已下载", Texts(window, "tableLayoutPanel1")[0]);
        }
    }
}
