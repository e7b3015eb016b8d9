/*
 * A borderless dialog that downloads one game's files into a folder under Games beside the
 * program, shows progress, and records the game in the GameSave table. The caller calls MainInfo,
 * which stores the details and starts a worker thread running _MainDownFile; that thread fetches
 * each file through _DownFile and marshals control changes to the UI thread with Invoke. The pause
 * link suspends and resumes the thread. The close picture and the 删除任务 link abort it, close the
 * streams it keeps in st and so, and delete the game folder.
 */
namespace WinForm
{
    using CSharpWin;
    using FrameWork;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.OleDb;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;

    public class frmDown : Form
    {
        private IContainer components = null;
        public const int WM_SYSCOMMAND = 0x112;
        public const int HTCAPTION = 2;
        /// <summary>
        /// A copy of GameName taken by the worker when it starts, used by Pic_Close_Click to find
        /// the folder to delete.
        /// </summary>
        private string GameNames;
        public string GameName;
        public string GameIco;
        public string GameSwf;
        public string GameID;
        public string GameType;
        public string GameSituation;
        public string Introduction;
        private Label label1;
        private Label Lb_Name;
        private LinkLabel Link_Sleep;
        private LinkLabel linkLabel2;
        private Panel panel1;
        private PictureBox Pic_Close;
        private PictureBox Pic_Loading;
        private PictureBox Pic_Min;
        private ProgressBarEx ProgressBarEx;
        private WebBrowser Wb_Banner;
        /// <summary>
        /// st and so hold the response and file streams of the file being fetched, so a cancel can
        /// close them from the UI thread.
        /// </summary>
        private Stream st;
        public const int SC_MOVE = 0xf012;
        private Stream so;
        private Thread ths;
        /// <summary>
        /// Loaded from a path relative to the current directory when the form is built, so a
        /// missing file makes the constructor throw. The hover handlers crop button images from it.
        /// </summary>
        public Image Top_Right_Btn = Image.FromFile("Skin/DefaultSkin/Top_Right_Btn.png");
        private WebClient wc = new WebClient();

        public frmDown()
        {
            this.InitializeComponent();
            this.MouseDown += new MouseEventHandler(this.Window_CanDrap);
            this.MainStyle();
            this.Wb_Banner.Url = new Uri(FrameWork.Url.ADGame);
        }

