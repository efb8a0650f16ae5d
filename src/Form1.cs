/*
 * Reads a URL from the application settings, fetches a JSON document from it through HttpHelper,
 * downloads the first listed image into the application's base folder and shows it zoomed. A
 * failed fetch or download is reported in a message box instead.
 */
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace WindowsFormsApp1
{
    /// <summary>
    /// 主窗口：获取、保存并显示每日图片
    /// </summary>
    public class Form1 : Form
    {
        Button button1 = new Button { Text = "获取每日图片", Dock = DockStyle.Top };
        PictureBox pictureBox1 = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };

        public Form1()
        {
            Text = "每日图片";
            Controls.Add(pictureBox1);
            // The control added last is docked first, so the button takes the top strip and the
            // picture box fills what remains.
            Controls.Add(button1);
            button1.Click += button1_Click;
        }

        /// <summary>
        /// 获取每日图片，保存本地并显示
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string address = ConfigurationManager.AppSettings["BingUrl"];
            HttpHelper http = new HttpHelper();
            string text = http.GetDocumentText(address, "utf-8");
            if (text == null)
            {
                MessageBox.Show("无法获取返回值");
                return;
            }
            // Only the first entry is used, and an empty images array throws here.
            Image image = JsonConvert.DeserializeObject<BingImageJson>(text).images[0];
            // Trimming before appending leaves exactly one trailing separator, whether or not
            // BaseDirectory ended with one.
            string folder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // A relative image url is resolved against the configured address, so "/x.jpg" gets
            // that host, while an absolute url stays unchanged.
            string path = http.DownLoadImg(new Uri(new Uri(address), image.url).ToString(), folder);
            if (path != null)
                pictureBox1.Load(path);
            else
                MessageBox.Show("无法下载图片");
        }
    }
}
