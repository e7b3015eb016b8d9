/*
 * Hosts a Flash game in a borderless WinForms window that paints its own skinned frame and toolbar
 * and drives the system wave volume. The owner calls MainInfo, or MainDate, which reads the owning
 * frmMain, to load the game's swf from the Games folder under the startup directory and, when the
 * file exists, its instruction page. OnPaint runs DrawControl, which draws the frame from eight
 * edge images loaded by InitImages and also moves and resizes the Flash control, title buttons and
 * toolbar to the current size. DrawControlSum switches that work off in full-screen mode until
 * Escape switches it back on. Buttons swap slices cut from two shared skin images, and the volume
 * slider, mute checkbox and sound button share CalcVol and trackWaveNum with the waveOut calls.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using FrameWork;
using System.Data.OleDb;
using System.Net.Sockets;

namespace WinForm
{
    /// <summary>
    /// 游戏窗体类
    /// </summary>
    public class Games : Form
    {
        #region 拖动窗口
        /// <summary>
        ///  拖动窗口
        /// </summary>
        public const int WM_SYSCOMMAND = 0x112;

        public const int SC_MOVE = 0xF012;

        /// <summary>
        /// Hit-test value that Window_CanDrap passes as wParam, so the press is reported as one on
        /// the caption area.
        /// </summary>
        public const int HTCAPTION = 0x0002;

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Int-typed overload used by Window_CanDrap; a second overload with uint arguments and an
        /// IntPtr result follows.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        //声音控制思路，如果是按钮点击，只调用该方法，不处理滑动条进度
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, uint wParam, uint lParam);
        
        private const uint WM_APPCOMMAND = 0x319;

        private const uint APPCOMMAND_VOLUME_UP = 0xa;

        private const uint APPCOMMAND_VOLUME_DOWN = 0x9;

        private const uint APPCOMMAND_VOLUME_MUTE = 0x8;

        /// <summary>
        /// 获取 音量值
        /// </summary>
        [DllImport("winmm.dll")]
        public static extern int waveOutGetVolume(IntPtr hwo, out uint dwVolume);

        /// <summary>
        /// 设置音量值
        /// </summary>
        [DllImport("winmm.dll")]
        public static extern int waveOutSetVolume(IntPtr hwo, uint dwVolume);

        #endregion

        #region 大小改变

        /// <summary>
        /// Non-client hit-test message and the border hit codes that WndProc returns for it to give
        /// the borderless form resize edges.
        /// </summary>
        private const int WM_NCHITTEST = 0x0084;
        private const int HTLEFT = 10;
        private const int HTRIGHT = 11;
        private const int HTTOP = 12;
        private const int HTTOPLEFT = 13;
        private const int HTTOPRIGHT = 14;
        private const int HTBOTTOM = 15;
        private const int HTBOTTOMLEFT = 16;
        private const int HTBOTTOMRIGHT = 17;

        /// <summary>
        /// 可以在框体上拖着边框改变大小2
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // This message number is swallowed: the result is set to zero and the base handler
            // never sees it.
            if (m.Msg == 0x0204)
            {
                m.Result = System.IntPtr.Zero;
                return;
            }
            // The base handler runs first so that Result already holds the default hit code; the
            // border checks below overwrite it only near an edge.
            base.WndProc(ref m);
            if (m.Msg == WM_NCHITTEST)
            {
                // LParam carries the cursor's screen position, with X in the low 16 bits and Y in
                // the high 16 bits, each signed. For example, 0x00C80064 gives (100, 200) and
                // 0x00C8FF9C gives (-100, 200) before it is converted to client coordinates.
                Point p = new Point((short)(long)m.LParam, (short)((long)m.LParam >> 16));
                // LParam is in screen coordinates, so it is converted before being compared with
                // the 5-pixel bands along the client edges.
                p = PointToClient(p);
                // The left and right columns are tested before the top and bottom rows, so corners
                // win. With ClientSize 656x568, the point (3, 565) has X <= 5 and Y >= 563, which
                // gives HTBOTTOMLEFT.
                if (p.X <= 5)
                {
                    if (p.Y <= 5)
                        m.Result = (System.IntPtr)HTTOPLEFT;
                    else if (p.Y >= ClientSize.Height - 5)
                        m.Result = (System.IntPtr)HTBOTTOMLEFT;
                    else
                        m.Result = (System.IntPtr)HTLEFT;
                }
                else if (p.X >= ClientSize.Width - 5)
                {
                    if (p.Y <= 5)
                        m.Result = (System.IntPtr)HTTOPRIGHT;
                    else if (p.Y >= ClientSize.Height - 5)
                        m.Result = (System.IntPtr)HTBOTTOMRIGHT;
                    else
                        m.Result = (System.IntPtr)HTRIGHT;
                }
                else
                {
                    // In the middle column only the top and bottom bands change Result. Any other
                    // point keeps the hit code the base handler produced.
                    if (p.Y <= 5)
                        m.Result = (System.IntPtr)HTTOP;
                    else if (p.Y >= ClientSize.Height - 5)
                        m.Result = (System.IntPtr)HTBOTTOM;
                }
                return;
            }
        }

        // 去除窗体最小化/最大化效果
        protected override CreateParams CreateParams
        { 
            get
            {
                CreateParams cp = base.CreateParams;
                // Assigning, rather than OR-ing, replaces every style bit inherited from the base
                // with this single value.
                cp.Style = 0x00020000; // Minimize box
                return cp;
            }
        }

        #endregion
        
        #region 窗体拖动
        /// <summary>
        /// 窗体拖动
        /// </summary>
        private void Window_CanDrap(object sender, MouseEventArgs e)
        {
            // The mouse capture taken on the press is released before the message is sent with
            // HTCAPTION and a zero lParam.
            ReleaseCapture();
            SendMessage(Handle, 0xA1, HTCAPTION, 0);
        }
        #endregion

        #region 控件

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Flash ActiveX player. Its size and position are recomputed on each paint by DrawControl,
        /// except in full-screen mode, where it is docked to fill the form.
        /// </summary>
        private AxShockwaveFlashObjects.AxShockwaveFlash AxFlash;
        /// <summary>
        /// Bottom toolbar holding the replay, full-screen, sound, favourite and hide-toolbar
        /// buttons. DrawControl keeps it 56 pixels above the bottom edge.
        /// </summary>
        private System.Windows.Forms.Panel Pan_Button;
        private System.Windows.Forms.Label Lb_Name;
        private System.Windows.Forms.PictureBox Pic_Close;
        private System.Windows.Forms.PictureBox Pic_Min;
        private System.Windows.Forms.ToolTip ToolText;
        private System.Windows.Forms.PictureBox Pan_Pic_Right;
        private System.Windows.Forms.PictureBox Pan_Pic_Left;
        private System.Windows.Forms.PictureBox Pic_Max;
        private System.Windows.Forms.PictureBox Img_CW;
        private System.Windows.Forms.PictureBox Img_QP;
        private System.Windows.Forms.PictureBox Img_SY;
        /// <summary>
        /// Vertical volume slider. Each step is 6553 units of the 16-bit channel volume, as
        /// computed in the constructor and trackWave_Scroll.
        /// </summary>
        private CSharpWin.TrackBarEx trackWave;
        /// <summary>
        /// Pop-up volume menu holding the slider and the mute checkbox. Img_SY_MouseClick toggles
        /// it, and most other clicks on the form hide it.
        /// </summary>
        private System.Windows.Forms.Panel Menu_SY;
        private System.Windows.Forms.CheckBox Chk_KG;
        private System.Windows.Forms.PictureBox Img_SC;
        private System.Windows.Forms.PictureBox Img_Closed;
        private System.Windows.Forms.PictureBox Pic_Line;
        /// <summary>
        /// Instruction panel. It is placed at the same spot as Pan_Button and sits in front of it,
        /// and it holds Img_Trigger at the same offset as Img_Closed, so showing and hiding it
        /// swaps it with the toolbar.
        /// </summary>
        private System.Windows.Forms.Panel Pan_Introduction;
        private System.Windows.Forms.PictureBox Img_Trigger;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.WebBrowser Web_Introduction;

        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is disposed here. The images loaded from
            // files are separate fields and are not released in this method.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: it creates the controls, sets their starting positions for a 656x568
        /// client area and wires every hover, click and key handler. Pan_Introduction is added to
        /// Controls first, which puts it in front of the other controls, and KeyPreview lets
        /// Games_KeyDown see Escape even while a child control has focus.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            CSharpWin.TrackBarColorTable trackBarColorTable1 = new CSharpWin.TrackBarColorTable();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Games));
            this.Lb_Name = new System.Windows.Forms.Label();
            this.ToolText = new System.Windows.Forms.ToolTip(this.components);
            this.Pic_Min = new System.Windows.Forms.PictureBox();
            this.Pic_Close = new System.Windows.Forms.PictureBox();
            this.Img_SY = new System.Windows.Forms.PictureBox();
            this.Img_QP = new System.Windows.Forms.PictureBox();
            this.Img_CW = new System.Windows.Forms.PictureBox();
            this.Pic_Max = new System.Windows.Forms.PictureBox();
            this.Img_SC = new System.Windows.Forms.PictureBox();
            this.Img_Closed = new System.Windows.Forms.PictureBox();
            this.Img_Trigger = new System.Windows.Forms.PictureBox();
            this.Pan_Button = new System.Windows.Forms.Panel();
            this.Pic_Line = new System.Windows.Forms.PictureBox();
            this.Pan_Pic_Left = new System.Windows.Forms.PictureBox();
            this.Pan_Pic_Right = new System.Windows.Forms.PictureBox();
            this.Menu_SY = new System.Windows.Forms.Panel();
            this.Chk_KG = new System.Windows.Forms.CheckBox();
            this.trackWave = new CSharpWin.TrackBarEx();
            this.Pan_Introduction = new System.Windows.Forms.Panel();
            this.Web_Introduction = new System.Windows.Forms.WebBrowser();
            this.label1 = new System.Windows.Forms.Label();
            this.AxFlash = new AxShockwaveFlashObjects.AxShockwaveFlash();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Img_SY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Img_QP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Img_CW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Img_SC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Img_Closed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Img_Trigger)).BeginInit();
            this.Pan_Button.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Line)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pan_Pic_Left)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pan_Pic_Right)).BeginInit();
            this.Menu_SY.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackWave)).BeginInit();
            this.Pan_Introduction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AxFlash)).BeginInit();
            this.SuspendLayout();
            // 
            // Lb_Name
            // 
            this.Lb_Name.AutoSize = true;
            this.Lb_Name.BackColor = System.Drawing.Color.Transparent;
            this.Lb_Name.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_Name.ForeColor = System.Drawing.Color.White;
            this.Lb_Name.Location = new System.Drawing.Point(17, 7);
            this.Lb_Name.Name = "Lb_Name";
            this.Lb_Name.Size = new System.Drawing.Size(0, 12);
            this.Lb_Name.TabIndex = 3;
            // 
            // Pic_Min
            // 
            this.Pic_Min.BackColor = System.Drawing.Color.Transparent;
            this.Pic_Min.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Pic_Min.Location = new System.Drawing.Point(572, 0);
            this.Pic_Min.Name = "Pic_Min";
            this.Pic_Min.Size = new System.Drawing.Size(25, 19);
            this.Pic_Min.TabIndex = 5;
            this.Pic_Min.TabStop = false;
            this.ToolText.SetToolTip(this.Pic_Min, "最小化");
            this.Pic_Min.MouseLeave += new System.EventHandler(this.Pic_Min_MouseLeave);
            this.Pic_Min.Click += new System.EventHandler(this.Pic_Min_Click);
            this.Pic_Min.MouseEnter += new System.EventHandler(this.Pic_Min_MouseEnter);
            // 
            // Pic_Close
            // 
            this.Pic_Close.BackColor = System.Drawing.Color.Transparent;
            this.Pic_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Pic_Close.Location = new System.Drawing.Point(622, 0);
            this.Pic_Close.Name = "Pic_Close";
            this.Pic_Close.Size = new System.Drawing.Size(24, 19);
            this.Pic_Close.TabIndex = 4;
            this.Pic_Close.TabStop = false;
            this.ToolText.SetToolTip(this.Pic_Close, "关闭");
            this.Pic_Close.MouseLeave += new System.EventHandler(this.Pic_Close_MouseLeave);
            this.Pic_Close.Click += new System.EventHandler(this.Pic_Close_Click);
            this.Pic_Close.MouseEnter += new System.EventHandler(this.Pic_Close_MouseEnter);
            // 
            // Img_SY
            // 
            this.Img_SY.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Img_SY.Location = new System.Drawing.Point(169, 12);
            this.Img_SY.Name = "Img_SY";
            this.Img_SY.Size = new System.Drawing.Size(43, 29);
            this.Img_SY.TabIndex = 14;
            this.Img_SY.TabStop = false;
            this.ToolText.SetToolTip(this.Img_SY, "静音/开启（Alt+4）");
            this.Img_SY.MouseLeave += new System.EventHandler(this.Img_SY_MouseLeave);
            this.Img_SY.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Img_SY_MouseClick);
            this.Img_SY.MouseEnter += new System.EventHandler(this.Img_SY_MouseEnter);
            // 
            // Img_QP
            // 
            this.Img_QP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Img_QP.Location = new System.Drawing.Point(120, 12);
            this.Img_QP.Name = "Img_QP";
            this.Img_QP.Size = new System.Drawing.Size(43, 29);
            this.Img_QP.TabIndex = 13;
            this.Img_QP.TabStop = false;
            this.ToolText.SetToolTip(this.Img_QP, "全屏（Alt+3）");
            this.Img_QP.MouseLeave += new System.EventHandler(this.Img_QP_MouseLeave);
            this.Img_QP.Click += new System.EventHandler(this.Img_QP_Click);
            this.Img_QP.MouseEnter += new System.EventHandler(this.Img_QP_MouseEnter);
            // 
            // Img_CW
            // 
            this.Img_CW.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Img_CW.Location = new System.Drawing.Point(71, 12);
            this.Img_CW.Name = "Img_CW";
            this.Img_CW.Size = new System.Drawing.Size(43, 29);
            this.Img_CW.TabIndex = 12;
            this.Img_CW.TabStop = false;
            this.ToolText.SetToolTip(this.Img_CW, "重玩（Alt+2）");
            this.Img_CW.MouseLeave += new System.EventHandler(this.Img_CW_MouseLeave);
            this.Img_CW.Click += new System.EventHandler(this.Img_CW_Click);
            this.Img_CW.MouseEnter += new System.EventHandler(this.Img_CW_MouseEnter);
            // 
            // Pic_Max
            // 
            this.Pic_Max.BackColor = System.Drawing.Color.Transparent;
            this.Pic_Max.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Pic_Max.Location = new System.Drawing.Point(597, 0);
            this.Pic_Max.Name = "Pic_Max";
            this.Pic_Max.Size = new System.Drawing.Size(25, 19);
            this.Pic_Max.TabIndex = 6;
            this.Pic_Max.TabStop = false;
            this.ToolText.SetToolTip(this.Pic_Max, "最大化");
            this.Pic_Max.MouseLeave += new System.EventHandler(this.Pic_Max_MouseLeave);
            this.Pic_Max.Click += new System.EventHandler(this.Pic_Max_Click);
            this.Pic_Max.MouseEnter += new System.EventHandler(this.Pic_Max_MouseEnter);
            // 
            // Img_SC
            // 
            this.Img_SC.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Img_SC.Location = new System.Drawing.Point(218, 12);
            this.Img_SC.Name = "Img_SC";
            this.Img_SC.Size = new System.Drawing.Size(43, 29);
            this.Img_SC.TabIndex = 15;
            this.Img_SC.TabStop = false;
            this.ToolText.SetToolTip(this.Img_SC, "收藏（Alt+5）");
            this.Img_SC.MouseLeave += new System.EventHandler(this.Img_SC_MouseLeave);
            this.Img_SC.Click += new System.EventHandler(this.Img_SC_Click);
            this.Img_SC.MouseEnter += new System.EventHandler(this.Img_SC_MouseEnter);
            // 
            // Img_Closed
            // 
            this.Img_Closed.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Img_Closed.Location = new System.Drawing.Point(14, 12);
            this.Img_Closed.Name = "Img_Closed";
            this.Img_Closed.Size = new System.Drawing.Size(43, 29);
            this.Img_Closed.TabIndex = 16;
            this.Img_Closed.TabStop = false;
            this.ToolText.SetToolTip(this.Img_Closed, "关闭工具条（Alt+1）");
            this.Img_Closed.MouseLeave += new System.EventHandler(this.Img_Closed_MouseLeave);
            this.Img_Closed.Click += new System.EventHandler(this.Img_Closed_Click);
            this.Img_Closed.MouseEnter += new System.EventHandler(this.Img_Closed_MouseEnter);
            // 
            // Img_Trigger
            // 
            this.Img_Trigger.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Img_Trigger.Location = new System.Drawing.Point(14, 12);
            this.Img_Trigger.Name = "Img_Trigger";
            this.Img_Trigger.Size = new System.Drawing.Size(43, 29);
            this.Img_Trigger.TabIndex = 17;
            this.Img_Trigger.TabStop = false;
            this.ToolText.SetToolTip(this.Img_Trigger, "开启工具条（Alt+1）");
            this.Img_Trigger.MouseLeave += new System.EventHandler(this.Img_Trigger_MouseLeave);
            this.Img_Trigger.Click += new System.EventHandler(this.Img_Trigger_Click);
            this.Img_Trigger.MouseEnter += new System.EventHandler(this.Img_Trigger_MouseEnter);
            // 
            // Pan_Button
            // 
            this.Pan_Button.Controls.Add(this.Pic_Line);
            this.Pan_Button.Controls.Add(this.Img_Closed);
            this.Pan_Button.Controls.Add(this.Img_SC);
            this.Pan_Button.Controls.Add(this.Img_SY);
            this.Pan_Button.Controls.Add(this.Img_QP);
            this.Pan_Button.Controls.Add(this.Img_CW);
            this.Pan_Button.Controls.Add(this.Pan_Pic_Left);
            this.Pan_Button.Controls.Add(this.Pan_Pic_Right);
            this.Pan_Button.Location = new System.Drawing.Point(4, 512);
            this.Pan_Button.Name = "Pan_Button";
            this.Pan_Button.Size = new System.Drawing.Size(648, 52);
            this.Pan_Button.TabIndex = 2;
            this.Pan_Button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Pan_Button_MouseDown);
            // 
            // Pic_Line
            // 
            this.Pic_Line.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Pic_Line.Location = new System.Drawing.Point(63, 14);
            this.Pic_Line.Name = "Pic_Line";
            this.Pic_Line.Size = new System.Drawing.Size(1, 25);
            this.Pic_Line.TabIndex = 17;
            this.Pic_Line.TabStop = false;
            // 
            // Pan_Pic_Left
            // 
            this.Pan_Pic_Left.Location = new System.Drawing.Point(0, 0);
            this.Pan_Pic_Left.Name = "Pan_Pic_Left";
            this.Pan_Pic_Left.Size = new System.Drawing.Size(8, 52);
            this.Pan_Pic_Left.TabIndex = 6;
            this.Pan_Pic_Left.TabStop = false;
            // 
            // Pan_Pic_Right
            // 
            this.Pan_Pic_Right.Location = new System.Drawing.Point(640, 0);
            this.Pan_Pic_Right.Name = "Pan_Pic_Right";
            this.Pan_Pic_Right.Size = new System.Drawing.Size(8, 52);
            this.Pan_Pic_Right.TabIndex = 5;
            this.Pan_Pic_Right.TabStop = false;
            // 
            // Menu_SY
            // 
            this.Menu_SY.BackColor = System.Drawing.Color.Transparent;
            this.Menu_SY.Controls.Add(this.Chk_KG);
            this.Menu_SY.Controls.Add(this.trackWave);
            this.Menu_SY.Location = new System.Drawing.Point(203, 379);
            this.Menu_SY.Name = "Menu_SY";
            this.Menu_SY.Size = new System.Drawing.Size(57, 139);
            this.Menu_SY.TabIndex = 15;
            this.Menu_SY.Visible = false;
            // 
            // Chk_KG
            // 
            this.Chk_KG.AutoSize = true;
            this.Chk_KG.BackColor = System.Drawing.Color.Transparent;
            this.Chk_KG.Location = new System.Drawing.Point(7, 118);
            this.Chk_KG.Name = "Chk_KG";
            this.Chk_KG.Size = new System.Drawing.Size(48, 16);
            this.Chk_KG.TabIndex = 19;
            this.Chk_KG.Text = "静音";
            this.Chk_KG.UseVisualStyleBackColor = false;
            this.Chk_KG.Click += new System.EventHandler(this.Chk_KG_Click);
            // 
            // trackWave
            // 
            this.trackWave.BackColor = System.Drawing.SystemColors.Window;
            this.trackWave.ColorTable = trackBarColorTable1;
            this.trackWave.Location = new System.Drawing.Point(6, 7);
            this.trackWave.Name = "trackWave";
            this.trackWave.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackWave.Size = new System.Drawing.Size(42, 104);
            this.trackWave.TabIndex = 18;
            this.trackWave.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.trackWave.Scroll += new System.EventHandler(this.trackWave_Scroll);
            // 
            // Pan_Introduction
            // 
            this.Pan_Introduction.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(231)))), ((int)(((byte)(243)))));
            this.Pan_Introduction.Controls.Add(this.Web_Introduction);
            this.Pan_Introduction.Controls.Add(this.label1);
            this.Pan_Introduction.Controls.Add(this.Img_Trigger);
            this.Pan_Introduction.Location = new System.Drawing.Point(94, 311);
            this.Pan_Introduction.Name = "Pan_Introduction";
            this.Pan_Introduction.Size = new System.Drawing.Size(200, 50);
            this.Pan_Introduction.TabIndex = 16;
            // 
            // Web_Introduction
            // 
            this.Web_Introduction.Location = new System.Drawing.Point(122, 0);
            this.Web_Introduction.MinimumSize = new System.Drawing.Size(20, 20);
            this.Web_Introduction.Name = "Web_Introduction";
            this.Web_Introduction.Size = new System.Drawing.Size(55, 51);
            this.Web_Introduction.TabIndex = 19;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(59, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 18;
            this.label1.Text = "操作说明：";
            // 
            // AxFlash
            // 
            this.AxFlash.Enabled = true;
            this.AxFlash.Location = new System.Drawing.Point(4, 26);
            this.AxFlash.Name = "AxFlash";
            this.AxFlash.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("AxFlash.OcxState")));
            this.AxFlash.Size = new System.Drawing.Size(648, 486);
            this.AxFlash.TabIndex = 0;
            // 
            // Games
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(656, 568);
            this.Controls.Add(this.Pan_Introduction);
            this.Controls.Add(this.Menu_SY);
            this.Controls.Add(this.AxFlash);
            this.Controls.Add(this.Pic_Min);
            this.Controls.Add(this.Pic_Close);
            this.Controls.Add(this.Lb_Name);
            this.Controls.Add(this.Pan_Button);
            this.Controls.Add(this.Pic_Max);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "Games";
            this.Text = "Games";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(0)))));
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Games_MouseClick);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Games_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Img_SY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Img_QP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Img_CW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Img_SC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Img_Closed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Img_Trigger)).EndInit();
            this.Pan_Button.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Line)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pan_Pic_Left)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pan_Pic_Right)).EndInit();
            this.Menu_SY.ResumeLayout(false);
            this.Menu_SY.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackWave)).EndInit();
            this.Pan_Introduction.ResumeLayout(false);
            this.Pan_Introduction.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AxFlash)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region 变量参数

        /// <summary>
        /// 非全屏控件显示数
        /// </summary>
        public string DrawControlSum = "0";

        /// <summary>
        /// 音量值 16位
        /// </summary>
        public ushort CalcVol;

        /// <summary>
        /// 音量值 32位
        /// </summary>
        public uint CurrVol;

        /// <summary>
        /// 可用音量值
        /// </summary>
        public int trackWaveNum;



        /// <summary>
        /// Frame pieces loaded by InitImages: four corners and four tiled edges, drawn by the Draw*
        /// methods and also used to size the inner panel.
        /// </summary>
        private Image m_LeftTop;

        private Image m_Top;

        private Image m_RightTop;

        private Image m_Left;

        private Image m_Right;

        private Image m_LeftBottom;

        private Image m_Bottom;

        private Image m_RightBottom;

        /// <summary>
        /// 帧传值
        /// </summary>
        private frmMain frmMains;

        /// <summary>
        /// 全屏非全屏，默认为0  0为非全屏  1为全屏
        /// </summary>
        private int _MaxMin = 0;

        public Thread th;

        /// <summary>
        /// 游戏名
        /// </summary>
        public string GameName;

        /// <summary>
        /// 游戏Swf
        /// </summary>
        public string GameSwf;

        /// <summary>
        /// 工具条按钮图片
        /// </summary>
        public Image Game_Btn_Zoom = Image.FromFile("Skin/DefaultSkin/Game_Btn_Zoom.png");        

        /// <summary>
        /// 最大化按钮，最小化按钮，关闭按钮
        /// </summary>
        public Image Top_Right_Btn = Image.FromFile("Skin/DefaultSkin/Top_Right_Btn.png");

        #endregion

        #region 窗体属性
        private Bitmap bmpBackImage;						//窗体的背景
        private Bitmap bmpBackInImage;						//窗体内侧的背景
        private Bitmap bmpClose;							//关闭按钮的背景
        private Bitmap bmpCloseMouseOn;						//鼠标放到close按钮时，图片效果
        private Bitmap bmpfrmTopMain;						//窗体标题栏的主渐变背景
        private string tag = string.Empty;					//一个备用属性
        private bool closeImgEnabled = true;				//关闭按钮是否可用
        private int frmLeftMarign = 15;						//窗体内容距离左边界的宽度
        private int frmBottomMargin = 6;					//窗体内容距离底边界的高度
        private int frmTopHeight = 30;						//窗体标题栏的高度
        private int frmBorderWidth = 1;

        /// <summary>
        /// 窗体背景图
        /// </summary>
        [Description("窗体背景")]
        [Browsable(true)]
        public Bitmap mBackGroudImage
        {
            // Setting the background image only schedules a repaint. DrawControl then copies it
            // into BackgroundImage.
            get { return bmpBackImage; }
            set
            {
                bmpBackImage = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 窗体内侧背景图
        /// </summary>
        [Description("窗体内侧背景")]
        [Browsable(true)]
        public Bitmap mBackInGroudImage
        {
            get { return bmpBackInImage; }
            set
            {
                bmpBackInImage = value;
                // Unlike the other setters, this one repaints at once. DrawControl also takes
                // BackColor from this image's pixel (1, 1).
                Refresh();
            }
        }

        /// <summary>
        /// 关闭按钮可以自己设置图片
        /// </summary>
        [Description("关闭按钮图片")]
        [Browsable(true)]
        public Bitmap mCloseImg
        {
            get { return bmpClose; }
            set
            {
                bmpClose = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 关闭按钮是否可用
        /// </summary>
        [Browsable(true)]
        [Description("关闭是否可用")]
        public bool mCloseBtnEnable
        {
            get { return closeImgEnabled; }
            set
            {
                closeImgEnabled = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 鼠标放到close按钮时，图片效果
        /// </summary>
        [Description("鼠标放到close按钮时，图片效果")]
        [Browsable(true)]
        public Bitmap mCloseImgMouseOn
        {
            get { return bmpCloseMouseOn; }
            set
            {
                bmpCloseMouseOn = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 窗体标题栏的主渐变背景
        /// </summary>
        [Description("窗体标题栏主渐变背景")]
        [Browsable(true)]
        public Bitmap mfrmTopMain
        {
            get { return bmpfrmTopMain; }
            set
            {
                bmpfrmTopMain = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 窗体内容距离左边界的宽度
        /// </summary>
        [Browsable(true)]
        [Description("窗体内容距离左边界的宽度")]
        public int mfrmLeftMarign
        {
            get { return frmLeftMarign; }
            set
            {
                frmLeftMarign = value;
            }
        }

        /// <summary>
        /// 窗体内容距离底边界的高度
        /// </summary>
        [Description("窗体内容距离底边界的高度")]
        [Browsable(true)]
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
        [Description("窗体标题栏的高度")]
        [Browsable(true)]
        public int mfrmTopHeight
        {
            get { return frmTopHeight; }
            set
            {
                // The height is stored only when a title image exists; otherwise the value is
                // dropped and the old height is kept, though a repaint is still requested.
                if (bmpfrmTopMain != null)
                {
                    frmTopHeight = value;
                }
                Invalidate();
            }
        }

        [Browsable(true)]
        public int mfrmBorderWidth
        {
            get
            {
                return frmBorderWidth;
            }
            set
            {
                frmBorderWidth = value;
                Invalidate();
            }
        }

        private string frmText = "";

        [Browsable(true)]
        public string mfrmText
        {
            get { return frmText; }
            set
            {
                frmText = value;
                Invalidate();
            }
        }
        #endregion

        /// <summary>
        /// The volume is read and the slider set before MainFrom runs, because MainStyle picks the
        /// sound button sprite from trackWaveNum.
        /// </summary>
        public Games()
        {
            InitializeComponent();

            //为窗体设置拖动
            MouseDown += Window_CanDrap;

            //声音控制初始化
            CurrVol = 0;
            // A null device handle reads the default wave device's volume. The low word is one
            // channel's level, from 0 to 65535.
            waveOutGetVolume(IntPtr.Zero, out CurrVol);
            CalcVol = (ushort)(CurrVol & 0xffff);

            //获取当前声音进度条大小
            trackWave.Value = CalcVol / 6553;
            // Integer division maps the 16-bit level onto slider steps. For example, 65535 / 6553
            // = 10 and 32768 / 6553 = 5. Any level below 6553 gives 0, and the mute box is then
            // checked.
            trackWaveNum = CalcVol / 6553;
            if (trackWaveNum == 0)
            {
                Chk_KG.Checked = true;
            }

            MainFrom();
        }

        public void MainFrom()
        {
            // Any exception here is swallowed. A missing skin file in InitImages therefore stops
            // before MainStyle runs, and the later paint errors are caught in OnPaint.
            try
            {
                // UserPaint together with AllPaintingInWmPaint keeps all drawing in OnPaint.
                // ResizeRedraw repaints the whole form on every resize, and that repaint is what
                // runs the layout code in DrawControl.
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                this.SetStyle(ControlStyles.ResizeRedraw, true);
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

                StartPosition = FormStartPosition.CenterParent;

                InitImages();
                MainStyle();
            }
            catch
            {
            }
        }
        /// <summary>
        /// 窗体样式
        /// </summary>
        private void MainStyle()
        {
            Icon = new System.Drawing.Icon("Skin/DefaultSkin/Ico/Logo.ico");

            // Title buttons start on the resting row (y 0) of Top_Right_Btn.
            Pic_Min.Image = ImgXY.CutImg(Top_Right_Btn, new Rectangle(142, 0, 25, 19));
            Pic_Max.Image = ImgXY.CutImg(Top_Right_Btn, new Rectangle(167, 0, 25, 19));
            Pic_Close.Image = ImgXY.CutImg(Top_Right_Btn, new Rectangle(217, 0, 24, 19));

            Pan_Pic_Left.Image = Image.FromFile("Skin/DefaultSkin/InitImages/Pan_Button_left.png");
            this.Pan_Button.BackgroundImage = System.Drawing.Image.FromFile("Skin/DefaultSkin/InitImages/Pan_Button_middle.png");
            Pan_Pic_Right.Image = Image.FromFile("Skin/DefaultSkin/InitImages/Pan_Button_right.png");

            //选择按钮颜色换肤  重玩，全,声音
            //效果为小按钮选框包括设置的图片
            Img_CW.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(0, 90, 43, 29));
            Img_QP.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(0, 270, 43, 29));
            // The sound button shows the muted slice (row 150) when the starting level is 0, and
            // otherwise the sound-on slice (row 180).
            if (trackWaveNum == 0)
            {
                Img_SY.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(0, 150, 43, 29));
            }
            else
            {
                Img_SY.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(0, 180, 43, 29));
            }
            this.Menu_SY.BackgroundImage = System.Drawing.Image.FromFile("Skin/DefaultSkin/Menu_SY.png");
            Img_SC.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(0, 60, 43, 29));
            Img_Closed.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(0, 0, 43, 29));
            Pic_Line.Image = Image.FromFile("Skin/DefaultSkin/Games_Line.png");

            //操作说明窗体
            Img_Trigger.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(0, 30, 43, 29));
        }

        /// <summary>
        /// Needs Owner to be a frmMain before the call; a null or other owner fails at the cast or
        /// at the first member access. It does not fill GameName and GameSwf, which Img_CW_Click
        /// and Img_SC_Click read.
        /// </summary>
        public void MainDate()
        {
            frmMains = (frmMain)Owner;

            Lb_Name.Text = frmMains.GameName + " - " + Common.GameUserName;
            // The movie path is StartupPath/Games/<game name>/<swf file>, loaded into level 0.
            AxFlash.LoadMovie(0, System.Windows.Forms.Application.StartupPath + "/Games/" + frmMains.GameName + "/" + frmMains.GameSwf);

            AxFlash.Menu = false;

            this.Text = frmMains.GameName;
        }

        /// <summary>
        /// Stores the game name and swf for later replay and for the favourite update, then loads
        /// the movie under StartupPath/Games/&lt;GameName&gt;/&lt;GameSwf&gt;.
        /// </summary>
        public void MainInfo(string GameName,string GameSwf,string Introduction)
        {
            this.GameName = GameName;
            this.GameSwf = GameSwf;

            Lb_Name.Text = GameName + " - " + Common.GameUserName;
            AxFlash.LoadMovie(0, System.Windows.Forms.Application.StartupPath + "/Games/" + GameName + "/" + GameSwf);

            AxFlash.Menu = false;

            this.Text = GameName;

            // The instruction page is looked for in the same game folder. When it is missing, the
            // browser is hidden instead of left on an empty page.
            if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "/Games/" + GameName + "/" + Introduction))
            {
                Web_Introduction.Navigate(System.Windows.Forms.Application.StartupPath + "/Games/" + GameName + "/" + Introduction);
            }
            else
            {
                Web_Introduction.Visible = false; 
            }


        }

        #region 绘制窗口流程
        protected override void OnPaint(PaintEventArgs pe)
        {            
            // Any exception raised while drawing or laying out is swallowed, so a single failed
            // paint leaves the form up.
            try
            {
                base.OnPaint(pe);
                DrawControl(pe.Graphics);
            }
            catch
            {
            }            
        }

        /// <summary>
        /// 绘制窗口
        /// </summary>

        internal void DrawControl(Graphics g)
        {
            // "0" means windowed mode. Img_QP_Click sets "1" for full screen, and then no frame is
            // drawn and no control is moved until Games_KeyDown sets "0" again.
            if (DrawControlSum == "0")
            {
                #region 显示控件
                if (!this.Visible) return;

                /*在这里绘制相关内容*/
                if (mBackGroudImage != null)
                {
                    this.BackgroundImage = mBackGroudImage;
                }

                //背景绘制
                #region 背景绘制

                int MarginTop = 22, MarginLeft = 0;
                Rectangle rectDes, rectSrc;
                if (mBackInGroudImage != null)
                {
                    // The inner image is stretched from y 22 down to the bottom, and to 1.5 times
                    // the client width.
                    rectDes = new Rectangle(MarginLeft, MarginTop,
                        this.ClientRectangle.Width * 15 / 10, this.ClientRectangle.Height - MarginTop);
                    rectSrc = new Rectangle(0, 0, mBackInGroudImage.Width, mBackInGroudImage.Height);
                    g.DrawImage(mBackInGroudImage, rectDes, rectSrc, GraphicsUnit.Pixel);
                }
                #endregion

                #region 选项设置
                // Without a title image, a plain CornflowerBlue band frmTopHeight tall is filled 2
                // pixels in from the edges instead.
                if (mfrmTopMain == null)
                {
                    Rectangle temprect = new Rectangle(2, 2, this.ClientRectangle.Width - 4, frmTopHeight);
                    g.FillRectangle(Brushes.CornflowerBlue, temprect);
                }

                #region  边框图片绘制
                if (mfrmTopMain != null)
                {
                    #region 对于标准边框的绘制代码

                    //标题栏背景图沿宽度平铺，最后一块靠右对齐
                    Rectangle re = this.ClientRectangle;

                    // The title image is tiled across the width, with one extra pass. The last
                    // tile is clamped so that it ends at the right edge. For example, with width
                    // 656 and a 100-pixel tile, wNum is 6: tiles land at 0 through 500, and the
                    // seventh is moved from 600 to 556.
                    int wNum = (re.Width - MarginLeft * 2) / mfrmTopMain.Width;
                    for (int i = 0; i < wNum + 1; i++)
                    {
                        int wMargin = MarginLeft + mfrmTopMain.Width * i;
                        if (wMargin >= this.ClientRectangle.Right - MarginLeft - mfrmTopMain.Width)
                        {
                            wMargin = this.ClientRectangle.Right - MarginLeft - mfrmTopMain.Width;
                        }
                        Rectangle re1 = new Rectangle(wMargin, 1, mfrmTopMain.Width, 25);
                        g.DrawImage(mfrmTopMain, re1);
                    }
                    #endregion
                }
                #endregion


                #endregion
                // The edges are drawn before the corners, then the near-white inner panel is
                // filled last between them.
                DrawTop(g);
                DrawLeftTop(g);
                DrawRightTop(g);
                DrawLeft(g);
                DrawRight(g);
                DrawLeftBottom(g);
                DrawBottom(g);
                DrawRightBottom(g);
                DrawPanel(g);

                //设置 FLash 大小
                this.AxFlash.Height = this.Height - 82;
                // The title buttons are anchored to the right edge. At width 656 they land at x
                // 622, 597 and 572, which are the designer's positions.
                Pic_Close.Location = new Point(this.Width - 34, 0);
                Pic_Max.Location = new Point(this.Width - 59, 0);
                Pic_Min.Location = new Point(this.Width - 84, 0);

                // The Flash area leaves 4 pixels on each side, and 26 at the top plus 56 at the
                // bottom. At 656x568 it is 648x486, with the toolbar at y 512, matching the
                // designer.
                this.AxFlash.Width = this.Width - 8;
                this.Pan_Button.Location = new Point(4, this.Height - 56);
                this.Pan_Introduction.Location = new Point(4, this.Height - 56);
                this.Pan_Button.Width = this.Width - 8;
                Pan_Pic_Right.Location = new Point(Pan_Button.Width - 8, 0);
                // The volume menu stays above the sound button at x 198, 180 pixels up from the
                // bottom: y 388 at height 568.
                Menu_SY.Location = new Point(198, this.Height - 180);
                Pan_Introduction.Width = this.Width - 8;

                Web_Introduction.Width = this.Width - 130;

                //显示标题
                if (mfrmText != string.Empty)
                {
                    Point point = new Point(this.ClientRectangle.Left + 10, this.ClientRectangle.Top + 7);
                    TextRenderer.DrawText(g, mfrmText, SystemFonts.DialogFont, point, Color.White);
                }               
 
                #endregion

                //时刻注意内侧的背景色改变此处也跟着改变
                if (mBackInGroudImage != null)
                {
                    // The form's BackColor follows the inner background so the areas outside the
                    // painted image match it.
                    this.BackColor = mBackInGroudImage.GetPixel(1, 1);
                }
             }
        }
        #endregion

        #region 初始化图片
        /// <summary>
        /// Paths are relative, so they resolve against the process's current directory. A missing
        /// file throws and ends MainFrom's try block before MainStyle.
        /// </summary>
        private void InitImages()
        {
            m_Top = Image.FromFile("Skin/DefaultSkin/InitImages/at_top_middle.png");
            m_LeftTop = Image.FromFile("Skin/DefaultSkin/InitImages/at_top_left.png");
            m_RightTop = Image.FromFile("Skin/DefaultSkin/InitImages/at_top_right.png");
            m_Left = Image.FromFile("Skin/DefaultSkin/InitImages/at_left_middle.png");
            m_Right = Image.FromFile("Skin/DefaultSkin/InitImages/at_right_middle.png");
            m_LeftBottom = Image.FromFile("Skin/DefaultSkin/InitImages/at_bottom_left.png");
            m_Bottom = Image.FromFile("Skin/DefaultSkin/InitImages/at_bottom_middle.png");
            m_RightBottom = Image.FromFile("Skin/DefaultSkin/InitImages/at_bottom_right.png");
        }
        #endregion

        #region 按钮鼠标经过效果

        /// <summary>
        /// 最大化 ---鼠标经过
        /// </summary>
        private void Pic_Max_MouseEnter(object sender, EventArgs e)
        {
            // While maximised, the hover slice comes from the restore column (192) instead of the
            // maximise column (167).
            if (_MaxMin == 0)
            {
                Pic_Max.Image = ImgXY.CutImg(Top_Right_Btn, new Rectangle(167, 20, 25, 19));
            }
            else
            {
                Pic_Max.Image = ImgXY.CutImg(Top_Right_Btn, new Rectangle(192, 20, 25, 19));
            }
        }

        /// <summary>
        /// 最大化  ---鼠标离开
        /// </summary>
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

        /// <summary>
        /// 关闭 ---鼠标经过
        /// </summary>
        private void Pic_Close_MouseEnter(object sender, EventArgs e)
        {
            Pic_Close.Image = ImgXY.CutImg(Top_Right_Btn, new Rectangle(217, 20, 24, 19));
        }

        /// <summary>
        /// 关闭---鼠标离开
        /// </summary>
        private void Pic_Close_MouseLeave(object sender, EventArgs e)
        {
            Pic_Close.Image = ImgXY.CutImg(Top_Right_Btn, new Rectangle(217, 0, 24, 19));
        }

        /// <summary>
        /// 鼠标经过 --- 重玩
        /// </summary>
        private void Img_CW_MouseEnter(object sender, EventArgs e)
        {
            Img_CW.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(86, 90, 43, 29));
        }

        /// <summary>
        /// 鼠标离开 --- 重玩
        /// </summary>
        private void Img_CW_MouseLeave(object sender, EventArgs e)
        {
            Img_CW.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(0, 90, 43, 29));
        }

        /// <summary>
        /// 鼠标经过 --- 全屏
        /// </summary>
        private void Img_QP_MouseEnter(object sender, EventArgs e)
        {
            Img_QP.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(86, 270, 43, 29));
        }

        /// <summary>
        /// 鼠标离开 --- 全屏
        /// </summary>
        private void Img_QP_MouseLeave(object sender, EventArgs e)
        {
            Img_QP.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(0, 270, 43, 29));
        }

        /// <summary>
        /// 鼠标经过 --- 声音
        /// </summary>
        private void Img_SY_MouseEnter(object sender, EventArgs e)
        {
            if (trackWave.Value == 0)
            {
                Img_SY.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(86, 150, 43, 29));
            }
            else
            {
                Img_SY.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(86, 180, 43, 29));
            }
        }

        /// <summary>
        /// 鼠标离开 --- 声音
        /// </summary>
        private void Img_SY_MouseLeave(object sender, EventArgs e)
        {
            if (trackWave.Value == 0)
            {
                Img_SY.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(0, 150, 43, 29));
            }
            else
            {
                Img_SY.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(0, 180, 43, 29));
            }
        }
        #endregion

        #region 按钮 事件

        /// <summary>
        /// 最大化按钮事件
        /// </summary>
        private void Pic_Max_Click(object sender, EventArgs e)
        {
            // The volume menu is closed before the window state changes, so it is not left
            // floating at a stale position.
            Menu_SY.Visible = false;
            if (_MaxMin == 0)
            {
                // Maximising is limited to the primary screen's working area. This MaximumSize is
                // left in place after a restore.
                this.MaximumSize = new Size(
                        System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width,
                        System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height);
                WindowState = FormWindowState.Maximized;

                _MaxMin = 1;
                Pic_Max.Image = ImgXY.CutImg(Top_Right_Btn, new Rectangle(192, 0, 25, 19));
            }
            else
            {
                WindowState = FormWindowState.Normal;
                _MaxMin = 0;
                Pic_Max.Image = ImgXY.CutImg(Top_Right_Btn, new Rectangle(167, 0, 25, 19));
            }
        }

        /// <summary>
        /// 关闭按钮事件
        /// </summary>
        private void Pic_Close_Click(object sender, EventArgs e)
        {
            // The Flash control is disposed before the form itself, then Close is called.
            AxFlash.Dispose();
            Dispose();
            Close();
        }

        /// <summary>
        /// 最小化按钮事件
        /// </summary>
        private void Pic_Min_Click(object sender, EventArgs e)
        {
            Menu_SY.Visible = false;
            this.WindowState = FormWindowState.Minimized;
        }
        #endregion

        #region 鼠标经过 最小化按钮
        private void Pic_Min_MouseEnter(object sender, EventArgs e)
        {
            Pic_Min.Image = ImgXY.CutImg(Top_Right_Btn, new Rectangle(142, 20, 25, 19));
        }

        private void Pic_Min_MouseLeave(object sender, EventArgs e)
        {
            Pic_Min.Image = ImgXY.CutImg(Top_Right_Btn, new Rectangle(142, 0, 25, 19));
        }
        #endregion

        #region ESC Flash控件还原 按钮状态还原
        /// <summary>
        /// Escape undoes full-screen mode: layout in DrawControl is switched back on, the Flash
        /// control is undocked and returned to its designer position, and the toolbar is shown. The
        /// next paint resizes the Flash control.
        /// </summary>
        private void Games_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                DrawControlSum = "0";
                WindowState = FormWindowState.Normal;
                AxFlash.Dock = DockStyle.None;
                Pan_Button.Visible = true;
                AxFlash.Location = new Point(4, 26);
                // The maximise state is reset here as well, since the window has just been set to
                // Normal whichever button maximised it.
                _MaxMin = 0;
                Pic_Max.Image = ImgXY.CutImg(Top_Right_Btn, new Rectangle(167, 0, 25, 19));
            }
        }
        #endregion

        #region 在左下角选框中，重玩按钮
        /// <summary>
        /// Replays by pointing the movie somewhere else and then back to the game file. The second
        /// assignment is then a different value from the current one, so the game starts again. It
        /// uses the GameName and GameSwf fields set by MainInfo.
        /// </summary>
        private void Img_CW_Click(object sender, EventArgs e)
        {
            Menu_SY.Visible = false;
            Img_CW.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(43, 90, 43, 29));
            AxFlash.Movie = Common.GameHttp + "aa.swf";
            AxFlash.Movie = System.Windows.Forms.Application.StartupPath + "/Games/" + GameName + "/" + GameSwf;
        }
        #endregion

        #region 在左下角选框中，全屏按钮
        /// <summary>
        /// Full screen: DrawControlSum "1" stops DrawControl from drawing the frame and
        /// repositioning controls, the toolbar is hidden and the Flash control is docked to fill
        /// the form. _MaxMin is left unchanged.
        /// </summary>
        private void Img_QP_Click(object sender, EventArgs e)
        {
            Menu_SY.Visible = false;
            DrawControlSum = "1";
            // Dropping to Normal first makes the following switch to Maximized a real state
            // change, so the new MaximumSize (the full primary monitor, not the working area)
            // takes effect even when the window was already maximised.
            if (WindowState == FormWindowState.Maximized)
            {
                WindowState = FormWindowState.Normal;
            }

            this.MaximumSize = SystemInformation.PrimaryMonitorSize;
            WindowState = FormWindowState.Maximized;

            Pan_Button.Visible = false;
            AxFlash.Dock = DockStyle.Fill;
        }
        #endregion

        #region 绘制内容

        private void DrawLeftTop(Graphics graph)
        {
            // The top-left corner is drawn at the origin, so the brush needs no offset.
            Brush brush = new TextureBrush(m_LeftTop,
                new Rectangle(0, 0, m_LeftTop.Width, m_LeftTop.Height));
            graph.FillRectangle(brush, 0, 0, m_LeftTop.Width, m_LeftTop.Height);
            brush.Dispose();
        }

        private void DrawTop(Graphics graph)
        {
            Brush brush = new TextureBrush(m_Top,
                new Rectangle(0, 0, m_Top.Width, m_Top.Height));
            // The top edge is tiled between the widths of the left and right edge images, one
            // top-image height tall.
            graph.FillRectangle(brush, m_Left.Width, 0,
                this.Width - m_Left.Width - m_Right.Width, m_Top.Height);
            brush.Dispose();
        }

        private void DrawRightTop(Graphics graph)
        {
            TextureBrush brush = new TextureBrush(m_RightTop,
                new Rectangle(0, 0, m_RightTop.Width, m_RightTop.Height));
            // The brush is shifted to the fill origin so the texture starts at the corner's own
            // left edge rather than tiling from the form's (0, 0).
            brush.TranslateTransform(this.Width - m_RightTop.Width, 0);
            graph.FillRectangle(brush, this.Width - m_RightTop.Width, 0,
                m_RightTop.Width, m_RightTop.Height);
            brush.Dispose();
        }

        private void DrawLeft(Graphics graph)
        {
            Brush brush = new TextureBrush(m_Left,
                new Rectangle(0, 0, m_Left.Width, m_Left.Height));
            // The left edge runs between the top and bottom corners. For example, with 10-pixel
            // corners and height 568, it covers y 10 through 557.
            graph.FillRectangle(brush, 0, m_LeftTop.Height, m_LeftTop.Width,
                this.Height - m_LeftBottom.Height - m_LeftTop.Height);
            brush.Dispose();
        }

        private void DrawRight(Graphics graph)
        {
            TextureBrush brush = new TextureBrush(m_Right,
                new Rectangle(0, 0, m_Right.Width, m_Right.Height));
            // The brush is shifted to the strip's top-left so the texture lines up with the right
            // edge below the top-right corner.
            brush.TranslateTransform(this.Width - m_Right.Width, m_RightTop.Height);
            graph.FillRectangle(brush, this.Width - m_Right.Width, m_RightTop.Height,
                m_Right.Width, this.Height - m_RightBottom.Height - m_RightTop.Height);
            brush.Dispose();
        }

        private void DrawLeftBottom(Graphics graph)
        {
            graph.DrawImage(m_LeftBottom, 0, this.Height - m_LeftBottom.Height, m_LeftBottom.Width, m_LeftBottom.Height);
        }

        private void DrawBottom(Graphics graph)
        {
            TextureBrush brush = new TextureBrush(m_Bottom);

            // The bottom edge's texture is moved to start at the strip's own origin, just right of
            // the bottom-left corner.
            brush.TranslateTransform(m_LeftBottom.Width, this.Height - m_Bottom.Height);
            graph.FillRectangle(brush, m_LeftBottom.Width, this.Height - m_Bottom.Height,
                this.Width - m_RightBottom.Width - m_LeftBottom.Width, m_Bottom.Height);
            brush.Dispose();
        }

        private void DrawRightBottom(Graphics graph)
        {
            graph.DrawImage(m_RightBottom, this.Width - m_RightBottom.Width,
                this.Height - m_RightBottom.Height, m_RightBottom.Width, m_RightBottom.Height);
        }

        private void DrawPanel(Graphics graph)
        {
            Brush brush = new SolidBrush(Color.FromArgb(250, 250, 250));
            // The near-white panel fills the area inside the edge strips. It is drawn after them,
            // so it covers only the inner area.
            graph.FillRectangle(brush, m_Left.Width, m_LeftTop.Height,
                this.Width - m_Left.Width - m_Right.Width,
                this.Height - m_LeftTop.Height - m_RightBottom.Height);
            brush.Dispose();
        }

        #endregion

        #region 声音影片
        /// <summary>
        /// 通过进度条  加减声音
        /// </summary>
        private void trackWave_Scroll(object sender, EventArgs e)
        {
            // One slider step is 6553 units, and the same value is written to both channels. For
            // example, step 5 gives 32765 (0x7FFD) and tmps 0x7FFD7FFD. Step 10 gives 65530, which
            // shifts into 0xFFFAFFFA once cast to uint.
            int nval = 6553 * trackWave.Value;
            uint tmps = (uint)(nval & 0xffff | nval << 16);
            waveOutSetVolume(IntPtr.Zero, tmps);
            // Except for a Button sender, CalcVol follows the new level. Both callers shown here,
            // the slider and the mute checkbox, therefore update it.
            if (sender.GetType().ToString() != "System.Windows.Forms.Button")
            {
                CalcVol = (ushort)(tmps & 0xffff);
            }
            // The button is given its hover slice, because the pointer is over the menu the slider
            // sits in. The mute box is kept in step: it is checked exactly when the level is 0.
            if (trackWave.Value == 0)
            {
                Img_SY.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(86, 150, 43, 29));
                Chk_KG.Checked = true;
            }
            else
            {
                Img_SY.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(86, 180, 43, 29));
                Chk_KG.Checked = false;
            }
        }

        /// <summary>
        /// 按进度条显示声音按钮状态，并显示/隐藏音量菜单
        /// </summary>
        private void Img_SY_MouseClick(object sender, MouseEventArgs e)
        {
            // The pressed slice (x 43) is chosen from the live slider value, then the volume menu
            // is toggled.
            if (trackWave.Value == 0)
            {
                Img_SY.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(43, 150, 43, 29));
            }
            else
            {
                Img_SY.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(43, 180, 43, 29));
            }

            if (Menu_SY.Visible)
            {
                Menu_SY.Visible = false;
            }
            else
            {
                Menu_SY.Visible = true;
            }
        }

        /// <summary>
        /// 控制音量的菜单隐藏
        /// </summary>
        private void Games_MouseClick(object sender, MouseEventArgs e)
        {
            // A click on the form itself closes the volume menu.
            Menu_SY.Visible = false;
        }

        /// <summary>
        /// 静音控制，静音复选框
        /// </summary>
        private void Chk_KG_Click(object sender, EventArgs e)
        {
            // Runs after the click has already flipped Checked, so Checked holds the new state.
            if (Chk_KG.Checked)
            {
                // The level to restore is saved before trackWave_Scroll sets CalcVol to 0. For
                // example, CalcVol 32765 saves 4, because 32765 / 6553 = 4.99, which truncates.
                trackWaveNum = CalcVol / 6553;
                trackWave.Value = 0;
                trackWave_Scroll(sender, e);
                Img_SY.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(0, 150, 43, 29));
            }
            else
            {
                // With no saved level, unmuting falls back to step 3, which is 19659 per channel.
                if (trackWaveNum == 0)
                {
                    trackWave.Value = 3;
                }
                else
                {
                    trackWave.Value = trackWaveNum;
                }
                trackWave_Scroll(sender, e);
                // Overrides the hover slice that trackWave_Scroll just set with the resting slice.
                Img_SY.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(0, 180, 43, 29));
            }

            Menu_SY.Visible = false;
        }
        #endregion

        #region 点击菜单隐藏小音量进度
        private void Pan_Button_MouseDown(object sender, MouseEventArgs e)
        {
            Menu_SY.Visible = false;
        }
        #endregion

        #region 收藏到个人游戏
        private void Img_SC_Click(object sender, EventArgs e)
        {
            Menu_SY.Visible = false;
            //隐藏掉控制音量的菜单
            try
            {                
                Img_SC.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(43, 60, 43, 29));
                // Marks the current game as a favourite in the GameSave table, matched on name and
                // swf, with both values passed through SqlText. The number of rows changed is not
                // checked, so the success message also appears when no row matches.
                OleDbHelper.ExecuteNonQuery(OleDbHelper.ConnectionString, CommandType.Text, "Update GameSave set GameSC = '1' Where GameName = '" + SqlText(GameName) + "' and GameSwf = '" + SqlText(GameSwf) + "'");
                MessageBox.Show("游戏收藏成功！");
            }
            catch
            {
                // Any exception from the update shows the failure message. The pressed button
                // slice stays either way.
                MessageBox.Show("游戏收藏失败！");
            }
        }

        /// <summary>
        /// SQL 字符串值转义单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Null becomes an empty string, and each single quote is doubled inside the SQL
            // literal. For example, O'Neil becomes O''Neil.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// 鼠标经过，变收藏按钮颜色
        /// </summary>
        private void Img_SC_MouseEnter(object sender, EventArgs e)
        {
            Img_SC.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(86, 60, 43, 29));
        }

        /// <summary>
        /// 鼠标离开，变收藏按钮颜色
        /// </summary>
        private void Img_SC_MouseLeave(object sender, EventArgs e)
        {
            Img_SC.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(0, 60, 43, 29));
        }
        #endregion

        #region 关闭/开启工具条
        #region 关闭工具条
        /// <summary>
        /// 鼠标经过，变关闭工具条按钮颜色
        /// </summary>
        private void Img_Closed_MouseEnter(object sender, EventArgs e)
        {
            Img_Closed.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(86, 0, 43, 29));
        }

        /// <summary>
        /// 鼠标离开，变关闭工具条按钮颜色
        /// </summary>
        private void Img_Closed_MouseLeave(object sender, EventArgs e)
        {
            Img_Closed.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(0, 0, 43, 29));
        }

        /// <summary>
        /// 关闭工具条
        /// </summary>
        private void Img_Closed_Click(object sender, EventArgs e)
        {
            // Hiding the toolbar means showing the instruction panel, which sits over it. The
            // panel's Img_Trigger, at the same offset as this button, brings the toolbar back.
            Menu_SY.Visible = false;
            Pan_Introduction.Visible = true;
        }
        #endregion
        #region 开启工具条
        /// <summary>
        /// 开启工具条
        /// </summary>
        private void Img_Trigger_Click(object sender, EventArgs e)
        {
            // Hiding the instruction panel uncovers Pan_Button again, since both are placed at the
            // same spot by DrawControl.
            Pan_Introduction.Visible = false;
        }
        #endregion
        #region 小按钮样式
        /// <summary>
        /// 鼠标经过，变开启工具条按钮颜色
        /// </summary>
        private void Img_Trigger_MouseEnter(object sender, EventArgs e)
        {
            Img_Trigger.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(86, 30, 43, 29));
        }

        /// <summary>
        /// 鼠标离开，变开启工具条按钮颜色
        /// </summary>
        private void Img_Trigger_MouseLeave(object sender, EventArgs e)
        {
            Img_Trigger.Image = ImgXY.CutImg(Game_Btn_Zoom, new Rectangle(0, 30, 43, 29));
        }
        #endregion
        #endregion
    }
}
