/*
 * Checks how the news window lays out lessons from the database: eight to a page, four labels in
 * tableLayoutPanel1 and four in tableLayoutPanel3, newest first, with label10 showing the page
 * over the page count. Each test stores lessons through the shared base, drives the window through
 * InitNews, menu clicks and the label8 and label1 page arrows, then reads back the label texts.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace chatroom.Tests
{
    public class GridTests : Lessons
    {
        [Fact]
        public void Grid_shows_eight_lessons_a_page_newest_first()
        {
            Store(19);
            // Lesson 20 gets an empty category, which the list shows as 【无】, while 501 shows as
            // 【娱乐】 and 502 as 【自然】.
            Store("20", "", 20);
            news window = Window();

            window.InitNews("", 1);
            // Twenty lessons at eight a page make three pages: 20 to 13, 12 to 5, then 4 to 1.
            Assert.Equal("1/3", Page(window));
            Assert.Equal(new[] { "【无】title20  2026-01-20  人气：5次播放  未下载", "【娱乐】title19  2026-01-19  人气：5次播放  未下载",
                "【自然】title18  2026-01-18  人气：5次播放  未下载", "【娱乐】title17  2026-01-17  人气：5次播放  未下载" }, Texts(window, "tableLayoutPanel1"));
            Assert.Equal(new[] { "16", "15", "14", "13" }, Ids(window, "tableLayoutPanel3"));

            window.InitNews("", 3);
            Assert.Equal("3/3", Page(window));
            Assert.Equal(new[] { "4", "3", "2", "1" }, Ids(window, "tableLayoutPanel1"));
            // The last page holds only four lessons, so the second panel stays empty.
            Assert.Empty(Texts(window, "tableLayoutPanel3"));
        }

        [Fact]
        public void Category_lists_only_that_category_from_page_one()
        {
            Store(20);
            news window = Window();
            window.InitNews("", 2);

            // Choosing a category restarts at page one even though the window was on page two.
            Field<ToolStripMenuItem>(window, "自然ToolStripMenuItem").PerformClick();

            Assert.Equal("1/1", Page(window));
            // Of days 1 to 20 only multiples of three are 502: 3, 6, 9, 12, 15 and 18, so six fill
            // one page, four in the first panel and two in the second.
            Assert.Equal(6, Texts(window, "tableLayoutPanel1").Concat(Texts(window, "tableLayoutPanel3")).Count(t => t.StartsWith("【自然】")));
            Assert.Equal(2, Texts(window, "tableLayoutPanel3").Length);
        }

        [Fact]
        public void Next_and_previous_page_step_through_the_list()
        {
            Store(20);
            news window = Window();
            window.InitNews("", 1);

            Raise(Field<Label>(window, "label8"), "OnClick", EventArgs.Empty);
            Assert.Equal("2/3", Page(window));
            Assert.Equal(new[] { "12", "11", "10", "9" }, Ids(window, "tableLayoutPanel1"));

            Raise(Field<Label>(window, "label1"), "OnClick", EventArgs.Empty);
            Assert.Equal("1/3", Page(window));

            // The listener answers this picture with 404; paging must still fill the panel with
            // the same lessons.
            Sql("update jp_videointro set Pic=@pic", new SQLiteParameter("pic", Service + "missing.jpg"));
            Raise(Field<Label>(window, "label8"), "OnClick", EventArgs.Empty);
            Assert.Equal(new[] { "12", "11", "10", "9" }, Ids(window, "tableLayoutPanel1"));
        }

        [Fact]
        public void My_downloads_lists_only_the_lessons_in_the_download_folder()
        {
            Store(3);
            news window = Window();
            ToolStripMenuItem downloads = Field<ToolStripMenuItem>(window, "我的下载ToolStripMenuItem");

            downloads.PerformClick();
            Assert.Equal("1/1", Page(window));
            // With no .mp4 file in the download folder, the list is empty but still reports one
            // page.
            Assert.Empty(Texts(window, "tableLayoutPanel1"));

            Download("2");
            downloads.PerformClick();
            Assert.Equal(new[] { "【娱乐】title2  2026-01-02  人气：5次播放  已下载" }, Texts(window, "tableLayoutPanel1"));
        }

        [Fact]
        public void Refresh_keeps_filter_and_page_and_marks_new_downloads()
        {
            Store(20);
            news window = Window();
            Field<ToolStripMenuItem>(window, "娱乐ToolStripMenuItem").PerformClick();
            Raise(Field<Label>(window, "label8"), "OnClick", EventArgs.Empty);
            // Fourteen of the twenty lessons are 501, giving pages of eight and six.
            Assert.Equal("2/2", Page(window));

            Download("2");
            Field<ToolStripMenuItem>(window, "刷新ToolStripMenuItem").PerformClick();

            Assert.Equal("2/2", Page(window));
            string[] texts = Texts(window, "tableLayoutPanel1").Concat(Texts(window, "tableLayoutPanel3")).ToArray();
            Assert.All(texts, t => Assert.StartsWith("【娱乐】", t));
            Assert.Equal(new[] { "【娱乐】title2  2026-01-02  人气：5次播放  已下载" }, texts.Where(t => t.EndsWith("已下载")));

            // Files 2 to 10 make nine downloads, two pages; deleting 9 and 10 leaves seven, so a
            // refresh on page two falls back to the single page, with three lessons in the second
            // panel.
            for (int id = 3; id <= 10; id++)
            {
                Download(id.ToString());
            }
            Field<ToolStripMenuItem>(window, "我的下载ToolStripMenuItem").PerformClick();
            Raise(Field<Label>(window, "label8"), "OnClick", EventArgs.Empty);
            Assert.Equal("2/2", Page(window));
            File.Delete(Path.Combine(DownloadFolder, "9.mp4"));
            File.Delete(Path.Combine(DownloadFolder, "10.mp4"));
            Field<ToolStripMenuItem>(window, "刷新ToolStripMenuItem").PerformClick();
            Assert.Equal("1/1", Page(window));
            Assert.Equal(3, Texts(window, "tableLayoutPanel3").Length);
        }
    }
}
