/*
 * Shows a paged grid of video entries stored in a local SQLite table and keeps that table filled
 * from a web API. On load, CreateComponent adds list entries whose VoaId is not yet stored,
 * InsertNewsDetailToDb then fetches detail text for the thirty newest entries that lack it and
 * deletes entries whose detail cannot be had, and InitNews draws the first page. InitNews is the
 * one drawing path: the menu items choose the filter held in type, the previous and next labels
 * move page_now within pages, and both fields are reused on every redraw. Clicking a thumbnail
 * opens a vedio window on a local mp4 when one with the same VoaId exists, or on a remote URL
 * otherwise. Control sizes are scaled on resize from a snapshot taken in the constructor, and the
 * borderless window is dragged by its top strip.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO;
using chatroom.iflyos;
using System.Text;
using System.Data;
using System.Data.SQLite;

namespace chatroom
{
    public partial class news : Form
    {
        #region 控件自适应
        /// <summary>
        /// Both x and y are read in the constructor after InitializeComponent, so they hold the
        /// designed outer size and stay fixed; every later scale ratio is taken against them, not
        /// against the previous size.
        /// </summary>
        float x; //定义当前窗体的宽度
        float y; //定义当前窗体的高度

        /// <summary>
        /// Scales all tagged controls by the ratio of the current size to the size recorded at
        /// construction. Example: for a width of 749 at construction, widening the window to 1498
        /// gives newx = 2, and a control tagged with width 85 and left 207 becomes 170 wide at left
        /// 414.
        /// </summary>
        private void news_Resize(object sender, EventArgs e)
        {
            float newx;
            float newy;
            newx = Width / x;
            newy = Height / y;
            setControls(newx, newy, this);
        }

        /// <summary>
        /// Stores each child's original geometry and font size in its Tag, depth first, so
        /// setControls can always scale from the original values instead of compounding earlier
        /// scaling. Only controls present when it runs get a Tag.
        /// </summary>
        private void setTag(Control cons)
        {
            foreach (Control con in cons.Controls)
            {
                // Tag format is "width;height;left;top;fontSize", for example "85;23;207;634;14"
                // for the previous-page label; setControls reads the five fields back by position.
                con.Tag = con.Width + ";" + con.Height + ";" + con.Left + ";" + con.Top + ";" + con.Font.Size;
                if (con.Controls.Count > 0)
                {
                    setTag(con);
                }
            }
        }
        /// <summary>
        /// Walks the same tree setTag walked and rewrites each tagged control from its stored
        /// values times the two ratios.
        /// </summary>
        private void setControls(float newx, float newy, Control cons)
        {
            //遍历窗体中的空间，重新设置控件的值
            foreach (Control con in cons.Controls)
            {
                // Controls without a Tag are skipped together with their children. That covers
                // every picture box and caption label InitNews adds to the two tables, since they
                // are created after setTag ran.
                if (con.Tag != null)
                {
                    // Fields are parsed back in the order setTag wrote them; index 4 is the font
                    // size.
                    string[] mytag = con.Tag.ToString().Split(new char[] { ';' });


                    //根据窗体缩放比例确定空间的值，只有int Single Decimal类型才可以相乘，否则报错
                    con.Width = Convert.ToInt32(Convert.ToSingle(mytag[0]) * newx);//宽度
                    con.Height = Convert.ToInt32(Convert.ToSingle(mytag[1]) * newy);//高度
                    con.Left = Convert.ToInt32(Convert.ToSingle(mytag[2]) * newx);//左边距离
                    con.Top = Convert.ToInt32(Convert.ToSingle(mytag[3]) * newy);//上边缘距离
                    // The font size follows the vertical ratio only, so widening without
                    // heightening keeps the text size while controls get wider.
                    Single currentSize = Convert.ToSingle(mytag[4]) * newy;//字体大小
                    // A new Font is built from the stored size on every resize, keeping the name,
                    // style and unit of the current font.
                    con.Font = new Font(con.Font.Name, currentSize, con.Font.Style, con.Font.Unit);
                    if (con.Controls.Count > 0)
                    {
                        setControls(newx, newy, con);
                    }
                }
            }
        }

        #endregion


        public String url = "";
        public String uid = "";
        public String name = "";
        public string vip = "";
        public string expiretime = "";
        public string jiFen = "";
        public string logininfo = "";
        /// <summary>
        /// Current filter passed back to InitNews on refresh, paging and after a player run: ""
        /// lists every category, "0" lists only entries with a downloaded mp4, and any other value
        /// is matched against the Category column.
        /// </summary>
        string type = "";  //新闻类别
        /// <summary>
        /// Items per page. InitNews puts the first four items of a page into tableLayoutPanel1 and
        /// the rest into tableLayoutPanel3, each with four columns, so eight fills both tables.
        /// </summary>
        int pageNum = 8;
        /// <summary>
        /// One-based page index; the filter menu items reset it to 1 before redrawing.
        /// </summary>
        int page_now = 1;
        /// <summary>
        /// Page count from the last InitNews call; the next-page label uses it as the upper bound.
        /// </summary>
        int pages = 0;
        /// <summary>
        /// Folder searched for downloaded videos; a file counts as the download of an entry when
        /// its name up to the first dot equals the entry's VoaId.
        /// </summary>
        string path = Application.StartupPath + "\\mp4";
        string path_url = Application.StartupPath + "\\vip.png";
        string vip_url = Application.StartupPath + "\\gold.png";
        string normal_url = Application.StartupPath + "\\logo.jpg";
        /// <summary>
        /// Maps the Category column to the text shown in brackets before each title. The keys 501
        /// to 509 are the same codes the category menu items pass to InitNews; a row with an empty
        /// Category shows the entry for the empty key.
        /// </summary>
        Dictionary<string, string> categoryNames = new Dictionary<string, string>() { { "501", "娱乐" }, { "502", "自然" }, { "503", "科学" }, { "504", "政治" }, { "505", "商业新闻" }, { "506", "国际" }, { "507", "体育" }, { "508", "生活" }, {"509", "地方新闻" },{ "", "无" } };
        /// <summary>
        /// Per-entry values of the latest list response, indexed like its data array.
        /// CreateComponent fills them only for entries it inserts, leaving the other slots null
        /// except in ids.
        /// </summary>
        string[] desccn;
        string[] createtimes;
        string[] categories;
        string[] title_cns;
        string[] titles;
        string[] sounds;
        string[] pics;
        string[] ids;
        string[] readcounts;
        string[] hotflgs;
        /// <summary>
        /// Recording the size and tags after InitializeComponent makes the designed layout the
        /// baseline. Resize events raised before setTag runs find no Tag on any control, so they
        /// change nothing.
        /// </summary>
        public news()
        {
            InitializeComponent();

            x = this.Width;
            y = this.Height;
            setTag(this);

        }

        /// <summary>
        /// Runs the three steps in the order they depend on each other: new list entries are stored
        /// first, detail is fetched for the newest stored entries, and the grid is then read from
        /// the table. Any exception stops the remaining steps and is discarded, so an exception in
        /// CreateComponent, for example, also skips drawing the first page, with no message.
        /// </summary>
        private void news_Load(object sender, EventArgs e)
        {
            try
            {
                // This local hides the public url field, which is left unchanged.
                string url = "http://apps.iyuba.cn/iyuba/titleApi.jsp?type=android&format=json&appid=YOUR_APP_ID&maxid=0&pages=1&pageNum=268&parentID=-1&category=jp";
                Console.Write("???" + url);
                CreateComponent(url);
                this.InsertNewsDetailToDb();
                // type is still "" and page_now 1 here, so the first view lists all categories
                // from page one.
                InitNews(type, page_now);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Hover handlers for the generated picture boxes; they set the form's cursor, which the
        /// boxes show because they set none of their own.
        /// </summary>
        private void Mouseenter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }
        private void Mouseleave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 判断某个控件是否绑定了指定的方法
        /// </summary>
        /// <param name="type">控件的类型</param>
        /// <param name="con">具体控件</param>
        /// <param name="eventName">方法名称</param>
        /// <returns>是否绑定</returns>
        private bool IsBindEvent(Type type, Control con, string eventName)
        {
            // Reads the non-public Events list through reflection and looks up the key held in
            // Control's static EventText field, which Mono names TextChangedEvent. Only
            // TextChanged handlers are searched, matched by method name.
            bool isExists = false;
            #region 判断是否绑定了某个方法，如果已经绑定则不需要再次绑定事件

            // 获取窗体控件事件列表
            System.Reflection.PropertyInfo _pInfo = type.GetProperty("Events", System.Reflection.BindingFlags.
                    Instance | System.Reflection.BindingFlags.NonPublic);
            // 获取事件的成员列表
            System.ComponentModel.EventHandlerList _eventHandlerList = (System.ComponentModel.EventHandlerList)
                _pInfo.GetValue(con, null);
            // 获取EventText字段
            System.Reflection.FieldInfo _fieldInfoText = typeof(Control).GetField("EventText", 
                System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)
                ?? typeof(Control).GetField("TextChangedEvent", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            // 获得控件TextChanged事件所绑定的委托列表
            Delegate _delTextChanged = _eventHandlerList[_fieldInfoText.GetValue(null)];
            // No TextChanged handler means no match, so false is returned. Each label InitNews
            // passes in is created in the same call with no TextChanged handler added, so the
            // check returns false there and the click handler is attached.
            if (_delTextChanged == null)
            {
                return isExists;
            }

            // 遍历委托列表
            foreach (Delegate d in _delTextChanged.GetInvocationList())
            {
                // Matching is by the handler's method name only, not by its target object.
                if (d.Method.Name == eventName)
                {
                    isExists = true;
                    break;
                }
            }
            #endregion

            return isExists;
        }

        /// <summary>
        /// Rebuilds both tables for one page of the given filter. It queries jp_videointro,
        /// converts the rows to a JObject under "data", works out pages from the row count, and
        /// takes one of three branches: every page full, the partial last page, or a full page
        /// before it. Each branch creates a picture box and a caption for each row of the page and
        /// a click handler that opens the player. The arrays are sized up to the page's end and
        /// indexed by absolute row number, so slots before the page start stay null.
        /// </summary>
        public void InitNews(String newsType, int page_now)
        {
            string[] url;
            string[] id;
            string[] time;
            string[] title;
            // The mp4 folder is created when missing so GetFiles below does not fail.
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            // Listing taken once per call and used both for the downloads filter and for each
            // entry's download state.
            string[] files = Directory.GetFiles(path, "*.mp4");
            string dateToday = DateTime.Now.ToString("yyyy-MM-dd");
            // Saved so refresh, paging and the player handlers redraw the same filter.
            type = newsType;
            string[] pic,   readcount, category, downState;
            StringBuilder sqlsb = new StringBuilder();
            List<SQLiteParameter> sqlpars = new List<SQLiteParameter>();

            // Downloads mode builds an IN list of the VoaIds of the mp4 files found; this query
            // has no ordering clause.
            if (newsType.Equals("0"))
            {
                string editsql = "";
                foreach (string item in files)
                {
                    // The name is cut at its first dot, so "12345.mp4" gives "12345" and
                    // "12345.part.mp4" also gives "12345".
                    string fileVoaId = Path.GetFileName(item).Split(new char[] { '.' })[0];
                    // The parameter name uses the count before the Add, so each placeholder and
                    // its parameter share a number. For two files the text becomes "@v0,@v1," with
                    // parameters v0 and v1.
                    editsql += "@v" + sqlpars.Count + ",";
                    sqlpars.Add(new SQLiteParameter("v" + sqlpars.Count, fileVoaId));
                }
                if (editsql.Length != 0)
                {
                    // Drops the trailing comma, turning "@v0,@v1," into "@v0,@v1".
                    editsql = editsql.Substring(0,editsql.Length-1);
                    
                    sqlsb.Append("select * from  jp_videointro  where VoaId in (" + editsql + ")");
                }
                else
                {
                    // With no mp4 files no SQL text is appended, so sqlsb stays empty.
                    Console.Write("PASS");
                }
            }
            else
            {
                sqlsb.Append("select * from jp_videointro");
                // An empty filter adds no WHERE clause, so every category is listed.
                if (!string.IsNullOrEmpty(newsType))
                {
                    sqlsb.Append(" where Category=@category");
                    sqlpars.Add(new SQLiteParameter("category", newsType));
                }
                // Newest first, so page 1 holds the most recent entries.
                sqlsb.Append(" order by CreatTime desc");
            }

            // Rows are turned into JSON so the loops below read columns by name as
            // jo["data"][i]["Column"]; row i of the result is item i of that array.
            DataTable datatable = sqlitehelper.GetDataTable(sqlitehelper.connStr, CommandType.Text, sqlsb.ToString(), sqlpars.ToArray());
            int rowCount = datatable.Rows.Count;
            string json = sqlitehelper.ToJson(datatable, "data");
            JObject jo = HttpUtils.str_to_json(json);

            // Items on the last page when it is not full. Examples with pageNum 8: 20 rows give
            // remainder 4, 16 rows give 0.
            int remainder = rowCount % pageNum;
            // Taken when every page is full and page_now is one of them. For 16 rows and page 2,
            // 16 % 8 is 0 and 2 > 2 is false, so pages is 2 and rows 8 to 15 are drawn.
            if (remainder == 0 && !(page_now > (rowCount / pageNum)))
            {
                pages = rowCount / pageNum;
                label10.Text = page_now.ToString() + "/" + pages.ToString();

                // Sized to the end of the page so the absolute row index can be used; page 2 gives
                // 16 slots, of which 8 to 15 are filled.
                url = new string[page_now * pageNum];
                pic = new string[page_now * pageNum];
                id = new string[page_now * pageNum];
                title = new string[page_now * pageNum];
                time = new string[page_now * pageNum];
                readcount = new string[page_now * pageNum];
                category = new string[page_now * pageNum];
                downState = new string[page_now * pageNum];
                PictureBox[] pictureBox = new PictureBox[page_now * pageNum];
                Label[] lbl = new Label[page_now * pageNum];
                // Both tables are emptied before filling, so controls from the previous page or
                // filter no longer show.
                tableLayoutPanel1.Controls.Clear();
                tableLayoutPanel3.Controls.Clear();
                // Rows (page_now - 1) * 8 up to page_now * 8 - 1; page 3 reads rows 16 to 23.
                for (int i = ((page_now - 1) * pageNum); i < page_now * pageNum; i++)
                {
                    // A row missing any of these columns makes the indexer return null and the
                    // ToString call throw, which ends InitNews with the exception.
                    pic[i] = jo["data"][i]["Pic"].ToString();
                    title[i] = jo["data"][i]["Title_cn"].ToString();
                    id[i] = jo["data"][i]["VoaId"].ToString();
                    // Default source is a remote URL built from the VoaId; the loop below replaces
                    // it with the local file path when a matching mp4 exists.
                    url[i] = "http://video.iyuba.cn/voa/" + id[i] + ".mp4";
                    downState[i] = "未下载";
                    // When several files share the VoaId before the first dot, the last one listed
                    // wins.
                    foreach (var item in files)
                    {
                        string fileVoaId = Path.GetFileName(item).Split(new char[] { '.' })[0];
                        if (fileVoaId.Equals(id[i]))
                        {
                            downState[i] = "已下载";
                            url[i] = item;
                        }

                    }
                    time[i] = jo["data"][i]["CreatTime"].ToString();
                    readcount[i] = jo["data"][i]["ReadCount"].ToString();
                    category[i] = jo["data"][i]["Category"].ToString();

                    pictureBox[i] = new PictureBox();
                    pictureBox[i].BackgroundImageLayout = ImageLayout.Stretch;
                    // The minimum width of 180 overrides the 150 set next, so each box is at least
                    // 180 wide and 150 high.
                    pictureBox[i].MinimumSize = new System.Drawing.Size(180, 0);
                    pictureBox[i].Size = new Size(150, 150);
                    pictureBox[i].SizeMode = PictureBoxSizeMode.StretchImage;
                    pictureBox[i].TabStop = false;
                    pictureBox[i].MouseEnter += new EventHandler(Mouseenter);
                    pictureBox[i].MouseLeave += new EventHandler(Mouseleave);
                    // LoadAsync reads the image off the UI thread; one that cannot be read shows
                    // the error image instead of throwing.
                    pictureBox[i].LoadAsync(pic[i]);

                    lbl[i] = new Label();
                    lbl[i].AutoSize = true;
                    lbl[i].Font = new Font("楷体", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                    // categoryNames must contain the row's Category, otherwise the indexer
                    // throws KeyNotFoundException. The time is cut at the first '.' and then at
                    // the first space, so a "date time.fraction" value shows only its date part.
                    lbl[i].Text = "【" + categoryNames[category[i]] +"】"+ title[i] + "  " + time[i].Split(new char[] { '.' })[0].Split(new char[] { ' ' })[0] + "  人气：" + readcount[i] + "次播放  " + downState[i];
                    // The first four rows of the page go to tableLayoutPanel1. The page start is a
                    // multiple of 8, so i % pageNum is the position within the page: on page 2,
                    // rows 8 to 11 land in columns 0 to 3, pictures in row 0 and captions in row
                    // 1.
                    if (i < (page_now - 1) * pageNum + 4)
                    {
                        tableLayoutPanel1.Controls.Add(pictureBox[i], i % pageNum, 0);
                        tableLayoutPanel1.Controls.Add(lbl[i], i % pageNum, 1);
                    }
                    else
                    {
                        // Rows five to eight of the page are shifted back by the page start plus
                        // 4, so rows 12 to 15 on page 2 take columns 0 to 3 of tableLayoutPanel3.
                        tableLayoutPanel3.Controls.Add(pictureBox[i], (i - ((page_now - 1) * pageNum + 4)) % pageNum, 0);
                        tableLayoutPanel3.Controls.Add(lbl[i], (i - ((page_now - 1) * pageNum + 4)) % pageNum, 1);
                    }
                }
                // Attaches one click handler to each picture box of the page.
                for (int j = 0; j < pageNum; j++)
                {
                    // Declared inside the loop body, so each anonymous handler captures its own i
                    // rather than one shared counter.
                    int i = (page_now - 1) * pageNum + j;
                    bool IsExists = IsBindEvent(lbl[i].GetType(), lbl[i], "l" + i + "_click");
                    if (!IsExists)
                    {
                        // The handler captures this call's local arrays, so a click uses the URL,
                        // id, time and title as they were when the page was drawn, even after
                        // other pages are shown.
                        pictureBox[i].Click += delegate (object sender1, EventArgs e1)
                        {
                            // player is static, so one is tracked for all news windows. An open
                            // player is disposed before the new one replaces it.
                            if (player == null || player.IsDisposed)
                            {
                                player = new vedio(url[i], id[i], time[i]);
                            }
                            else
                            {
                                player.WindowState = FormWindowState.Normal;
                                player.Dispose();
                                player = new vedio(url[i], id[i], time[i]);
                            }
                            player.Text = title[i];
                            player.Show();
                            // Show returns without waiting for the window to close, so this test
                            // sees the player's DialogResult as it stands just after opening.
                            if (player.DialogResult == DialogResult.OK)
                            {
                                // page_now here is the parameter, which hides the field of the
                                // same name; callers pass the field, so the two normally match.
                                InitNews(type, page_now);
                            }
                        };
                    }
                }

            }
            else
            {
                // This branch is also reached when the remainder is 0 but page_now is past the
                // last full page. With 0 rows it gives pages 1 and remainder 0, so the grid is
                // cleared and the label shows "1/1". A page past the last, as after downloads are
                // removed, falls back to the last page.
                pages = rowCount / pageNum + 1;
                // Keeps the parameter and the field in step, so paging from here continues from
                // the clamped page.
                if (page_now > pages)
                {
                    page_now = this.page_now = pages;
                }
                label10.Text = page_now.ToString() + "/" + pages.ToString();

                // The last page holds only remainder rows. With 20 rows, pages is 3 and page 3
                // shows rows 16 to 19.
                if (page_now == pages)
                {
                    // On the last page (page_now - 1) * 8 + remainder equals the row count itself:
                    // 20 for the example above.
                    url = new string[(page_now - 1) * pageNum + remainder];
                    pic = new string[(page_now - 1) * pageNum + remainder];
                    id = new string[(page_now - 1) * pageNum + remainder];
                    title = new string[(page_now - 1) * pageNum + remainder];
                    time = new string[(page_now - 1) * pageNum + remainder];
                    readcount = new string[(page_now - 1) * pageNum + remainder];
                    category = new string[(page_now - 1) * pageNum + remainder];
                    downState = new string[(page_now - 1) * pageNum + remainder];
                    PictureBox[] pictureBox = new PictureBox[(page_now - 1) * pageNum + remainder];
                    Label[] lbl = new Label[(page_now - 1) * pageNum + remainder];
                    tableLayoutPanel1.Controls.Clear();
                    tableLayoutPanel3.Controls.Clear();
                    // Same per-row steps as the full-page branch, bounded by remainder instead of
                    // pageNum.
                    for (int i = ((page_now - 1) * pageNum); i < (page_now - 1) * pageNum + remainder; i++)
                    {
                        pic[i] = jo["data"][i]["Pic"].ToString();
                        title[i] = jo["data"][i]["Title_cn"].ToString();
                        id[i] = jo["data"][i]["VoaId"].ToString();
                        url[i] = "http://staticvip.iyuba.cn/video/voa/" + id[i] + ".mp4";
                        downState[i] = "未下载";
                        foreach (var item in files)
                        {
                            string fileVoaId = Path.GetFileName(item).Split(new char[] { '.' })[0];
                            if (fileVoaId.Equals(id[i]))
                            {
                                downState[i] = "已下载";
                                url[i] = item;
                            }

                        }
                        time[i] = jo["data"][i]["CreatTime"].ToString();
                        readcount[i] = jo["data"][i]["ReadCount"].ToString();
                        category[i] = jo["data"][i]["Category"].ToString();

                        pictureBox[i] = new PictureBox();
                        pictureBox[i].BackgroundImageLayout = ImageLayout.Stretch;
                        pictureBox[i].MinimumSize = new System.Drawing.Size(180, 0);
                        pictureBox[i].Size = new Size(150, 150);
                        pictureBox[i].SizeMode = PictureBoxSizeMode.StretchImage;
                        pictureBox[i].TabStop = false;
                        pictureBox[i].MouseEnter += new EventHandler(Mouseenter);
                        pictureBox[i].MouseLeave += new EventHandler(Mouseleave);
                        pictureBox[i].LoadAsync(pic[i]);

                        lbl[i] = new Label();
                        lbl[i].AutoSize = true;
                        lbl[i].Font = new Font("楷体", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                        lbl[i].Text = "【" + categoryNames[category[i]] + "】" + title[i] + "  " + time[i].Split(new char[] { '.' })[0].Split(new char[] { ' ' })[0] + "  人气：" + readcount[i] + "次播放  " + downState[i];

                        // Up to four rows of the page fill tableLayoutPanel1; a last page with 5
                        // to 7 rows puts the rest in tableLayoutPanel3, so a remainder of 6 gives
                        // columns 0 and 1 there.
                        if (i < (page_now - 1) * pageNum + 4)
                        {
                            tableLayoutPanel1.Controls.Add(pictureBox[i], i % pageNum, 0);
                            tableLayoutPanel1.Controls.Add(lbl[i], i % pageNum, 1);
                        }
                        else
                        {
                            // The offset here is always below remainder, so % remainder leaves it
                            // unchanged.
                            tableLayoutPanel3.Controls.Add(pictureBox[i], (i - ((page_now - 1) * pageNum + 4)) % remainder, 0);
                            tableLayoutPanel3.Controls.Add(lbl[i], (i - ((page_now - 1) * pageNum + 4)) % remainder, 1);
                        }
                    }
                    // Only the remainder boxes that were created get a handler; running j up to
                    // pageNum would reach null slots.
                    for (int j = 0; j < remainder; j++)
                    {
                        int i = (page_now - 1) * pageNum + j;
                        bool IsExists = IsBindEvent(lbl[i].GetType(), lbl[i], "l" + i + "_click");
                        if (!IsExists)
                        {
                            pictureBox[i].Click += delegate (object sender1, EventArgs e1)
                            {
                                if (player == null || player.IsDisposed)
                                {
                                    player = new vedio(url[i], id[i], time[i]);
                                }
                                else
                                {
                                    player.WindowState = FormWindowState.Normal;
                                    player.Dispose();
                                    player = new vedio(url[i], id[i], time[i]);
                                }
                                player.Text = title[i];
                                player.Show();
                                if (player.DialogResult == DialogResult.OK)
                                {
                                    InitNews(type, page_now);
                                }
                            };
                        }
                    }
                }
                else
                {
                    // A full page that precedes the partial last page, for example page 2 of 20
                    // rows, which shows rows 8 to 15.
                    url = new string[page_now * pageNum];
                    pic = new string[page_now * pageNum];
                    id = new string[page_now * pageNum];
                    title = new string[page_now * pageNum];
                    time = new string[page_now * pageNum];
                    // Same value as already set at the start of this branch.
                    pages = rowCount / pageNum + 1;
                    readcount = new string[page_now * pageNum];
                    category = new string[page_now * pageNum];
                    downState = new string[page_now * pageNum];
                    PictureBox[] pictureBox = new PictureBox[page_now * pageNum];
                    Label[] lbl = new Label[page_now * pageNum];
                    tableLayoutPanel1.Controls.Clear();
                    tableLayoutPanel3.Controls.Clear();
                    for (int i = ((page_now - 1) * pageNum); i < page_now * pageNum; i++)
                    {
                        pic[i] = jo["data"][i]["Pic"].ToString();
                        title[i] = jo["data"][i]["Title_cn"].ToString();
                        id[i] = jo["data"][i]["VoaId"].ToString();
                        url[i] = "http://staticvip.iyuba.cn/video/voa/" + id[i] + ".mp4";
                        downState[i] = "未下载";
                        foreach (var item in files)
                        {
                            string fileVoaId = Path.GetFileName(item).Split(new char[] { '.' })[0];
                            if (fileVoaId.Equals(id[i]))
                            {
                                downState[i] = "已下载";
                                url[i] = item;
                            }

                        }
                        time[i] = jo["data"][i]["CreatTime"].ToString();
                        readcount[i] = jo["data"][i]["ReadCount"].ToString();
                        category[i] = jo["data"][i]["Category"].ToString();

                        pictureBox[i] = new PictureBox();
                        pictureBox[i].BackgroundImageLayout = ImageLayout.Stretch;
                        pictureBox[i].MinimumSize = new System.Drawing.Size(180, 0);
                        pictureBox[i].Size = new Size(150, 150);
                        pictureBox[i].SizeMode = PictureBoxSizeMode.StretchImage;
                        pictureBox[i].TabStop = false;
                        pictureBox[i].MouseEnter += new EventHandler(Mouseenter);
                        pictureBox[i].MouseLeave += new EventHandler(Mouseleave);
                        pictureBox[i].LoadAsync(pic[i]);

                        lbl[i] = new Label();
                        lbl[i].AutoSize = true;
                        lbl[i].Font = new Font("楷体", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                        lbl[i].Text = "【" + categoryNames[category[i]] + "】" + title[i] + "  " + time[i].Split(new char[] { '.' })[0].Split(new char[] { ' ' })[0] + "  人气：" + readcount[i] + "次播放  " + downState[i];

                        if (i < (page_now - 1) * pageNum + 4)
                        {
                            tableLayoutPanel1.Controls.Add(pictureBox[i], i % pageNum, 0);
                            tableLayoutPanel1.Controls.Add(lbl[i], i % pageNum, 1);
                        }
                        else
                        {
                            tableLayoutPanel3.Controls.Add(pictureBox[i], (i - ((page_now - 1) * pageNum + 4)) % pageNum, 0);
                            tableLayoutPanel3.Controls.Add(lbl[i], (i - ((page_now - 1) * pageNum + 4)) % pageNum, 1);
                        }
                    }
                    for (int j = 0; j < pageNum; j++)
                    {
                        int i = (page_now - 1) * pageNum + j;
                        bool IsExists = IsBindEvent(lbl[i].GetType(), lbl[i], "l" + i + "_click");
                        if (!IsExists)
                        {
                            pictureBox[i].Click += delegate (object sender1, EventArgs e1)
                            {
                                if (player == null || player.IsDisposed)
                                {
                                    player = new vedio(url[i], id[i], time[i]);
                                }
                                else
                                {
                                    player.WindowState = FormWindowState.Normal;
                                    player.Dispose();
                                    player = new vedio(url[i], id[i], time[i]);
                                }
                                player.Text = title[i];
                                player.Show();
                                if (player.DialogResult == DialogResult.OK)
                                {
                                    InitNews(type, page_now);
                                }
                            };
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Clears the filter and returns to page 1.
        /// </summary>
        private void 全部ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            page_now = 1;
            InitNews("", page_now);
        }

        /// <summary>
        /// Each category item passes the code that categoryNames maps to its name and starts from
        /// page 1.
        /// </summary>
        private void 娱乐ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            page_now = 1;
            InitNews("501", page_now);
        }

        private void 自然ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            page_now = 1;
            InitNews("502", page_now);
        }

        private void 科学ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            page_now = 1;
            InitNews("503", page_now);
        }

        private void 政治ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            page_now = 1;
            InitNews("504", page_now);
        }

        private void 商业ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            page_now = 1;
            InitNews("505", page_now);
        }

        private void 国际ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            page_now = 1;
            InitNews("506", page_now);
        }

        private void 体育ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            page_now = 1;
            InitNews("507", page_now);
        }

        private void 生活ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            page_now = 1;
            InitNews("508", page_now);
        }

        private void 地方ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            page_now = 1;
            InitNews("509", page_now);
        }

        /// <summary>
        /// Redraws the current filter and page, picking up table changes and newly added mp4 files.
        /// </summary>
        private void 刷新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InitNews(type, page_now);
        }

        /// <summary>
        /// Switches to the downloads filter "0" from page 1.
        /// </summary>
        private void 我的下载ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            page_now = 1;
            this.InitNews("0", page_now);
        }

        /// <summary>
        /// Steps back one page. The counter is decremented first and restored when it would reach
        /// 0, so page_now never goes below 1.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
            page_now--;
            if (page_now > 0)
            {
                InitNews(type, page_now);
            }
            else
            {
                MessageBox.Show("当前已是最新!", "系统消息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                page_now++;
            }
        }

        /// <summary>
        /// Steps forward while within the page count of the last draw; past it the increment is
        /// undone and a message is shown.
        /// </summary>
        private void label8_Click_1(object sender, EventArgs e)
        {
            page_now++;
            if (page_now <= pages)
            {
                InitNews(type, page_now);
            }
            else
            {
                page_now--;
                MessageBox.Show("没有更多内容", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Fetches the entry list from url and inserts into jp_videointro every entry whose VoaId
        /// is not stored yet, one INSERT per entry. A null parse result or a response without
        /// "total" stores nothing. A list entry missing one of the read columns throws out of the
        /// method, and rows inserted before it remain.
        /// </summary>
        public void CreateComponent(String url)
        {
            // Holds only the ids read before the loop; it is not extended as rows are inserted.
            List<String> idList = new List<String>();
            String sqlSel = "select VoaId from jp_videointro";

            DataTable datatable = sqlitehelper.GetDataTable(sqlitehelper.connStr, CommandType.Text, sqlSel, null);
            int total = datatable.Rows.Count;
            for (int idcount = 0; idcount < total; idcount++)
            {
                idList.Add(datatable.Rows[idcount][0].ToString());
            }
            // The call returns the response text, so the request blocks the calling thread, which
            // is the UI thread when called from news_Load.
            string htmlInfo = HttpUtils.Get(url, Encoding.GetEncoding("utf-8"));
            JObject jo = HttpUtils.str_to_json(htmlInfo);
            Console.WriteLine(jo);
            if (jo == null)
            {
                Console.Write("pass");
            }
            else
            {
                if (jo["total"] != null)
                {
                    // The count is that of the entries the response holds; the request asks for
                    // 268.
                    int entryCount = ((JArray)jo["data"]).Count;
                    desccn = new string[entryCount];
                    createtimes = new string[entryCount];
                    categories = new string[entryCount];
                    title_cns = new string[entryCount];
                    titles = new string[entryCount];
                    sounds = new string[entryCount];
                    pics = new string[entryCount];
                    ids = new string[entryCount];
                    readcounts = new string[entryCount];
                    hotflgs = new string[entryCount];
                    for (int i = 0; i < entryCount; i++)
                    {
                        ids[i] = jo["data"][i]["VoaId"].ToString();
                        // Already stored entries are skipped and keep their stored values, so
                        // later changes to them in the response are not written.
                        if (!idList.Contains(ids[i]))
                        {
                            desccn[i] = jo["data"][i]["DescCn"].ToString();
                            createtimes[i] = jo["data"][i]["CreatTime"].ToString();
                            categories[i] = jo["data"][i]["Category"].ToString();
                            title_cns[i] = jo["data"][i]["Title_cn"].ToString();
                            titles[i] = jo["data"][i]["Title"].ToString();
                            sounds[i] = jo["data"][i]["Sound"].ToString();
                            pics[i] = jo["data"][i]["Pic"].ToString();
                            // Picture addresses containing the first host name are rewritten to
                            // the second before storing, so the thumbnails InitNews loads use the
                            // second.
                            if (pics[i].Contains("iyuba.com"))
                            {
                                pics[i] = pics[i].Replace("iyuba.com", "iyuba.cn");
                            }
                            readcounts[i] = jo["data"][i]["ReadCount"].ToString();
                            hotflgs[i] = jo["data"][i]["HotFlg"].ToString();

                            // Parameters carry the values, so quotes in titles or descriptions
                            // cannot break the statement.
                            string sql = "insert into jp_videointro(VoaId,Pic,Title,Title_cn,Sound,ReadCount,Category,CreatTime,HotFlg,DescCn) values(@voaid, @pic,@title,@title_cn,@sound,@readcount,@category,@createtime,@hotflg,@desccn)";
                            SQLiteParameter[] pars = new SQLiteParameter[] {
                            new SQLiteParameter("voaid",ids[i]),
                            new SQLiteParameter("pic", pics[i]),
                            new SQLiteParameter("title",titles[i]),
                            new SQLiteParameter("title_cn",title_cns[i]),
                            new SQLiteParameter("sound",sounds[i]),
                            new SQLiteParameter("readcount",readcounts[i]),
                            new SQLiteParameter("category",categories[i]),
                            new SQLiteParameter("createtime",createtimes[i]),
                            new SQLiteParameter("hotflg",hotflgs[i]),
                            new SQLiteParameter("desccn",desccn[i])
                        };
                            sqlitehelper.ExecuteNonQuery(sqlitehelper.connStr, CommandType.Text, sql, pars);

                        }
                    }
                }
                else
                {
                    Console.Write("pass");
                }
            }
        }

        /// <summary>
        /// Ensures detail text exists for the thirty newest entries. For each one not yet in
        /// videosdetail it requests the detail by VoaId; a response with "total" is stored, while a
        /// null parse, a missing "total" or any exception deletes the entry from jp_videointro so
        /// InitNews no longer lists it. A deleted entry is absent on the next load, so
        /// CreateComponent inserts it again if the list still returns it and the detail is retried.
        /// </summary>
        public void InsertNewsDetailToDb()
        {
            List<String> idList = new List<String>();
            String sqlSel = "select VoaId from videosdetail";

            DataTable datatable = sqlitehelper.GetDataTable(sqlitehelper.connStr, CommandType.Text, sqlSel, null);
            int total = datatable.Rows.Count;
            for (int idcount = 0; idcount < total; idcount++)
            {
                idList.Add(datatable.Rows[idcount][0].ToString());
            }
            // Limited to the newest thirty by CreatTime, so older entries never get detail here.
            string querysql = "select VoaId from jp_videointro order by CreatTime desc limit 30";
            DataTable datatablequery = sqlitehelper.GetDataTable(sqlitehelper.connStr, CommandType.Text, querysql, null);
            int len = datatablequery.Rows.Count;
            try
            {
                for (int i = 0; i < len; i++)
                {
                    string voaId = datatablequery.Rows[i][0].ToString();
                    if (!(idList.Contains(voaId)))
                    {
                        try
                        {
                            string url = "http://apps.iyuba.cn/iyuba/textExamApi.jsp?format=json&voaid=" + voaId;
                            string htmlInfo = HttpUtils.Get(url, Encoding.GetEncoding("utf-8"));
                            JObject jo = HttpUtils.str_to_json(htmlInfo);
                            if (jo == null)
                            {
                                string delsql = "delete from jp_videointro where VoaId=@voaid";
                                // The delete runs through GetDataTable; only its effect on the
                                // table is used.
                                sqlitehelper.GetDataTable(sqlitehelper.connStr, CommandType.Text, delsql, new SQLiteParameter[] { new SQLiteParameter("voaid", voaId) });
                            }
                            else
                            {
                                if (jo["total"] != null)
                                {
                                    // The whole parsed response is passed as the parameter value.
                                    string sql = "insert into videosdetail(VoaId, detail) values(@newsid, @detail)";
                                    SQLiteParameter[] pars = new SQLiteParameter[] {
                                    new SQLiteParameter("newsid",voaId),
                                    new SQLiteParameter("detail",jo)
                                };
                                    sqlitehelper.ExecuteNonQuery(sqlitehelper.connStr, CommandType.Text, sql, pars);
                                }
                                else
                                {
                                    string delsql = "delete from jp_videointro where VoaId=@voaid";
                                    sqlitehelper.GetDataTable(sqlitehelper.connStr, CommandType.Text, delsql, new SQLiteParameter[] { new SQLiteParameter("voaid", voaId) });
                                }
                            }
                        }
                        catch
                        {
                            // A failed request for one entry deletes that entry and the loop goes
                            // on with the next.
                            string delsql = "delete from jp_videointro where VoaId=@voaid";
                            sqlitehelper.GetDataTable(sqlitehelper.connStr, CommandType.Text, delsql, new SQLiteParameter[] { new SQLiteParameter("voaid", voaId) });
                        }
                    }
                }
            }
            catch { }

        }

        /// <summary>
        /// Hand cursor over the previous and next labels, restored on leave.
        /// </summary>
        private void label1_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void label1_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void label8_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void label8_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Static, so one player is tracked across all news windows; a thumbnail click replaces it.
        /// </summary>
        static vedio player;
        /// <summary>
        /// Static as well, so the drag flag is shared by every news window while enterX and enterY
        /// belong to each one.
        /// </summary>
        static bool IsDrag = false;
        /// <summary>
        /// Pointer position inside panel2 at mouse down; each move shifts the window by the
        /// pointer's offset from it.
        /// </summary>
        int enterX;
        int enterY;

        private void label12_Click(object sender, EventArgs e)
        {
            // The minus label minimizes, since the borderless window has no caption buttons.
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Entering the form's own surface hides panel3.
        /// </summary>
        private void news_MouseEnter(object sender, EventArgs e)
        {
            this.panel3.Visible = false;
        }

        /// <summary>
        /// Clicking the label only sets the hand cursor.
        /// </summary>
        private void label26_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void label26_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void label26_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void panel2_MouseEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Starts a drag from the top strip, recording where in the strip it was grabbed.
        /// </summary>
        private void panel2_MouseDown(object sender, MouseEventArgs e)
        {
            IsDrag = true;
            enterX = e.Location.X;
            enterY = e.Location.Y;
        }

        private void panel2_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsDrag)
            {
                // The panel moves with the window, so the pointer sits at the grab point again
                // after each move. Grabbed at (100, 10) and moved to (130, 12), the window shifts
                // 30 right and 2 down.
                this.Left = this.Left + (e.Location.X - enterX);
                this.Top = this.Top + (e.Location.Y - enterY);
            }
        }

        /// <summary>
        /// Ends the drag; the reset coordinates are overwritten on the next mouse down.
        /// </summary>
        private void panel2_MouseUp(object sender, MouseEventArgs e)
        {
            IsDrag = false;
            enterX = 0;
            enterY = 0;
        }

        private void label2_Click(object sender, EventArgs e)
        {
            // The cross label closes the window, since FormBorderStyle None leaves no title bar.
            this.Close();
        }
    }
}
