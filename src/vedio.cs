using System;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace chatroom
{
    /// <summary>
    /// The player window of one lesson. url is the stream address, or the local file once the
    /// lesson is downloaded.
    /// </summary>
    public partial class vedio : Form
    {
        string url;
        string id;
        /// <summary>
        /// The download folder that news lists, with files named by VoaId and ending in .mp4.
        /// </summary>
        string path = Application.StartupPath + "\\mp4";

        public vedio(string url, string id, string time)
        {
            InitializeComponent();
            this.url = url;
            this.id = id;
            axWindowsMediaPlayer1.URL = url;
            label1.Text = time;
            // A downloaded lesson plays from its local file and has nothing to download.
            button1.Visible = !File.Exists(url);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            using (WebClient client = new WebClient())
            {
                client.DownloadFile(url, path + "\\" + id + ".mp4");
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