        [DllImport("user32.dll", EntryPoint="SendMessage")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        [DllImport("user32.dll", EntryPoint="ReleaseCapture")]
        public static extern bool ReleaseCapture();

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ProgressBarColorTable colorTable = new ProgressBarColorTable();
            this.label1 = new Label();
            this.panel1 = new Panel();
            this.ProgressBarEx = new ProgressBarEx();
            this.Pic_Loading = new PictureBox();
            this.linkLabel2 = new LinkLabel();
            this.Link_Sleep = new LinkLabel();
            this.Lb_Name = new Label();
            this.Wb_Banner = new WebBrowser();
            this.Pic_Min = new PictureBox();
            this.Pic_Close = new PictureBox();
            this.panel1.SuspendLayout();
            ((ISupportInitialize) this.Pic_Loading).BeginInit();
            ((ISupportInitialize) this.Pic_Min).BeginInit();
            ((ISupportInitialize) this.Pic_Close).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(11, 6);
            this.label1.Name = "label1";
            this.label1.Size = new Size(91, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "游戏下载中...";
            this.panel1.BackColor = Color.FromArgb(218, 232, 244);
            this.panel1.Controls.Add(this.ProgressBarEx);
            this.panel1.Controls.Add(this.Pic_Loading);
            this.panel1.Controls.Add(this.linkLabel2);
            this.panel1.Controls.Add(this.Link_Sleep);
            this.panel1.Controls.Add(this.Lb_Name);
            this.panel1.Location = new Point(4, 444);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(648, 120);
            this.panel1.TabIndex = 5;
            this.ProgressBarEx.BackColor = Color.FromArgb(29, 130, 205);
            this.ProgressBarEx.ColorTable = colorTable;
            this.ProgressBarEx.Location = new Point(138, 65);
            this.ProgressBarEx.Name = "ProgressBarEx";
            this.ProgressBarEx.Size = new Size(492, 30);
            this.ProgressBarEx.TabIndex = 6;
            this.Pic_Loading.Location = new Point(0, 1);
            this.Pic_Loading.Name = "Pic_Loading";
            this.Pic_Loading.Size = new Size(121, 121);
            this.Pic_Loading.TabIndex = 5;
            this.Pic_Loading.TabStop = false;
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Location = new Point(577, 35);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new Size(53, 12);
            this.linkLabel2.TabIndex = 4;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "删除任务";
            this.linkLabel2.Click += new EventHandler(this.Pic_Close_Click);
            this.Link_Sleep.AutoSize = true;
            this.Link_Sleep.Location = new Point(518, 35);
            this.Link_Sleep.Name = "Link_Sleep";
            this.Link_Sleep.Size = new Size(53, 12);
            this.Link_Sleep.TabIndex = 3;
            this.Link_Sleep.TabStop = true;
            this.Link_Sleep.Text = "暂停下载";
            this.Link_Sleep.LinkClicked += new LinkLabelLinkClickedEventHandler(this.Link_Sleep_LinkClicked);
            this.Lb_Name.AutoSize = true;
            this.Lb_Name.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.Lb_Name.Location = new Point(136, 35);
            this.Lb_Name.Name = "Lb_Name";
            this.Lb_Name.Size = new Size(26, 12);
            this.Lb_Name.TabIndex = 2;
            this.Lb_Name.Text = "111";
            this.Wb_Banner.Location = new Point(4, 27);
            this.Wb_Banner.MinimumSize = new Size(20, 20);
            this.Wb_Banner.Name = "Wb_Banner";
            this.Wb_Banner.ScrollBarsEnabled = false;
            this.Wb_Banner.Size = new Size(648, 416);
            this.Wb_Banner.TabIndex = 6;
            this.Pic_Min.BackColor = Color.Transparent;
            this.Pic_Min.Cursor = Cursors.Hand;
            this.Pic_Min.Location = new Point(597, 0);
            this.Pic_Min.Name = "Pic_Min";
            this.Pic_Min.Size = new Size(24, 17);
            this.Pic_Min.TabIndex = 7;
            this.Pic_Min.TabStop = false;
            this.Pic_Min.MouseLeave += new EventHandler(this.Pic_Min_MouseLeave);
            this.Pic_Min.Click += new EventHandler(this.Pic_Min_Click);
            this.Pic_Min.MouseEnter += new EventHandler(this.Pic_Min_MouseEnter);
            this.Pic_Close.BackColor = Color.Transparent;
            this.Pic_Close.Cursor = Cursors.Hand;
            this.Pic_Close.Location = new Point(622, 0);
            this.Pic_Close.Name = "Pic_Close";
            this.Pic_Close.Size = new Size(23, 17);
            this.Pic_Close.TabIndex = 3;
            this.Pic_Close.TabStop = false;
            this.Pic_Close.MouseLeave += new EventHandler(this.Pic_Close_MouseLeave);
            this.Pic_Close.Click += new EventHandler(this.Pic_Close_Click);
            this.Pic_Close.MouseEnter += new EventHandler(this.Pic_Close_MouseEnter);
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(656, 568);
            this.Controls.Add(this.Pic_Min);
            this.Controls.Add(this.Wb_Banner);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Pic_Close);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmDown";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmDown";
            this.TransparencyKey = Color.FromArgb(0, 65, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize) this.Pic_Loading).EndInit();
            ((ISupportInitialize) this.Pic_Min).EndInit();
            ((ISupportInitialize) this.Pic_Close).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private static string PathUnder(string baseDir, string name)
        {
            string root = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(Path.Combine(root, name));
            // Rejects any name that resolves outside baseDir or to baseDir itself. With baseDir
            // C:\App\Games, the name "..\x" gives C:\App\x and an empty name gives C:\App\Games\,
            // and both throw.
            if ((full.Length <= root.Length) || !full.StartsWith(root, StringComparison.OrdinalIgnoreCase))
            {
                // A WebException is thrown so that the WebException handler in _MainDownFile
                // reports the rejection as a missing game.
                throw new WebException("无效的文件路径: " + name);
            }
            return full;
        }

