/*
 * Hosts a web game in a borderless window that draws its own frame, title bar and buttons from
 * skin images under Skin/DefaultSkin. The constructor builds the controls, then InitImages loads
 * the eight frame pieces and MainStyle cuts button faces from sprite sheets; each paint then runs
 * DrawControl, which draws the frame and also moves and sizes the browsers, caption buttons and
 * bottom panel to the current window size. MainInfo points the game browser at a URL and stores
 * the links that the bottom buttons open. Two tab pictures switch between the game browser and a
 * payment browser, tracked by _but, while _MaxMin tracks the maximize state shown by the caption
 * button. WndProc turns a 5-pixel edge band into resize zones, and a mouse press on the form body
 * starts a window drag.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Resources;
using LT.WinForm;
using System.ComponentModel;
using System.Drawing;
using System.Data.SqlClient;
using Starts.Controls;
using System.Drawing.Drawing2D;

namespace WinForm
{
    public partial class WebGames : System.Windows.Forms.Form
    {
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
        /// <summary>
        /// Window_CanDrap calls this before it sends the drag message, releasing the mouse capture
        /// that the press gave the form so the system can take over the move.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        /// <summary>
        /// Window_CanDrap's call binds to this int overload because all of its arguments are int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        const uint WM_APPCOMMAND = 0x0319;
        const uint APPCOMMAND_VOLUME_UP = 0x0a;
        const uint APPCOMMAND_VOLUME_DOWN = 0x09;
        const uint APPCOMMAND_VOLUME_MUTE = 0x08;

        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, uint wParam,
        uint lParam);

        /// <summary>
        /// Hit-test message handled in WndProc; the HT values below are the results it returns to
        /// make an edge area act as a resize border.
        /// </summary>
        const int WM_NCHITTEST = 0x0084;
        const int HTLEFT = 10;
        const int HTRIGHT = 11;
        const int HTTOP = 12;
        const int HTTOPLEFT = 13;
        const int HTTOPRIGHT = 14;
        const int HTBOTTOM = 15;
        const int HTBOTTOMLEFT = 16;
        const int HTBOTTOMRIGHT = 17;

        #region 窗体属性
        /// <summary>
        /// Frame pieces loaded by InitImages and drawn by the Draw methods on each paint; they stay
        /// null until InitImages runs, and every Draw method dereferences them, so painting before
        /// that throws.
        /// </summary>
        Image m_LeftTop, m_Top, m_RightTop, m_Left, m_Right, m_LeftBottom,
        m_Bottom, m_RightBottom;

        /// <summary>
        /// 窗体创建参数
        /// </summary>
        protected override CreateParams CreateParams
        {
            // Style is assigned, not combined with base.CreateParams.Style, so the window is
            // created with only this one style bit and the base style bits are dropped.
            get
            {
                CreateParams par = base.CreateParams;
                par.Style = 0x20000; // WS_MINIMIZEBOX
                return par;
            }
        }
        // 初始化图片
        private void InitImages()
        {
            // Image.FromFile resolves these relative paths against the current working directory
            // and throws if a file is missing, which makes the constructor fail.
            m_Top = Image.FromFile("Skin/DefaultSkin/InitImages/Pic_WebGame_middle.png");
            m_LeftTop = Image.FromFile("Skin/DefaultSkin/InitImages/Pic_WebGame_Left.png");
            m_RightTop = Image.FromFile("Skin/DefaultSkin/InitImages/Pic_WebGame_Right.png");
            m_Left = Image.FromFile("Skin/DefaultSkin/InitImages/at_left_middle.png");
            m_Right = Image.FromFile("Skin/DefaultSkin/InitImages/at_right_middle.png");
            m_LeftBottom = Image.FromFile("Skin/DefaultSkin/InitImages/at_bottom_left.png");
            m_Bottom = Image.FromFile("Skin/DefaultSkin/InitImages/at_bottom_middle.png");
            m_RightBottom = Image.FromFile("Skin/DefaultSkin/InitImages/at_bottom_right.png");
        }
        #endregion
        #region 窗口属性(图片,声音,TEXT,字符串,控制按钮位置等)


        /// <summary>
        /// 窗体背景
        /// </summary>
        [Browsable(true), Description("窗体背景")]
        public Bitmap mBackGroudImage
        {
            get { return bmpBackImage; }
            set
            {
                // Invalidate only queues a repaint; DrawControl then copies this bitmap into
                // BackgroundImage.
                bmpBackImage = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 窗体内侧背景
        /// </summary>
        [Browsable(true), Description("窗体内侧背景")]
        public Bitmap mBackInGroudImage
        {
            get { return bmpBackInImage; }
            set
            {
                // Refresh repaints at once, unlike the other setters that only invalidate;
                // DrawControl also reads a pixel of this image to set BackColor.
                bmpBackInImage = value;
                this.Refresh();
            }
        }
        /// <summary>
        /// 0 while the window is normal and 1 after Pic_Max_Click maximizes it; the Pic_Max hover
        /// handlers read it to pick which glyph to show.
        /// </summary>
        private int _MaxMin = 0;
        private Bitmap bmpBackImage = null;
        private Bitmap bmpBackInImage = null;   //窗体内侧背景
        private Bitmap bmpClose = null;
        private Bitmap bmpCloseMouseOn = null;
        private Bitmap bmpfrmTopMain = null;  //窗体标题栏主渐变背景
        /// <summary>
        /// 关闭按钮图片
        /// </summary>
        [Browsable(true), Description("关闭按钮图片")]
        public Bitmap mCloseImg
        {
            get { return bmpClose; }
            set
            {
                bmpClose = value;
                this.Invalidate();
            }
        }
        private string tag = string.Empty;
        private bool closeImgEnabled    = true;
        /// <summary>
        /// 关闭是否可用
        /// </summary>
        [Browsable(true), Description("关闭是否可用")]
        public bool mCloseBtnEnable
        {
            get { return closeImgEnabled; }
            set
            {
                closeImgEnabled = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 鼠标放到close按钮时，图片效果
        /// </summary>
        [Browsable(true), Description("鼠标放到close按钮时，图片效果")]
        public Bitmap mCloseImgMouseOn
        {
            get { return bmpCloseMouseOn; }
            set
            {
                bmpCloseMouseOn = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 窗体标题栏主渐变背景(无边框)
        /// </summary>
        [Browsable(true), Description("窗体标题栏主渐变背景")]
        public Bitmap mfrmTopMain
        {
            get { return bmpfrmTopMain; }
            set
            {
                bmpfrmTopMain = value;
                this.Invalidate();
            }
        }
        private int frmLeftMarign = 15; //窗体内容距离左边界的宽度
        private int frmBottomMargin = 6;//窗体内容距离底边界的高度
        private int frmTopHeight    = 30;//窗体标题栏的高度
        private int frmBorderWidth  = 1;
        private string frmText      = "";   //标题栏的Text
        /// <summary>
        /// 窗体内容距离左边界的宽度
        /// </summary>
        [Browsable(true), Description("窗体内容距离左边界的宽度")]
        public int mfrmLeftMarign
        {
            get { return frmLeftMarign; }
            set
            {
                // Only stores the value; unlike most setters here it does not repaint.
                frmLeftMarign = value;
            }
        }
        /// <summary>
        /// 窗体内容距离底边界的高度
        /// </summary>
        [Browsable(true), Description("窗体内容距离底边界的高度")]
        public int mfrmBottomMargin
        {
            get { return frmBottomMargin; }
            set
            {
                frmBottomMargin = value;
            }
        }
        /// <summary>
        /// 窗体标题栏的高度
        /// </summary>
        [Browsable(true), Description("窗体标题栏的高度")]
        public int mfrmTopHeight
        {
            get { return frmTopHeight; }
            set
            {
                // The if covers only the assignment, so the height is stored only while
                // mfrmTopMain is set, yet Invalidate runs on every set.
                if (bmpfrmTopMain != null) frmTopHeight = value; this.Invalidate();
            }
        }
        [Browsable(true)]
        public int mfrmBorderWidth
        {
            get { return frmBorderWidth; }
            set
            {
                frmBorderWidth = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 标题栏的Text
        /// </summary>
        [Browsable(true)]
        public string mfrmText
        {
            get { return frmText; }
            set
            {
                // When non-empty, DrawControl draws this text in white with the dialog font at
                // client point (10, 7).
                frmText = value;
                this.Invalidate();
            }
        }
        #endregion
        private void DrawLeftTop(Graphics graph)
        {
            // Each Draw method creates and disposes its own brush on every paint; this corner is
            // filled once at the origin at the image's natural size.
            Brush xBrush = new TextureBrush(m_LeftTop, new Rectangle(0, 0, m_LeftTop.Width, m_LeftTop.Height));
            graph.FillRectangle(xBrush, 0, 0, m_LeftTop.Width, m_LeftTop.Height);
            xBrush.Dispose();
        }

        private void DrawTop(Graphics graph)
        {
            Brush xBrush = new TextureBrush(m_Top, new Rectangle(0, 0, m_Top.Width, m_Top.Height));
            // The texture repeats from the graphics origin across the strip between the two side
            // pieces; the strip width is Width minus both side widths.
            graph.FillRectangle(xBrush, m_Left.Width, 0, this.Width - m_Left.Width - m_Right.Width, m_Top.Height);
            xBrush.Dispose();
        }

        private void DrawRightTop(Graphics graph)
        {
            TextureBrush xBrush = new TextureBrush(m_RightTop, new Rectangle(0, 0, m_RightTop.Width, m_RightTop.Height));

            // Moving the texture origin to the rectangle's left edge makes the image start there;
            // without it the brush would tile from (0, 0) and show whatever slice of the image
            // falls at that x.
            xBrush.TranslateTransform(this.Width - m_RightTop.Width, 0);

            graph.FillRectangle(xBrush, this.Width - m_RightTop.Width, 0, m_RightTop.Width, m_RightTop.Height);
            xBrush.Dispose();
        }

        private void DrawLeft(Graphics graph)
        {
            Brush xBrush = new TextureBrush(m_Left, new Rectangle(0, 0, m_Left.Width, m_Left.Height));

            // The column takes the width of m_LeftTop and the height left between the top-left and
            // bottom-left corners.
            graph.FillRectangle(xBrush, 0, m_LeftTop.Height, m_LeftTop.Width
                , this.Height - m_LeftBottom.Height - m_LeftTop.Height);
            xBrush.Dispose();
        }

        private void DrawRight(Graphics graph)
        {
            TextureBrush xBrush = new TextureBrush(m_Right, new Rectangle(0, 0, m_Right.Width, m_Right.Height));

            // Translating to the strip's top-left corner aligns the texture with the strip in both
            // axes, as in DrawRightTop.
            xBrush.TranslateTransform(this.Width - m_Right.Width, m_RightTop.Height);

            graph.FillRectangle(xBrush, this.Width - m_Right.Width,
             m_RightTop.Height, m_Right.Width, this.Height - m_RightBottom.Height - m_RightTop.Height);
            xBrush.Dispose();
        }

        private void DrawLeftBottom(Graphics graph)
        {
            // Bottom corners use DrawImage rather than a brush, since each fills exactly one
            // image-sized area.
            graph.DrawImage(m_LeftBottom, 0, this.Height - m_LeftBottom.Height,
                m_LeftBottom.Width, m_LeftBottom.Height);
        }

        private void DrawBottom(Graphics graph)
        {
            TextureBrush xBrush = new TextureBrush(m_Bottom);

            // The texture origin moves to the strip start so the bottom image lines up with the
            // strip's top edge whatever the form height is.
            xBrush.TranslateTransform(m_LeftBottom.Width, this.Height - m_Bottom.Height);
            graph.FillRectangle(xBrush, m_LeftBottom.Width,
             this.Height - m_Bottom.Height,
                this.Width - m_RightBottom.Width - m_LeftBottom.Width,
                m_Bottom.Height);
            xBrush.Dispose();
        }

        private void DrawRightBottom(Graphics graph)
        {
            graph.DrawImage(m_RightBottom, this.Width - m_RightBottom.Width,
                this.Height - m_RightBottom.Height,
                m_RightBottom.Width, m_RightBottom.Height);
        }

        private void DrawPanel(Graphics graph)
        {
            // Fills the area inside the frame with near-white; DrawControl calls it after the
            // backgrounds and edges, so it covers whatever they drew inside that rectangle.
            Brush xBrush = new SolidBrush(Color.FromArgb(250, 250, 250));
            graph.FillRectangle(xBrush, m_Left.Width, m_LeftTop.Height,
                this.Width - m_Left.Width - m_Right.Width,
                this.Height - m_LeftTop.Height - m_RightBottom.Height);
            xBrush.Dispose();
        }

        /// <summary>
        /// Stores the links used by Btn_Home, Btn_KF and Btn_Money, then shows the game name and
        /// loads GameSwf into the game browser.
        /// </summary>
        public void MainInfo(string GameName, string GameSwf, string _GameWebUrl, string _GameContact, string _GameMoney)
        {
            // Assigned before the try so the links are kept even if loading the icon fails.
            GameWebUrl = _GameWebUrl;
            GameContact = _GameContact;
            GameMoney = _GameMoney;

            try
            {
                Lb_GameName.Text = GameName;
                this.Text = GameName;
                // Reads Games/GameName/WebIco.jpg relative to the working directory; if it fails,
                // the exception skips the Url line below and the catch sets the Url instead, so
                // the game still loads without the icon.
                Pic_logo.Image = Image.FromFile("Games/" + GameName + "/WebIco.jpg");
                Wb_Game.Url = new Uri(GameSwf);
            }
            catch (Exception)
            {
                // If GameSwf is not a valid absolute URI, this second new Uri throws as well and
                // the exception leaves MainInfo.
                Wb_Game.Url = new Uri(GameSwf);
            }

        }

        string GameWebUrl;
        string GameContact;
        string GameMoney;

        #region 构造函数
        /// <summary>
        /// Sprite sheets loaded as field initializers, which run before the constructor body, so
        /// MainStyle and the event handlers can cut from them; a missing file makes construction
        /// throw.
        /// </summary>
        public Image Game_Btn_Zoom = Image.FromFile("Skin/DefaultSkin/Game_Btn_Zoom.png");
        public Image Top_Right_Btn = Image.FromFile("Skin/DefaultSkin/Top_Right_Btn.png");
        public Image WebGames_Tab = Image.FromFile("Skin/DefaultSkin/WebGames_Tab.png");
        public Image Tab_Close = Image.FromFile("Skin/DefaultSkin/Tab_Close.png");

        public WebGames()
        {
            // Controls must exist before MainFrom assigns their images; the MouseDown handler
            // covers only presses on the form surface, since child controls receive their own
            // mouse events.
            InitializeComponent();
            MouseDown += new MouseEventHandler(Window_CanDrap);
            MainFrom();
        }
        public void MainFrom()
        {
            // With UserPaint and AllPaintingInWmPaint the form does all of its drawing in OnPaint,
            // and ResizeRedraw repaints the whole window on each resize so DrawControl lays the
            // controls out again.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // InitImages must run before the first paint, because DrawControl dereferences the
            // frame images.
            InitImages();
            MainStyle();
        }
        private void MainStyle()
        {
            // Replaces the icon that InitializeComponent set from resources with the one in the
            // skin folder.
            Icon = new System.Drawing.Icon("Skin/DefaultSkin/Ico/WebGame_Logo.ico");
            // On Top_Right_Btn, x picks the glyph (142 minimize, 167 maximize, 192 the glyph used
            // while maximized, 217 close) and y = 0 is the normal row, while the hover handlers
            // cut y = 20.
            Pic_Min.Image = ImgXY.CutImg(Top_Right_Btn, new Rectangle(142,0,25,19));
            Pic_Max.Image = ImgXY.CutImg(Top_Right_Btn, new Rectangle(167,0,25,19));
            Pic_Close.Image = ImgXY.CutImg(Top_Right_Btn, new Rectangle(217,0,24,19 ));
            // These first tab cuts are 80 high, while the click and hover handlers later cut
            // 26-high rows at y = 0, 27 and 54.
            Pic_Button_1.BackgroundImage = ImgXY.CutImg(WebGames_Tab, new Rectangle(0,0,148,80));
            Pic_Button_2.BackgroundImage = ImgXY.CutImg(WebGames_Tab, new Rectangle(0,81,148,80));
            Pic_Win_Close.BackgroundImage = ImgXY.CutImg(Tab_Close, new Rectangle(26,13,12,12));
            Pic_Ico.Image = System.Drawing.Image.FromFile("Skin/DefaultSkin/Ico/WebGame_Logo.png");
            Pan_Pic_Left.Image = System.Drawing.Image.FromFile("Skin/DefaultSkin/InitImages/Pan_Button_left.png");
            Pan_Button.BackgroundImage = System.Drawing.Image.FromFile("Skin/DefaultSkin/InitImages/Pan_Button_middle.png");
            Pan_Pic_Right.Image = System.Drawing.Image.FromFile("Skin/DefaultSkin/InitImages/Pan_Button_right.png");
            // On Game_Btn_Zoom, y picks the button (90, 120, 210, 240, 300) and x its state: 0
            // normal, 43 after a click, 86 while hovered.
            Img_CW.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(0,90,43,29));
            Btn_Home.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(0,120,43,29));
            Btn_KF.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(0,210,43,29));
            Btn_Money.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(0,240,43,29));
            Btn_Clear.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(0,300,43,29));

        }
        #endregion
        #region 窗体事件重构方法（添加其他内容，如窗体样式）
        protected override void OnPaint(PaintEventArgs pe)
        {
            try
            {
                // Any exception from DrawControl, such as an image that failed to load, lands in
                // the catch, which tells the user and closes the window.
                base.OnPaint(pe);
              
                DrawControl(pe.Graphics);
            }
            catch
            {
                MessageBox.Show("窗体未初始化完毕，请关闭本窗口重新打开。");
                this.Close();
            }
        }
        internal void DrawControl(Graphics g)
        {
            try
            {
                // Skips all drawing and layout while the form is hidden.
                if (!this.Visible) return;
                if (mBackGroudImage != null)
                    this.BackgroundImage = mBackGroudImage;
                int top = 22;
                int left = 0;
                #region 绘制窗体内底色

                if (mBackInGroudImage != null)
                {
                    // The inner background starts 22 pixels down and is stretched into a rectangle
                    // 15/10 of the client width in integer math; a 1008 x 688 client gives 1512 x
                    // 666.
                    Rectangle SR = new Rectangle(left, top
                        , this.ClientRectangle.Width * 15 / 10,
                    this.ClientRectangle.Height - top);
                    Rectangle RD = new Rectangle(0, 0, mBackInGroudImage.Width, mBackInGroudImage.Height);
                    g.DrawImage(mBackInGroudImage, SR, RD, GraphicsUnit.Pixel);
                }
                #endregion

                #region 绘制标题栏背景(无边框风格 StyleNoBoder)
                // Without a title image the bar is filled with a solid colour, inset 2 pixels and
                // frmTopHeight tall.
                if (mfrmTopMain == null)
                {
                    Rectangle rec = new Rectangle(2, 2
                        , this.ClientRectangle.Width - 4, frmTopHeight);
                    g.FillRectangle(Brushes.CornflowerBlue, rec);
                }

                #endregion

                #region 绘制标题栏背景(无边框风格，主流渐变图片模式 StyleNoBoder)
                if (mfrmTopMain != null)
                {
                    // Tiles the title image across the width with recNum + 1 tiles, and any tile
                    // that would pass the right edge is clamped to end flush with it. For a
                    // 1008-wide client and a 100-wide tile, recNum = 10, tiles 0 to 9 sit at x = 0
                    // to 900 and tile 10 moves from 1000 to 908.
                    int remainWidth = this.ClientRectangle.Width - left * 2;
                    int recNum = remainWidth / mfrmTopMain.Width;
                    for (int i = 0; i < recNum + 1; i++)
                    {
                        int x = left + mfrmTopMain.Width * i;
                        if (x >= this.ClientRectangle.Right - left - mfrmTopMain.Width)
                            x = this.ClientRectangle.Right - left - mfrmTopMain.Width;
                        Rectangle rec = new Rectangle(x, 1, mfrmTopMain.Width, 25);
                        g.DrawImage(mfrmTopMain, rec);
                    }
                }
                #endregion

                // Edges are drawn first and DrawPanel last, so the panel colour wins inside the
                // frame.
                DrawTop(g);
                DrawLeftTop(g);
                DrawRightTop(g);
                DrawLeft(g);
                DrawRight(g);
                DrawLeftBottom(g);
                DrawBottom(g);
                DrawRightBottom(g);

                DrawPanel(g);

                // Layout is redone on every paint: the browsers fill the area between the 32-pixel
                // title zone and the 56-pixel bottom panel with 4 pixels on each side, so a 1008 x
                // 688 form gives 1000 x 600.
                Wb_Game.Height = this.Height - 56 - 32;
                Wb_Game.Width = this.Width - 8;

                // The payment browser sits at the same spot as the game browser; the tab handlers
                // keep only one of the two visible.
                WBGame_Money.Location = new Point(4, 32);
                WBGame_Money.Height = this.Height - 56 - 32;
                WBGame_Money.Width = this.Width - 8;

                // Caption buttons are anchored to the right edge 25 pixels apart; for a width of
                // 1008, close, maximize and minimize sit at x = 974, 949 and 924.
                Pic_Close.Location = new Point(this.Width - 34, 0);
                Pic_Max.Location = new Point(this.Width - 59, 0);
                Pic_Min.Location = new Point(this.Width - 84, 0);
                
                // The bottom panel follows the form height, and its right cap moves to the panel's
                // last 8 pixels, e.g. x = 992 for a 1000-wide panel.
                Pan_Button.Location = new Point(4, this.Height - 56);
                Pan_Button.Width = this.Width - 8;
                Pan_Pic_Right.Location = new Point(Pan_Button.Width - 8, 0);

                #region 绘制标题栏文字

                if (mfrmText != string.Empty)
                {
                    Point pf = new Point(this.ClientRectangle.Left + 10,
                     this.ClientRectangle.Top + 7);
                    TextRenderer.DrawText(g, mfrmText, SystemFonts.DialogFont, pf, Color.White);
                }
                #endregion

                // BackColor is taken from pixel (1, 1) of the inner image so the form colour
                // matches that image.
                if (this.mBackInGroudImage != null)
                    this.BackColor = this.mBackInGroudImage.GetPixel(1, 1);
            }
            catch
            {
                // OnPaint reports it and closes the window.
                throw;
            }


        }



        #endregion
        #region 窗口鼠标进入，离开，点击事件

        private void Pic_Close_MouseEnter(object sender, EventArgs e)
        {
            Pic_Close.Image = ImgXY.CutImg(Top_Right_Btn, new Rectangle(217, 20, 24, 19));
        }

        private void Pic_Close_MouseLeave(object sender, EventArgs e)
        {
            Pic_Close.Image = ImgXY.CutImg(Top_Right_Btn, new Rectangle(217, 0, 24, 19));
        }
        private void Pic_Max_MouseEnter(object sender, EventArgs e)
        {
            // Hover row y = 20; x follows _MaxMin so the hover face matches the glyph currently
            // shown.
            if (_MaxMin == 0)
            {
                Pic_Max.Image = ImgXY.CutImg(Top_Right_Btn, new Rectangle(167, 20, 25, 19));
            }
            else
            {
                Pic_Max.Image = ImgXY.CutImg(Top_Right_Btn, new Rectangle(192, 20, 25, 19));
            }
        }

        private void Pic_Max_MouseLeave(object sender, EventArgs e)
        {
            if (_MaxMin == 0)
            {
                Pic_Max.Image = ImgXY.CutImg(Top_Right_Btn, new Rectangle(167, 0, 25, 19));
            }
            else
            {
                Pic_Max.Image = ImgXY.CutImg(Top_Right_Btn, new Rectangle(192, 0, 25, 19));
            }
        }

        private void Pic_Max_Click(object sender, EventArgs e)
        {
            if (_MaxMin == 0)
            {
                // MaximumSize is capped to the primary screen's working area before maximizing,
                // which limits the maximized borderless window to that area; restoring leaves the
                // cap in place.
                this.MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                this._MaxMin = 1;
                Pic_Max.Image = ImgXY.CutImg(Top_Right_Btn, new Rectangle(192, 0, 25, 19));
            }
            else
            {
                this.WindowState = System.Windows.Forms.FormWindowState.Normal;
                this._MaxMin = 0;
                Pic_Max.Image = ImgXY.CutImg(Top_Right_Btn, new Rectangle(167, 0, 25, 19));
            }
        }
     
        private void Pic_Close_Click(object sender, EventArgs e)
        {
            Dispose();
            this.Close();
        }

        private void Pic_Min_MouseEnter(object sender, EventArgs e)
        {
            Pic_Min.Image = ImgXY.CutImg(Top_Right_Btn, new Rectangle(142, 20, 25, 19));
        }

        private void Pic_Min_MouseLeave(object sender, EventArgs e)
        {
            Pic_Min.Image = ImgXY.CutImg(Top_Right_Btn, new Rectangle(142,0, 25, 19));
        }

        private void Pic_Min_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void WebGames_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape puts the layout back: it restores the window, undocks Wb_Game, shows the
            // bottom panel, moves the browser to (4, 26) and resets the maximize state and glyph.
            if (e.KeyData == Keys.Escape)
            {
                this.WindowState = FormWindowState.Normal;
                Wb_Game.Dock = System.Windows.Forms.DockStyle.None;
                Pan_Button.Visible = true;
                Wb_Game.Location = new Point(4, 26);
                this._MaxMin = 0;
                Pic_Max.Image = ImgXY.CutImg(Top_Right_Btn, new Rectangle(167, 0, 25, 19));
            }
        }
        private void Img_CW_Click(object sender, EventArgs e)
        {
            Img_CW.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(43,90,43,29));
            // WebBrowser.Refresh reloads the current page, restarting the game; the button keeps
            // its clicked face until the mouse leaves.
            this.Wb_Game.Refresh();
        }

        private void Pic_Button_1_Paint(object sender, PaintEventArgs e)
        {

            // The label is hidden and its text drawn onto the tab instead. Its form position is
            // shifted into tab coordinates: (71, 11) minus (43, 4) gives (28, 7).
            Lb_GameName.Visible = false;
            if (Pic_Button_1.Visible)
            {
                Brush brush = new SolidBrush(Lb_GameName.ForeColor);
                e.Graphics.DrawString(Lb_GameName.Text,
                    Lb_GameName.Font, brush,
                    Lb_GameName.Left - this.Pic_Button_1.Left, Lb_GameName.Top - Pic_Button_1.Top);
                brush.Dispose();
            }
        }

        private void Pic_Button_2_Paint(object sender, PaintEventArgs e)
        {
            // Same shift as the game tab: (223, 11) minus (195, 4) gives (28, 7).
            Lb_MoneyName.Visible = false;
            Brush brush = new SolidBrush(Lb_MoneyName.ForeColor);
            e.Graphics.DrawString(Lb_MoneyName.Text,
                                Lb_MoneyName.Font, brush,
                                Lb_MoneyName.Left - this.Pic_Button_2.Left, Lb_MoneyName.Top - Pic_Button_2.Top);
            brush.Dispose();
        }

        #endregion
        /// <summary>
        /// Active tab: 1 shows Wb_Game and 2 shows WBGame_Money. The hover handlers change only the
        /// tab that is not active, so the active tab face is left as set.
        /// </summary>
        int _but = 1;

        private void Pic_Button_1_Click(object sender, EventArgs e)
        {
            // Row y = 0 of WebGames_Tab is the active face and y = 27 the inactive one; the close
            // glyph is switched to match the game tab being active.
            Pic_Button_2.BackgroundImage = ImgXY.CutImg(WebGames_Tab, new Rectangle(0,27,148,26));
            Pic_Button_1.BackgroundImage = ImgXY.CutImg(WebGames_Tab, new Rectangle(0,0,148,26));
            Pic_Win_Close.Image = ImgXY.CutImg(Tab_Close, new Rectangle(13,13,12,12));
            WBGame_Money.Visible = false;
            Wb_Game.Visible = true;
            _but = 1;
        }

        private void Pic_Button_2_Click(object sender, EventArgs e)
        {
            Pic_Button_2.BackgroundImage = ImgXY.CutImg(WebGames_Tab, new Rectangle(0,0,148,26));
            Pic_Button_1.BackgroundImage = ImgXY.CutImg(WebGames_Tab, new Rectangle(0,27,148,26));
            Pic_Win_Close.Image = ImgXY.CutImg(Tab_Close, new Rectangle(0,13,12,12));
            WBGame_Money.Visible = true;
            Wb_Game.Visible = false;
            _but = 2;
        }

        private void Pic_Button_2_MouseEnter(object sender, EventArgs e)
        {
            if (_but != 2)
            {
                // Row y = 54 is the hover face of an inactive tab.
                Pic_Button_2.BackgroundImage = ImgXY.CutImg(WebGames_Tab, new Rectangle(0,54,148,26));
                Pic_Win_Close.Image = ImgXY.CutImg(Tab_Close, new Rectangle(26,13,12,12));
            }
        }

        private void Pic_Button_2_MouseLeave(object sender, EventArgs e)
        {
            if (_but != 2)
            {
                Pic_Button_2.BackgroundImage = ImgXY.CutImg(WebGames_Tab, new Rectangle(0,27,148,26));
                Pic_Win_Close.Image = ImgXY.CutImg(Tab_Close, new Rectangle(13,13,12,12));
            }
        }

        private void Pic_Button_1_MouseEnter(object sender, EventArgs e)
        {
            if (_but != 1)
            {
                Pic_Button_1.BackgroundImage = ImgXY.CutImg(WebGames_Tab, new Rectangle(0,54,148,26));
            }
        }

        private void Pic_Button_1_MouseLeave(object sender, EventArgs e)
        {
            if (_but != 1)
            {
                Pic_Button_1.BackgroundImage = ImgXY.CutImg(WebGames_Tab, new Rectangle(0,27,148,26));
            }
        }

        private void Pic_Win_Close_MouseEnter(object sender, EventArgs e)
        {
            // The close glyph has separate artwork for each active tab; this picks the hover
            // version by _but, and MouseLeave picks the matching normal one.
            if (_but != 1)
            {
                Pic_Win_Close.Image = ImgXY.CutImg(Tab_Close, new Rectangle(13,0,12,12));
            }
            else
            {
                Pic_Win_Close.Image = ImgXY.CutImg(Tab_Close, new Rectangle(39,0,12,12));
            }
        }

        private void Pic_Win_Close_MouseLeave(object sender, EventArgs e)
        {
            if (_but != 1)
            {
                Pic_Win_Close.Image = ImgXY.CutImg(Tab_Close, new Rectangle(0,0,12,12));
            }
            else
            {
                Pic_Win_Close.Image = ImgXY.CutImg(Tab_Close, new Rectangle(26,0,12,12));
            }
        }

        private void Btn_Money_Click(object sender, EventArgs e)
        {
            // Loads GameMoney into the payment browser on every click, so MainInfo must have
            // stored an absolute URI or new Uri throws; it then reveals the second tab and its
            // close glyph and switches to that tab as Pic_Button_2_Click does.
            Btn_Money.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(43,240,43,29));
            WBGame_Money.Url = new Uri(GameMoney);
            Pic_Win_Close.Visible = true;
            Pic_Button_2.Visible = true;
            Lb_MoneyName.Visible = true;

            Pic_Button_2.BackgroundImage = ImgXY.CutImg(WebGames_Tab, new Rectangle(0,0,148,26));
            Pic_Button_1.BackgroundImage = ImgXY.CutImg(WebGames_Tab, new Rectangle(0,27,148,26));
            Pic_Win_Close.Image = ImgXY.CutImg(Tab_Close, new Rectangle(0,13,12,12));

            WBGame_Money.Visible = true;
            Wb_Game.Visible = false;
            _but = 2;
        }

        private void Pic_Win_Close_Click(object sender, EventArgs e)
        {
            // Hides the second tab and returns to the game; WBGame_Money keeps its page until the
            // next Btn_Money click reloads it.
            Pic_Win_Close.Visible = false;
            Pic_Button_2.Visible = false;
            Lb_MoneyName.Visible = false;

            Pic_Button_1.BackgroundImage = ImgXY.CutImg(WebGames_Tab, new Rectangle(0,0,148,26));

            WBGame_Money.Visible = false;
            Wb_Game.Visible = true;
            _but = 1;
        }

        private void Btn_KF_Click(object sender, EventArgs e)
        {
            Btn_KF.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(43,210,43,29));
            // Opens GameContact in a separate iexplore.exe process, passing the string as that
            // program's command-line argument.
            System.Diagnostics.Process.Start("iexplore.exe", GameContact);
        }

        private void Btn_Home_Click(object sender, EventArgs e)
        {
            Btn_Home.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(43,120,43,29));
            System.Diagnostics.Process.Start("iexplore.exe", GameWebUrl);
        }

        private void Img_CW_MouseEnter(object sender, EventArgs e)
        {
            Img_CW.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(86,90,43,29));
        }

        private void Img_CW_MouseLeave(object sender, EventArgs e)
        {
            Img_CW.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(0,90,43,29));
        }

        private void Btn_Home_MouseEnter(object sender, EventArgs e)
        {
            Btn_Home.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(86,120,43,29));
        }

        private void Btn_Home_MouseLeave(object sender, EventArgs e)
        {
            Btn_Home.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(0,120,43,29));
        }

        private void Btn_KF_MouseEnter(object sender, EventArgs e)
        {
            Btn_KF.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(86,210,43,29));
        }

        private void Btn_KF_MouseLeave(object sender, EventArgs e)
        {
            Btn_KF.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(0,210,43,29));
        }

        private void Btn_Money_MouseEnter(object sender, EventArgs e)
        {
            Btn_Money.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(86,240,43,29));
        }

        private void Btn_Money_MouseLeave(object sender, EventArgs e)
        {
            Btn_Money.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(0,240,43,29));
        }

        private void Btn_Clear_Click(object sender, EventArgs e)
        {
            // Only swaps in the clicked face; no other action is attached to this button in this
            // class.
            Btn_Clear.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(43,300,43,29));
        }

        private void Btn_Clear_MouseEnter(object sender, EventArgs e)
        {
            Btn_Clear.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(86,300,43,29));
        }

        private void Btn_Clear_MouseLeave(object sender, EventArgs e)
        {
            Btn_Clear.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(0,300,43,29));
        }


        protected override void WndProc(ref Message m)
        {
            // Base runs first so its hit-test result stays in m.Result for any point this code
            // does not override.
            base.WndProc(ref m);
            switch (m.Msg)
            {
                case WM_NCHITTEST:
                    // LParam packs screen coordinates as X in the low 16 bits and Y in the high 16
                    // bits, each signed. For example, 0x01F40064 gives X = 0x64 = 100 and Y = 0x1F4 =
                    // 500, and 0x01F4FF9C gives X = -100 on a monitor left of the primary one. They
                    // are converted to client coordinates next so they can be compared with
                    // ClientSize.
                    Point pt = new Point((short)(long)m.LParam, (short)((long)m.LParam >> 16));
                    pt = this.PointToClient(pt);
                    // In the 5-pixel band, X decides left, right or neither, then Y picks the
                    // corner or side. For a 1008 x 688 client, (1005, 686) gives HTBOTTOMRIGHT;
                    // the middle column sets a result only at the top or bottom, so interior
                    // points keep the base result.
                    if (pt.X <= 5)
                    {
                        if (pt.Y <= 5) m.Result = (IntPtr)HTTOPLEFT;
                        else if (pt.Y >= this.ClientSize.Height - 5) m.Result = (IntPtr)HTBOTTOMLEFT;
                        else m.Result = (IntPtr)HTLEFT;
                    }
                    else if (pt.X >= this.ClientSize.Width - 5)
                    {
                        if (pt.Y <= 5) m.Result = (IntPtr)HTTOPRIGHT;
                        else if (pt.Y >= this.ClientSize.Height - 5) m.Result = (IntPtr)HTBOTTOMRIGHT;
                        else m.Result = (IntPtr)HTRIGHT;
                    }
                    else
                    {
                        if (pt.Y <= 5) m.Result = (IntPtr)HTTOP;
                        else if (pt.Y >= this.ClientSize.Height - 5) m.Result = (IntPtr)HTBOTTOM;
                    }
                    break;
            }
        }

        // 拖动窗体（模拟在标题栏按下鼠标左键）
        private void Window_CanDrap(object sender, MouseEventArgs e)
        {
            // Any mouse button starts the drag, since the pressed button is not checked.
            ReleaseCapture();
            SendMessage(this.Handle, 0x00A1, HTCAPTION, 0);
        }
    }
}
