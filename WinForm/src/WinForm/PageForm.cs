namespace WinForm
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 显示一个网页的窗体（Login、Regedit、Advertisement）
    /// </summary>
    public class PageForm : Form
    {
        protected WebBrowser Wb_Page;

        /// <summary>
        /// new Uri throws for a relative or malformed url. By then the browser control has already
        /// been added.
        /// </summary>
        public PageForm(string url, string title, int width, int height)
        {
            Wb_Page = new WebBrowser();
            Wb_Page.Dock = DockStyle.Fill;
            Wb_Page.ScrollBarsEnabled = false;
            Controls.Add(Wb_Page);
            ClientSize = new Size(width, height);
            Text = FrameWork.Common.GameUserName + " - " + title;
            Icon = new Icon("Skin/DefaultSkin/Ico/Logo.ico");
            StartPosition = FormStartPosition.CenterParent;
            Wb_Page.Url = new Uri(url);
        }
    }
}