        /// <summary>
        /// Saves FileUrl into Games\FileName under its last URL segment, overwriting any existing
        /// file. The bar's maximum is reset to this file's length, so the bar restarts for each
        /// file; a response without a length leaves the bar empty. The bar is set on the UI thread.
        /// </summary>
        public void _DownFile(ProgressBar Prog, string FileUrl, string FileName)
        {
            string[] urlParts = FileUrl.Split(new char[] { '/' });
            string gameDir = PathUnder(Application.StartupPath + @"/Games", FileName);
            string filePath = PathUnder(gameDir, urlParts[urlParts.Length - 1]);
            HttpWebRequest webRequest = (HttpWebRequest) WebRequest.Create(FileUrl);
            HttpWebResponse response = (HttpWebResponse) webRequest.GetResponse();
            long contentLength = response.ContentLength;
            // ContentLength is -1 when the server sends no length, so it is clamped to 0.
            this.Invoke(new MethodInvoker(delegate { Prog.Maximum = (int) Math.Max(contentLength, 0L); }));
            this.st = response.GetResponseStream();
            this.so = new FileStream(filePath, FileMode.Create);
            long received = 0L;
            byte[] buffer = new byte[1024];
            try
            {
                for (int i = this.st.Read(buffer, 0, buffer.Length); i > 0; i = this.st.Read(buffer, 0, buffer.Length))
                {
                    received += i;
                    Application.DoEvents();
                    this.so.Write(buffer, 0, i);
                    // The value is capped at Maximum because setting it higher throws; when no
                    // length is known, Maximum is 0 and the bar stays empty.
                    this.Invoke(new MethodInvoker(delegate { Prog.Value = (int) Math.Min(received, Prog.Maximum); }));
                }
            }
            finally
            {
                // This also runs when a cancel aborts the thread, so the streams are closed on
                // that path too.
                this.so.Close();
                this.st.Close();
            }
        }

