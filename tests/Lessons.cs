/*
 * Provides what every window test inherits: a local HTTP listener standing in for the lesson
 * service, empty lesson tables and an emptied mp4 folder, all undone again by Dispose. The
 * listener becomes the process-wide default web proxy, so the program's requests for any host land
 * in Serve, which replies through the Answer delegate a test may replace. Helpers seed the
 * database, fake downloads, open the news window, and reach its private fields and protected event
 * methods by reflection. Tests run one at a time because they share the database, the download
 * folder and the default proxy.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace chatroom.Tests
{
    /// <summary>
    /// What every test shares: a listener standing for the lesson service, reached as the
    /// program's proxy, empty lesson tables and an emptied download folder.
    /// </summary>
    public abstract class Lessons : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        /// <summary>The answer to a request: status and body. Unset, every request gets 404.</summary>
        protected Func<HttpListenerRequest, Tuple<int, byte[]>> Answer = r => null;
        protected readonly string Service;
        /// <summary>
        /// A lesson counts as downloaded when a file named by its id with .mp4 exists here, as
        /// Download fakes.
        /// </summary>
        protected static readonly string DownloadFolder = Path.Combine(Application.StartupPath, "mp4");
        protected static readonly byte[] Png = PngBytes();
        /// <summary>
        /// A real PNG on disk, so stored lessons' pictures load without the network.
        /// </summary>
        protected readonly string Picture = Path.Combine(Path.GetTempPath(), "lesson-picture.png");

        protected Lessons()
        {
            // Binding port 0 makes the system pick a free port, which is read and released for the
            // HttpListener to take.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Service = "http://127.0.0.1:" + port + "/";
            // The wildcard host lets requests sent through the proxy for any host name match this
            // listener.
            listener.Prefixes.Add("http://*:" + port + "/");
            listener.Start();
            // Requests are served on a background thread, so the test thread can drive the window
            // meanwhile and the thread never keeps the process alive.
            new Thread(Serve) { IsBackground = true }.Start();
            WebRequest.DefaultWebProxy = new WebProxy(Service);
            File.WriteAllBytes(Picture, Png);
            // The first use of sqlitehelper runs its static constructor, so the tables exist
            // before these deletes.
            Sql("delete from jp_videointro");
            Sql("delete from videosdetail");
            ClearDownloads();
        }

        public void Dispose()
        {
            // OpenForms is copied to a list first, since disposing a form removes it from that
            // collection while it is being enumerated.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
            // Closing the listener makes GetContext throw, which ends the Serve loop.
            listener.Close();
            ClearDownloads();
        }

        void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch { return; }
                // A null answer from any delegate becomes 404 with an empty body.
                Tuple<int, byte[]> answer = Answer(context.Request) ?? Tuple.Create(404, new byte[0]);
                context.Response.StatusCode = answer.Item1;
                context.Response.ContentLength64 = answer.Item2.Length;
                context.Response.OutputStream.Write(answer.Item2, 0, answer.Item2.Length);
                context.Response.Close();
            }
        }

        static void ClearDownloads()
        {
            if (Directory.Exists(DownloadFolder))
            {
                foreach (string file in Directory.GetFiles(DownloadFolder, "*.mp4"))
                {
                    File.Delete(file);
                }
            }
        }

        static byte[] PngBytes()
        {
            using (Bitmap bitmap = new Bitmap(8, 6))
            using (MemoryStream stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }

        protected static Tuple<int, byte[]> Ok(string text)
        {
            return Tuple.Create(200, Encoding.UTF8.GetBytes(text));
        }

        protected static int Sql(string sql, params SQLiteParameter[] pars)
        {
            return sqlitehelper.ExecuteNonQuery(sqlitehelper.connStr, CommandType.Text, sql, pars);
        }

        protected static string[] Column(string sql)
        {
            return sqlitehelper.GetDataTable(sqlitehelper.connStr, CommandType.Text, sql, null).Rows
                .Cast<DataRow>().Select(row => row[0].ToString()).ToArray();
        }

        /// <summary>The service's list of n lessons, newest first, with ids 1001 on.</summary>
        protected static string List(int n, Func<int, string> pic)
        {
            JArray data = new JArray();
            for (int i = 0; i < n; i++)
            {
                // Ids run from 1001 upward; even indexes get category 501 and odd ones an empty
                // category; each lesson is one hour older than the one before, so index 0 is
                // newest; ReadCount equals the index.
                data.Add(new JObject {
                    { "VoaId", (1001 + i).ToString() }, { "Title", "Lesson " + i }, { "Title_cn", "第" + i + "课" },
                    { "DescCn", "简介" }, { "Category", i % 2 == 0 ? "501" : "" },
                    { "CreatTime", DateTime.Parse("2026-06-01").AddHours(-i).ToString("yyyy-MM-dd HH:mm:ss") + ".0" },
                    { "ReadCount", i.ToString() }, { "HotFlg", "0" }, { "Sound", "/" + i + ".mp3" }, { "Pic", pic(i) } });
            }
            return new JObject { { "total", n }, { "data", data } }.ToString();
        }

        /// <summary>Stores a lesson whose picture is a local file; the day orders them.</summary>
        protected void Store(string id, string category, int day)
        {
            // Title_cn is title plus the id, which Ids later parses; ReadCount is always 5, and
            // the time lies on the given day of the month, so day must be 1 to 31.
            Sql("insert into jp_videointro(VoaId,Pic,Title,Title_cn,Sound,ReadCount,Category,CreatTime,HotFlg,DescCn) values(@id,@pic,'t',@title,'s','5',@category,@time,'0','d')",
                new SQLiteParameter("id", id), new SQLiteParameter("pic", Picture), new SQLiteParameter("title", "title" + id),
                new SQLiteParameter("category", category), new SQLiteParameter("time", new DateTime(2026, 1, day).ToString("yyyy-MM-dd HH:mm:ss") + ".0"));
        }

        /// <summary>Stores lessons 1 to n, lesson n the newest, every third of category 502.</summary>
        protected void Store(int n)
        {
            for (int day = 1; day <= n; day++)
            {
                // For n = 6, lessons 3 and 6 are 502 and the rest 501.
                Store(day.ToString(), day % 3 == 0 ? "502" : "501", day);
            }
        }

        protected static void Download(string id)
        {
            File.WriteAllBytes(Path.Combine(DownloadFolder, id + ".mp4"), new byte[] { 1 });
        }

        /// <summary>The news window as Program builds it, shown, so its Load has run.</summary>
        protected static news Window()
        {
            // Showing the form runs its Load handler, which SyncTests shows already fetching the
            // catalogue and filling the first page.
            news window = new news();
            window.Show();
            return window;
        }

        protected static T Field<T>(object owner, string name)
        {
            // A Type as owner reads a static field, passing null as the instance; otherwise the
            // owner's own type is searched for an instance or static field.
            Type type = owner as Type ?? owner.GetType();
            return (T)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static)
                .GetValue(owner is Type ? null : owner);
        }

        /// <summary>Raises a control's event as a user's input does, through its On... method.</summary>
        protected static void Raise(Control control, string method, EventArgs e)
        {
            // The protected On... methods are looked up on Control itself, so any control type
            // works and its event handlers run as if the user acted.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        protected static string[] Texts(news window, string panel)
        {
            // Only Label children count, in panel order, so the PictureBoxes beside them are
            // skipped.
            return Field<TableLayoutPanel>(window, panel).Controls.OfType<Label>().Select(l => l.Text).ToArray();
        }

        /// <summary>The ids of a panel's lessons, read from their titles.</summary>
        protected static string[] Ids(news window, string panel)
        {
            // For a text such as 【自然】title18 the match gives 18; a text without title and digits
            // gives an empty string.
            return Texts(window, panel).Select(t => Regex.Match(t, @"title(\d+)").Groups[1].Value).ToArray();
        }

        protected static string Page(news window)
        {
            // label10 reads like 2/3, the current page over the page count.
            return Field<Label>(window, "label10").Text;
        }
    }
}
