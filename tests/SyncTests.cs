/*
 * Checks how the news window fills the database from the lesson service. ServeTheCatalogue makes
 * the listener answer list, exam-text and picture requests, CreateComponent stores a list from a
 * given URL, and InsertNewsDetailToDb fetches exam text for each stored lesson. Requests are told
 * apart by the last segment of their path.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace chatroom.Tests
{
    public class SyncTests : Lessons
    {
        /// <summary>
        /// The service's answers: a list of 268 lessons whose pictures name the request's own
        /// domain under .com, exam text for each, and pictures only on the .cn host.
        /// </summary>
        void ServeTheCatalogue()
        {
            Answer = r =>
            {
                string name = r.Url.AbsolutePath.Split('/').Last();
                if (name == "titleApi.jsp")
                    return Ok(List(268, i => "http://" + r.Url.Host.Replace(".cn", ".com") + "/pic/" + i + ".jpg"));
                if (name == "textExamApi.jsp")
                    return Ok("{\"total\": 1, \"data\": [\"文\"]}");
                return name.EndsWith(".jpg") && r.Url.Host.EndsWith(".cn") ? Tuple.Create(200, Png) : null;
            };
        }

        [Fact]
        public void Start_fills_the_first_page_from_the_service()
        {
            ServeTheCatalogue();
            news window = Window();

            // 268 lessons at eight a page make 34 pages, the last holding four.
            Assert.Equal("1/34", Page(window));
            Assert.Equal(4, Texts(window, "tableLayoutPanel1").Length);
            Assert.Equal(4, Texts(window, "tableLayoutPanel3").Length);
            // Index 0 is newest and even, so its category 501 shows as 娱乐, with read count 0.
            Assert.StartsWith("【娱乐】第0课  2026-06-01  人气：0次播放", Texts(window, "tableLayoutPanel1")[0]);
        }

        [Fact]
        public void Sync_stores_new_lessons_once_with_pictures_on_the_cn_host()
        {
            ServeTheCatalogue();
            Uri list = null;
            Func<System.Net.HttpListenerRequest, Tuple<int, byte[]>> serve = Answer;
            // Wraps the answer to record the list URL that Load requests when the window is shown.
            Answer = r => { if (r.Url.AbsolutePath.EndsWith("titleApi.jsp")) list = r.Url; return serve(r); };
            news window = Window();

            // Storing the same list a second time must add no duplicate rows, so the count stays
            // 268.
            window.CreateComponent(list.ToString());

            Assert.Equal(268, Column("select VoaId from jp_videointro").Length);
            Assert.All(Column("select Pic from jp_videointro"), pic => Assert.StartsWith("http://" + list.Host + "/pic/", pic));
        }

        [Fact]
        public void Sync_stores_a_short_list_whole_and_nothing_from_a_broken_body()
        {
            // Not shown, so Load makes no requests of its own.
            news window = new news();
            Answer = r => Ok(List(100, i => "p" + i));
            window.CreateComponent(Service + "titleApi.jsp");
            Assert.Equal(100, Column("select VoaId from jp_videointro").Length);

            Sql("delete from jp_videointro");
            // A body that is not JSON leaves the table empty, and the call returns without
            // throwing.
            Answer = r => Ok("<html>busy</html>");
            window.CreateComponent(Service + "titleApi.jsp");
            Assert.Empty(Column("select VoaId from jp_videointro"));
        }

        [Fact]
        public void Exam_text_is_stored_and_lessons_without_it_are_deleted()
        {
            Store("1", "501", 1);
            Store("2", "501", 2);
            Store("3", "501", 3);
            // Lesson 1 gets exam text, lesson 2 a body with no data, and lesson 3 a 404; only
            // lesson 1 keeps its row and gains a detail row.
            Answer = r =>
                r.QueryString["voaid"] == "1" ? Ok("{\"total\": 2, \"data\": [\"a\", \"b\"]}")
                : r.QueryString["voaid"] == "2" ? Ok("{\"result\": 0}")
                : null;

            new news().InsertNewsDetailToDb();

            Assert.Equal(new[] { "1" }, Column("select VoaId from videosdetail"));
            Assert.Contains("\"total\": 2", Column("select detail from videosdetail")[0]);
            Assert.Equal(new[] { "1" }, Column("select VoaId from jp_videointro"));
        }
    }
}