        /// <summary>
        /// Runs on the worker thread. It downloads the swf, then the icon, then the optional
        /// introduction, records the game, and closes with OK. From this point GameSwf and
        /// Introduction hold bare file names. The dialog's controls are touched on the UI thread.
        /// </summary>
        public void _MainDownFile()
        {
            try
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    this.label1.Text = "正在下载游戏 - " + this.GameName;
                    this.Lb_Name.Text = "您正在下载 " + this.GameName + " 小游戏，请稍后...";
                }));
                this.GameNames = this.GameName;
                // The folder must exist before a FileStream is opened in it; CreateDirectory does
                // nothing if it is already there.
                Directory.CreateDirectory(PathUnder(Application.StartupPath + "/Games", this.GameName));
                this._DownFile(this.ProgressBarEx, this.GameSwf, this.GameName);
                this._DownFile(this.ProgressBarEx, this.GameIco, this.GameName);
                if (this.Introduction != "")
                {
                    this._DownFile(this.ProgressBarEx, this.Introduction, this.GameName);
                }
                string[] icoParts = this.GameIco.Split(new char[] { '/' });
                string[] swfParts = this.GameSwf.Split(new char[] { '/' });
                // Splitting an empty Introduction yields one empty element, so an empty string is
                // stored for it.
                string[] introductionParts = this.Introduction.Split(new char[] { '/' });
                OleDbParameter[] countParameters = new OleDbParameter[] { OleDbHelper.MakeInParam("@GameID", OleDbType.VarChar, 1000, this.GameID) };
                // A row is added only when none has this GameID, so downloading the same game
                // again refreshes its files but keeps the first row.
                if (int.Parse(OleDbHelper.ExecuteScalar(OleDbHelper.ConnectionString, CommandType.Text, "Select Count(1) From GameSave Where GameID = @GameID", countParameters).ToString()) <= 0)
                {
                    OleDbParameter[] commandParameters = new OleDbParameter[] { OleDbHelper.MakeInParam("@GameID", OleDbType.VarChar, 1000, this.GameID), OleDbHelper.MakeInParam("@GameName", OleDbType.VarChar, 1000, this.GameName), OleDbHelper.MakeInParam("@GameSwf", OleDbType.VarChar, 1000, swfParts[swfParts.Length - 1]), OleDbHelper.MakeInParam("@GameIco", OleDbType.VarChar, 1000, icoParts[icoParts.Length - 1]), OleDbHelper.MakeInParam("@GameType", OleDbType.VarChar, 1000, this.GameType), OleDbHelper.MakeInParam("@GameSituation", OleDbType.VarChar, 1000, this.GameSituation), OleDbHelper.MakeInParam("@GameIntroduction", OleDbType.VarChar, 1000, introductionParts[introductionParts.Length - 1]) };
                    OleDbHelper.ExecuteNonQuery(OleDbHelper.ConnectionString, CommandType.Text, "Insert Into GameSave(GameID,GameName,GameSwf,GameIco,GameType,GameSituation,GameIntroduction) Values(@GameID,@GameName,@GameSwf,@GameIco,@GameType,@GameSituation,@GameIntroduction)", commandParameters);
                }
                // These are replaced after the insert, so a caller reading them once the dialog
                // returns OK gets bare file names rather than addresses.
                this.GameSwf = swfParts[swfParts.Length - 1];
                this.Introduction = introductionParts[introductionParts.Length - 1];
                this.Invoke(new MethodInvoker(delegate
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }));
            }
            catch (WebException)
            {
                // Catches HTTP failures and paths rejected by PathUnder alike, and shows both with
                // the same not-found message.
                this.Invoke(new MethodInvoker(delegate
                {
                    MessageBox.Show("您下载的游戏不存在！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.Close();
                }));
            }
            // 删除任务 aborts the thread, which ends it without a message.
            catch (Exception exception) when (!(exception is ThreadAbortException))
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    MessageBox.Show(exception.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.Close();
                }));
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void Link_Sleep_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Image image = this.Pic_Loading.Image;
            // The link's own text records the state, switching between 暂停下载 and 开始下载.
            if (this.Link_Sleep.Text == "暂停下载")
            {
                this.Link_Sleep.Text = "开始下载";
                this.Pic_Loading.Image = Image.FromFile("Skin/DefaultSkin/loadingstop.gif");
                // ths is set only by MainInfo, so this link works only after that call.
                this.ths.Suspend();
            }
            else
            {
                this.Link_Sleep.Text = "暂停下载";
                this.Pic_Loading.Image = Image.FromFile("Skin/DefaultSkin/loading.gif");
                this.ths.Resume();
            }
            // The old image is disposed only after the new one is in place, so the picture box
            // never draws a disposed image.
            image.Dispose();
        }

        /// <summary>
        /// ths is assigned only here, so pausing and closing depend on this having run first. The
        /// handle is made here, on the UI thread, so the worker can Invoke onto it before the
        /// dialog shows.
        /// </summary>
        public void MainInfo(string _GameName, string _GameIco, string _GameSwf, string _GameID, string _GameType, string _GameSituation, string _Introduction)
        {
            this.GameName = _GameName;
            this.GameIco = _GameIco;
            this.GameSwf = _GameSwf;
            this.GameID = _GameID;
            this.GameType = _GameType;
            this.GameSituation = _GameSituation;
            this.Introduction = _Introduction;
            IntPtr handle = this.Handle;
            this.ths = new Thread(new ThreadStart(this._MainDownFile));
            this.ths.Start();
        }

        private void MainStyle()
        {
            this.BackgroundImage = Image.FromFile("Skin/DefaultSkin/Down_bg.png");
            this.Pic_Loading.Image = Image.FromFile("Skin/DefaultSkin/loading.gif");
        }

        /// <summary>
        /// Handles both the close picture and the 删除任务 link.
        /// </summary>
        private void Pic_Close_Click(object sender, EventArgs e)
        {
            try
            {
                // A suspended thread must be resumed before Abort, because aborting it while
                // suspended throws. Resume throws on a thread that is not suspended, hence the
                // empty catch.
                this.ths.Resume();
            }
            catch
            {
            }
            this.ths.Abort();
            this.Dispose();
            try
            {
                // The streams may already be closed by the worker's finally block, or still null
                // if no file was started, so each close is guarded.
                this.so.Close();
            }
            catch
            {
            }
            try
            {
                this.st.Close();
            }
            catch
            {
            }
            try
            {
                // GameNames is null until the worker has started, in which case the delete throws
                // and is ignored; otherwise the whole game folder is removed with its contents.
                Directory.Delete(PathUnder(Application.StartupPath + @"/Games", this.GameNames), true);
            }
            catch
            {
            }
            this.Close();
        }

        private void Pic_Close_MouseEnter(object sender, EventArgs e)
        {
            // The 23×17 crop from (117,20) matches the box size, and the image shows only while
            // the pointer is over the box.
            this.Pic_Close.Image = ImgXY.CutImg(this.Top_Right_Btn, new Rectangle(117, 20, 23, 17));
        }

        private void Pic_Close_MouseLeave(object sender, EventArgs e)
        {
            // Assumes MouseEnter has set an image, since it disposes whatever is there and then
            // clears it.
            this.Pic_Close.Image.Dispose();
            this.Pic_Close.Image = null;
        }

        private void Pic_Min_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void Pic_Min_MouseEnter(object sender, EventArgs e)
        {
            this.Pic_Min.Image = ImgXY.CutImg(this.Top_Right_Btn, new Rectangle(92, 20, 24, 17));
        }

        private void Pic_Min_MouseLeave(object sender, EventArgs e)
        {
            this.Pic_Min.Image.Dispose();
            this.Pic_Min.Image = null;
        }

        private void Window_CanDrap(object sender, MouseEventArgs e)
        {
            // Runs for presses on the form's own surface only; presses on child controls raise
            // their own events and do not reach it.
            ReleaseCapture();
            SendMessage(this.Handle, 0xa1, HTCAPTION, 0);
        }
    }
}
