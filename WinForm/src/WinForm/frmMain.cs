/*
 * Runs the main window of a borderless game launcher with three tabs. The first tab pages through
 * saved games in the GameSave table, the second hosts a catalogue browser, and the third shows one
 * game's page in WB_Win. NewWindow events from the browsers are cancelled and read instead:
 * attributes of the clicked element go into the Game* properties, which decide whether to open a
 * Games form for a .swf file, run a frmDown download, or save and open a WebGames form. Paging
 * state (Page, PageCount, SumCount, _Where) is shared by PageDateBaseMain, PageDataBase and the
 * four pager handlers. The constructor registers a hotkey from Install.ini, loads page one, starts
 * the advertisement timer and can start an update check on a worker thread.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;

namespace WinForm
{
	/// <summary>
	/// MainForm 的摘要说明。
	/// </summary>
	public class frmMain : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox Pic_Minimize;
		private System.Windows.Forms.PictureBox Pic_Menu;
		private System.Windows.Forms.PictureBox Pic_Close;
		private System.Windows.Forms.ContextMenuStrip Pic_Menu_Cms;
		private System.Windows.Forms.ToolStripMenuItem 设置ToolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem 帮助ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 官方网站ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 关于365ToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem 退出游戏ToolStripMenuItem;
		private System.Windows.Forms.PictureBox Pic_Tab_Me;
		private System.Windows.Forms.PictureBox Pic_Tab_Game;
		private System.Windows.Forms.Panel Pan_Tab_Me;
		private System.Windows.Forms.Panel Pan_Tab_Game;
		private System.Windows.Forms.PictureBox Button_RM;
		private System.Windows.Forms.PictureBox Pic_MinGame;
		private System.Windows.Forms.WebBrowser WB_Game;
		private System.Windows.Forms.Panel Pan_Tab_Win;
		private System.Windows.Forms.WebBrowser WB_Win;
		private System.Windows.Forms.NotifyIcon frmIco;
		private System.Windows.Forms.ListView LsView;
		private System.Windows.Forms.ImageList ImgList;
		private System.Windows.Forms.ContextMenuStrip Ls_Menu;
		private System.Windows.Forms.ToolStripMenuItem 游戏介绍ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 运行游戏ToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem 删除游戏ToolStripMenuItem;
		private System.Windows.Forms.WebBrowser WB_Main;
		private System.Windows.Forms.Label ListPage;
		private System.Windows.Forms.Label prevPage;
		private System.Windows.Forms.Label EndPage;
		private System.Windows.Forms.Label nextPage;
		private System.Windows.Forms.TextBox Txt_Seach;
		private System.Windows.Forms.PictureBox Pic_DJ;
		private System.Windows.Forms.PictureBox Pic_WL;
		private System.Windows.Forms.PictureBox Pic_WY;
		private System.Windows.Forms.PictureBox Pic_ZT;
		private System.Windows.Forms.PictureBox Pic_Seach;
		private System.Windows.Forms.ToolTip ToolText;
		private System.Windows.Forms.Timer Timer;
		private System.Windows.Forms.ToolStripMenuItem 打开目录toolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.PictureBox Pic_Tab_Win;
		private System.Windows.Forms.PictureBox Pic_Win_Close;
		private System.Windows.Forms.PictureBox Pic_ICO;
		private ToolStripMenuItem 设置ToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripMenuItem 帮助建议HToolStripMenuItem;
		private ToolStripMenuItem 官方网站ToolStripMenuItem1;
		private ToolStripMenuItem 关于我们ToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripMenuItem 推出游戏EToolStripMenuItem;
		private ToolStripMenuItem 游戏介绍ToolStripMenuItem1;
		private ToolStripMenuItem 运行游戏ToolStripMenuItem;
		private ToolStripMenuItem 打开目录ToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripMenuItem 删除游戏ToolStripMenuItem1;
		private Button Btn_Seach;
		private Panel Pan_GameLabel;
		private Label Txt_Loading;
		private PictureBox Pic_Loading;
		private Timer TimerLabel;
		private PictureBox Pic_Me_All;
		private PictureBox Pic_Me_Per;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripMenuItem 收藏游戏ToolStripMenuItem;
		private ToolStripMenuItem 删除收藏ToolStripMenuItem;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// ID returned by RegisterHotkey. OnHotkey compares each incoming ID with it to tell the
		/// configured toggle key apart from any other hotkey that reaches this form.
		/// </summary>
		private int _Hotkey;
		public string _returnUrl = "";
		/// <summary>
		/// Selection flags for the six category buttons, where 1 marks the button showing its
		/// pressed image; while a flag is 1 its MouseEnter and MouseLeave leave the image alone.
		/// Pic_Game_Button_HF resets them all to 0. Pic_MinGame_i starts at 1 because _Main loads
		/// the small-games category at startup and MainStyle gives that button its pressed image.
		/// </summary>
		private int Button_RM_i = 0;
		private int Pic_DJ_i = 0;
		private int Pic_WL_i = 0;
		private int Pic_WY_i = 0;
		private int Pic_MinGame_i = 1;
		private int Pic_ZT_i = 0;
		/// <summary>
		/// List filter: "1" shows every saved game and "2" only rows with GameSC='1'. The paging
		/// methods build queries for these two values only.
		/// </summary>
		public string _Where = "1";
		/// <summary>
		/// Settings file under the startup folder. Its Install section supplies the HotKey text
		/// read by MainHotkey and the UpLoad flag read by the constructor.
		/// </summary>
		Ini _Ini = new Ini(System.Windows.Forms.Application.StartupPath + "/Ini/Install.ini");
		private Hotkey hotkey;

		/// <summary>
		/// Skin sprite sheets are loaded once, when the form is constructed, from paths relative to
		/// the current working directory. The hover, click and tab handlers pass rectangles of
		/// these sheets to CutImg instead of reopening the files.
		/// </summary>
		public Image Game_Button = Image.FromFile("Skin/DefaultSkin/Game_Button.png");
		public Image Game_QBSC = Image.FromFile("Skin/DefaultSkin/QB_SC.png");
		private ToolStripMenuItem 检测更新ToolStripMenuItem;
		public Image Top_Right_Btn = Image.FromFile("Skin/DefaultSkin/Top_Right_Btn.png");
		public Image fraMainTab = Image.FromFile("Skin/DefaultSkin/fraMainTab.png");
		public Image Tab_Close = Image.FromFile("Skin/DefaultSkin/Tab_Close.png");
		/// <summary>
		/// Number of rows matching the current filter, set by PageDataBaseCount; PageCount is the
		/// number of rows per page. Page is static, so every frmMain instance shares the same
		/// current page.
		/// </summary>
		int SumCount = 0;
		int PageCount = 20;
		static int Page;
		/// <summary>
		/// Parsed local and downloaded copies of UpdateList.xml, assigned by UpLoad on its worker
		/// thread.
		/// </summary>
		private XmlFiles updatelocalXmlFiles;
		private XmlFiles updaterserverXmlFiles;

		#region 引用的源目录必须包含此文件
		/// <summary>
		/// Data for the game being opened. It is filled either from the clicked page element or
		/// from a GameSave row, then handed to the download, game and web-game forms through the
		/// properties further down.
		/// </summary>
		private string _GameSwf = "";
		private string _GameIco = "";
		private string _GameName = "";
		private string _GameID = "";
		private string _GameType = "";
		private string _GameSituation = "";
		private string _GameWebUrl = "";
		private string _GameContact = "";
		private string _GameMoney = "";
		private string _Ico = "";
		private string _Introduction = "";

		#endregion 引用的源目录必须包含此文件
		#region Windows Form Designer production code
		/// <summary>
		/// Win32 imports used by Window_CanDrap so the borderless form can be dragged from any
		/// point of its own surface.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
		public static extern bool ReleaseCapture();
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage")]
		public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
		/// <summary>
		/// Style bits that the CreateParams override combines.
		/// </summary>
		public const int WM_SYSCOMMAND = 0x0112;
		public const int SC_MOVE = 0xF010;
		public const int HTCAPTION = 0x0002;
		private const int WS_CLIPCHILDREN = 0x02000000;
		private const int WS_MINIMIZEBOX = 0x00020000;
		private const int WS_MAXIMIZEBOX = 0x00010000;
		private const int WS_SYSMENU = 0x00080000;
		private const int CS_DBLCLKS = 0x8;

		/// <summary>
		/// Disposes the designer container before the base form. That container owns the two
		/// context menus, the tray icon, the image list, the tooltip and both timers, because each
		/// was created with this.components.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls. Several sizes and positions set here are replaced in _Main. Some
		/// wiring matters elsewhere: the tray icon reuses Pic_Menu_Cms, a double-click on LsView
		/// runs the same handler as the run menu item, and the zero-size Btn_Seach is the
		/// AcceptButton, so pressing Enter starts a search.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			this.Pic_Menu_Cms = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.帮助建议HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.官方网站ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.检测更新ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.关于我们ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.推出游戏EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.官方网站ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.关于365ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.Pan_Tab_Me = new System.Windows.Forms.Panel();
			this.Pic_Me_Per = new System.Windows.Forms.PictureBox();
			this.Pic_Me_All = new System.Windows.Forms.PictureBox();
			this.EndPage = new System.Windows.Forms.Label();
			this.nextPage = new System.Windows.Forms.Label();
			this.prevPage = new System.Windows.Forms.Label();
			this.ListPage = new System.Windows.Forms.Label();
			this.WB_Main = new System.Windows.Forms.WebBrowser();
			this.LsView = new System.Windows.Forms.ListView();
			this.Ls_Menu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.游戏介绍ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.运行游戏ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.打开目录ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.收藏游戏ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.删除收藏ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.删除游戏ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.游戏介绍ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.运行游戏ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.打开目录toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.删除游戏ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Pan_Tab_Win = new System.Windows.Forms.Panel();
			this.WB_Win = new System.Windows.Forms.WebBrowser();
			this.frmIco = new System.Windows.Forms.NotifyIcon(this.components);
			this.ImgList = new System.Windows.Forms.ImageList(this.components);
			this.ToolText = new System.Windows.Forms.ToolTip(this.components);
			this.Pic_Close = new System.Windows.Forms.PictureBox();
			this.Pic_Menu = new System.Windows.Forms.PictureBox();
			this.Pic_Minimize = new System.Windows.Forms.PictureBox();
			this.Timer = new System.Windows.Forms.Timer(this.components);
			this.Pan_Tab_Game = new System.Windows.Forms.Panel();
			this.Btn_Seach = new System.Windows.Forms.Button();
			this.Pic_Seach = new System.Windows.Forms.PictureBox();
			this.Pic_ZT = new System.Windows.Forms.PictureBox();
			this.Pic_WY = new System.Windows.Forms.PictureBox();
			this.Pic_WL = new System.Windows.Forms.PictureBox();
			this.Pic_DJ = new System.Windows.Forms.PictureBox();
			this.Txt_Seach = new System.Windows.Forms.TextBox();
			this.Pic_MinGame = new System.Windows.Forms.PictureBox();
			this.Button_RM = new System.Windows.Forms.PictureBox();
			this.WB_Game = new System.Windows.Forms.WebBrowser();
			this.Pic_Win_Close = new System.Windows.Forms.PictureBox();
			this.Pic_Tab_Win = new System.Windows.Forms.PictureBox();
			this.Pic_ICO = new System.Windows.Forms.PictureBox();
			this.Pic_Tab_Game = new System.Windows.Forms.PictureBox();
			this.Pic_Tab_Me = new System.Windows.Forms.PictureBox();
			this.设置ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.帮助ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.退出游戏ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Pan_GameLabel = new System.Windows.Forms.Panel();
			this.Txt_Loading = new System.Windows.Forms.Label();
			this.Pic_Loading = new System.Windows.Forms.PictureBox();
			this.TimerLabel = new System.Windows.Forms.Timer(this.components);
			this.Pic_Menu_Cms.SuspendLayout();
			this.Pan_Tab_Me.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Pic_Me_Per)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_Me_All)).BeginInit();
			this.Ls_Menu.SuspendLayout();
			this.Pan_Tab_Win.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Pic_Close)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_Menu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_Minimize)).BeginInit();
			this.Pan_Tab_Game.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Pic_Seach)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_ZT)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_WY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_WL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_DJ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_MinGame)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Button_RM)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_Win_Close)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_Tab_Win)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_ICO)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_Tab_Game)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_Tab_Me)).BeginInit();
			this.Pan_GameLabel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Pic_Loading)).BeginInit();
			this.SuspendLayout();
			// 
			// Pic_Menu_Cms
			// 
			this.Pic_Menu_Cms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.设置ToolStripMenuItem,
			this.toolStripSeparator4,
			this.帮助建议HToolStripMenuItem,
			this.官方网站ToolStripMenuItem1,
			this.检测更新ToolStripMenuItem,
			this.关于我们ToolStripMenuItem,
			this.toolStripSeparator5,
			this.推出游戏EToolStripMenuItem});
			this.Pic_Menu_Cms.Name = "Pic_Menu_Cms";
			this.Pic_Menu_Cms.Size = new System.Drawing.Size(137, 148);
			// 
			// 设置ToolStripMenuItem
			// 
			this.设置ToolStripMenuItem.Name = "设置ToolStripMenuItem";
			this.设置ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.设置ToolStripMenuItem.Text = "设置";
			this.设置ToolStripMenuItem.Click += new System.EventHandler(this.设置ToolStripMenuItem1_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(133, 6);
			// 
			// 帮助建议HToolStripMenuItem
			// 
			this.帮助建议HToolStripMenuItem.Name = "帮助建议HToolStripMenuItem";
			this.帮助建议HToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.帮助建议HToolStripMenuItem.Text = "帮助建议(&H)";
			this.帮助建议HToolStripMenuItem.Click += new System.EventHandler(this.帮助建议HToolStripMenuItem_Click);
			// 
			// 官方网站ToolStripMenuItem1
			// 
			this.官方网站ToolStripMenuItem1.Name = "官方网站ToolStripMenuItem1";
			this.官方网站ToolStripMenuItem1.Size = new System.Drawing.Size(136, 22);
			this.官方网站ToolStripMenuItem1.Text = "官方网站";
			this.官方网站ToolStripMenuItem1.Click += new System.EventHandler(this.官方网站ToolStripMenuItem_Click);
			// 
			// 检测更新ToolStripMenuItem
			// 
			this.检测更新ToolStripMenuItem.Name = "检测更新ToolStripMenuItem";
			this.检测更新ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.检测更新ToolStripMenuItem.Text = "检测更新";
			this.检测更新ToolStripMenuItem.Click += new System.EventHandler(this.检测更新ToolStripMenuItem_Click);
			// 
			// 关于我们ToolStripMenuItem
			// 
			this.关于我们ToolStripMenuItem.Name = "关于我们ToolStripMenuItem";
			this.关于我们ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.关于我们ToolStripMenuItem.Text = "关于我们";
			this.关于我们ToolStripMenuItem.Click += new System.EventHandler(this.关于365ToolStripMenuItem_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(133, 6);
			// 
			// 推出游戏EToolStripMenuItem
			// 
			this.推出游戏EToolStripMenuItem.Name = "推出游戏EToolStripMenuItem";
			this.推出游戏EToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.推出游戏EToolStripMenuItem.Text = "退出游戏(&X)";
			this.推出游戏EToolStripMenuItem.Click += new System.EventHandler(this.Pic_Close_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
			// 
			// 官方网站ToolStripMenuItem
			// 
			this.官方网站ToolStripMenuItem.Name = "官方网站ToolStripMenuItem";
			this.官方网站ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.官方网站ToolStripMenuItem.Text = "官方网站";
			this.官方网站ToolStripMenuItem.Click += new System.EventHandler(this.官方网站ToolStripMenuItem_Click);
			// 
			// 关于365ToolStripMenuItem
			// 
			this.关于365ToolStripMenuItem.Name = "关于365ToolStripMenuItem";
			this.关于365ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.关于365ToolStripMenuItem.Text = "关于我们";
			this.关于365ToolStripMenuItem.Click += new System.EventHandler(this.关于365ToolStripMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(149, 6);
			// 
			// Pan_Tab_Me
			// 
			this.Pan_Tab_Me.BackColor = System.Drawing.Color.Transparent;
			this.Pan_Tab_Me.Controls.Add(this.Pic_Me_Per);
			this.Pan_Tab_Me.Controls.Add(this.Pic_Me_All);
			this.Pan_Tab_Me.Controls.Add(this.EndPage);
			this.Pan_Tab_Me.Controls.Add(this.nextPage);
			this.Pan_Tab_Me.Controls.Add(this.prevPage);
			this.Pan_Tab_Me.Controls.Add(this.ListPage);
			this.Pan_Tab_Me.Controls.Add(this.WB_Main);
			this.Pan_Tab_Me.Controls.Add(this.LsView);
			this.Pan_Tab_Me.Location = new System.Drawing.Point(4, 33);
			this.Pan_Tab_Me.Name = "Pan_Tab_Me";
			this.Pan_Tab_Me.Size = new System.Drawing.Size(792, 461);
			this.Pan_Tab_Me.TabIndex = 7;
			// 
			// Pic_Me_Per
			// 
			this.Pic_Me_Per.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Pic_Me_Per.Location = new System.Drawing.Point(49, 427);
			this.Pic_Me_Per.Name = "Pic_Me_Per";
			this.Pic_Me_Per.Size = new System.Drawing.Size(37, 25);
			this.Pic_Me_Per.TabIndex = 7;
			this.Pic_Me_Per.TabStop = false;
			this.ToolText.SetToolTip(this.Pic_Me_Per, "收藏的游戏");
			this.Pic_Me_Per.MouseLeave += new System.EventHandler(this.Pic_Me_Per_MouseLeave);
			this.Pic_Me_Per.Click += new System.EventHandler(this.Pic_Me_Per_Click);
			this.Pic_Me_Per.MouseEnter += new System.EventHandler(this.Pic_Me_Per_MouseEnter);
			// 
			// Pic_Me_All
			// 
			this.Pic_Me_All.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Pic_Me_All.Location = new System.Drawing.Point(6, 427);
			this.Pic_Me_All.Name = "Pic_Me_All";
			this.Pic_Me_All.Size = new System.Drawing.Size(37, 25);
			this.Pic_Me_All.TabIndex = 6;
			this.Pic_Me_All.TabStop = false;
			this.ToolText.SetToolTip(this.Pic_Me_All, "全部游戏");
			this.Pic_Me_All.MouseLeave += new System.EventHandler(this.Pic_Me_All_MouseLeave);
			this.Pic_Me_All.Click += new System.EventHandler(this.Pic_Me_All_Click);
			this.Pic_Me_All.MouseEnter += new System.EventHandler(this.Pic_Me_All_MouseEnter);
			// 
			// EndPage
			// 
			this.EndPage.AutoSize = true;
			this.EndPage.Cursor = System.Windows.Forms.Cursors.Hand;
			this.EndPage.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.EndPage.ForeColor = System.Drawing.Color.FromArgb(0, 97, 173);
			this.EndPage.Location = new System.Drawing.Point(423, 427);
			this.EndPage.Name = "EndPage";
			this.EndPage.Size = new System.Drawing.Size(23, 11);
			this.EndPage.TabIndex = 5;
			this.EndPage.Text = ">>>";
			this.EndPage.Click += new System.EventHandler(this.EndPage_Click);
			// 
			// nextPage
			// 
			this.nextPage.AutoSize = true;
			this.nextPage.Cursor = System.Windows.Forms.Cursors.Hand;
			this.nextPage.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.nextPage.ForeColor = System.Drawing.Color.FromArgb(0, 97, 173);
			this.nextPage.Location = new System.Drawing.Point(379, 427);
			this.nextPage.Name = "nextPage";
			this.nextPage.Size = new System.Drawing.Size(17, 11);
			this.nextPage.TabIndex = 4;
			this.nextPage.Text = ">>";
			this.nextPage.Click += new System.EventHandler(this.nextPage_Click);
			// 
			// prevPage
			// 
			this.prevPage.AutoSize = true;
			this.prevPage.Cursor = System.Windows.Forms.Cursors.Hand;
			this.prevPage.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.prevPage.ForeColor = System.Drawing.Color.FromArgb(0, 97, 173);
			this.prevPage.Location = new System.Drawing.Point(331, 427);
			this.prevPage.Name = "prevPage";
			this.prevPage.Size = new System.Drawing.Size(17, 11);
			this.prevPage.TabIndex = 3;
			this.prevPage.Text = "<<";
			this.prevPage.Click += new System.EventHandler(this.prevPage_Click);
			// 
			// ListPage
			// 
			this.ListPage.AutoSize = true;
			this.ListPage.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ListPage.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.ListPage.ForeColor = System.Drawing.Color.FromArgb(0, 97, 173);
			this.ListPage.Location = new System.Drawing.Point(277, 427);
			this.ListPage.Name = "ListPage";
			this.ListPage.Size = new System.Drawing.Size(23, 11);
			this.ListPage.TabIndex = 2;
			this.ListPage.Text = "<<<";
			this.ListPage.Click += new System.EventHandler(this.ListPage_Click);
			// 
			// WB_Main
			// 
			this.WB_Main.Location = new System.Drawing.Point(599, 1);
			this.WB_Main.MinimumSize = new System.Drawing.Size(20, 20);
			this.WB_Main.Name = "WB_Main";
			this.WB_Main.ScrollBarsEnabled = false;
			this.WB_Main.Size = new System.Drawing.Size(192, 250);
			this.WB_Main.TabIndex = 1;
			this.WB_Main.Url = new System.Uri("", System.UriKind.Relative);
			this.WB_Main.NewWindow += new System.ComponentModel.CancelEventHandler(this.WB_Main_NewWindow);
			this.WB_Main.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.WB_Main_DocumentCompleted);
			// 
			// LsView
			// 
			this.LsView.BackColor = System.Drawing.SystemColors.Window;
			this.LsView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.LsView.Location = new System.Drawing.Point(6, 41);
			this.LsView.MultiSelect = false;
			this.LsView.Name = "LsView";
			this.LsView.Size = new System.Drawing.Size(557, 75);
			this.LsView.TabIndex = 0;
			this.LsView.UseCompatibleStateImageBehavior = false;
			this.LsView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LsView_MouseClick);
			this.LsView.DoubleClick += new System.EventHandler(this.运行游戏ToolStripMenuItem1_Click);
			// 
			// Ls_Menu
			// 
			this.Ls_Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.游戏介绍ToolStripMenuItem1,
			this.运行游戏ToolStripMenuItem,
			this.打开目录ToolStripMenuItem,
			this.toolStripSeparator7,
			this.收藏游戏ToolStripMenuItem,
			this.删除收藏ToolStripMenuItem,
			this.toolStripSeparator6,
			this.删除游戏ToolStripMenuItem1});
			this.Ls_Menu.Name = "Ls_Menu";
			this.Ls_Menu.Size = new System.Drawing.Size(119, 148);
			// 
			// 游戏介绍ToolStripMenuItem1
			// 
			this.游戏介绍ToolStripMenuItem1.Name = "游戏介绍ToolStripMenuItem1";
			this.游戏介绍ToolStripMenuItem1.Size = new System.Drawing.Size(118, 22);
			this.游戏介绍ToolStripMenuItem1.Text = "游戏介绍";
			this.游戏介绍ToolStripMenuItem1.Click += new System.EventHandler(this.游戏介绍ToolStripMenuItem_Click);
			// 
			// 运行游戏ToolStripMenuItem
			// 
			this.运行游戏ToolStripMenuItem.Name = "运行游戏ToolStripMenuItem";
			this.运行游戏ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
			this.运行游戏ToolStripMenuItem.Text = "运行游戏";
			this.运行游戏ToolStripMenuItem.Click += new System.EventHandler(this.运行游戏ToolStripMenuItem1_Click);
			// 
			// 打开目录ToolStripMenuItem
			// 
			this.打开目录ToolStripMenuItem.Name = "打开目录ToolStripMenuItem";
			this.打开目录ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
			this.打开目录ToolStripMenuItem.Text = "打开目录";
			this.打开目录ToolStripMenuItem.Click += new System.EventHandler(this.打开目录toolStripMenuItem1_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(115, 6);
			// 
			// 收藏游戏ToolStripMenuItem
			// 
			this.收藏游戏ToolStripMenuItem.Name = "收藏游戏ToolStripMenuItem";
			this.收藏游戏ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
			this.收藏游戏ToolStripMenuItem.Text = "收藏游戏";
			this.收藏游戏ToolStripMenuItem.Click += new System.EventHandler(this.收藏游戏ToolStripMenuItem_Click);
			// 
			// 删除收藏ToolStripMenuItem
			// 
			this.删除收藏ToolStripMenuItem.Name = "删除收藏ToolStripMenuItem";
			this.删除收藏ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
			this.删除收藏ToolStripMenuItem.Text = "删除收藏";
			this.删除收藏ToolStripMenuItem.Click += new System.EventHandler(this.删除收藏ToolStripMenuItem_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(115, 6);
			// 
			// 删除游戏ToolStripMenuItem1
			// 
			this.删除游戏ToolStripMenuItem1.Name = "删除游戏ToolStripMenuItem1";
			this.删除游戏ToolStripMenuItem1.Size = new System.Drawing.Size(118, 22);
			this.删除游戏ToolStripMenuItem1.Text = "删除游戏";
			this.删除游戏ToolStripMenuItem1.Click += new System.EventHandler(this.删除游戏ToolStripMenuItem_Click);
			// 
			// 游戏介绍ToolStripMenuItem
			// 
			this.游戏介绍ToolStripMenuItem.Name = "游戏介绍ToolStripMenuItem";
			this.游戏介绍ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.游戏介绍ToolStripMenuItem.Text = "游戏介绍";
			this.游戏介绍ToolStripMenuItem.Click += new System.EventHandler(this.游戏介绍ToolStripMenuItem_Click);
			// 
			// 运行游戏ToolStripMenuItem1
			// 
			this.运行游戏ToolStripMenuItem1.Name = "运行游戏ToolStripMenuItem1";
			this.运行游戏ToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
			this.运行游戏ToolStripMenuItem1.Text = "运行游戏";
			this.运行游戏ToolStripMenuItem1.Click += new System.EventHandler(this.运行游戏ToolStripMenuItem1_Click);
			// 
			// 打开目录toolStripMenuItem1
			// 
			this.打开目录toolStripMenuItem1.Name = "打开目录toolStripMenuItem1";
			this.打开目录toolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
			this.打开目录toolStripMenuItem1.Text = "打开目录";
			this.打开目录toolStripMenuItem1.Click += new System.EventHandler(this.打开目录toolStripMenuItem1_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
			// 
			// 删除游戏ToolStripMenuItem
			// 
			this.删除游戏ToolStripMenuItem.Name = "删除游戏ToolStripMenuItem";
			this.删除游戏ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.删除游戏ToolStripMenuItem.Text = "删除游戏";
			this.删除游戏ToolStripMenuItem.Click += new System.EventHandler(this.删除游戏ToolStripMenuItem_Click);
			// 
			// Pan_Tab_Win
			// 
			this.Pan_Tab_Win.BackColor = System.Drawing.Color.Black;
			this.Pan_Tab_Win.Controls.Add(this.WB_Win);
			this.Pan_Tab_Win.Location = new System.Drawing.Point(4, 33);
			this.Pan_Tab_Win.Name = "Pan_Tab_Win";
			this.Pan_Tab_Win.Size = new System.Drawing.Size(792, 353);
			this.Pan_Tab_Win.TabIndex = 9;
			this.Pan_Tab_Win.Visible = false;
			// 
			// WB_Win
			// 
			this.WB_Win.Location = new System.Drawing.Point(109, 158);
			this.WB_Win.MinimumSize = new System.Drawing.Size(20, 20);
			this.WB_Win.Name = "WB_Win";
			this.WB_Win.Size = new System.Drawing.Size(469, 153);
			this.WB_Win.TabIndex = 0;
			this.WB_Win.NewWindow += new System.ComponentModel.CancelEventHandler(this.WB_Win_NewWindow);
			this.WB_Win.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.WB_Win_DocumentCompleted);
			// 
			// frmIco
			// 
			this.frmIco.ContextMenuStrip = this.Pic_Menu_Cms;
			this.frmIco.Visible = true;
			this.frmIco.DoubleClick += new System.EventHandler(this.frmIco_DoubleClick);
			// 
			// ImgList
			// 
			this.ImgList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.ImgList.ImageSize = new System.Drawing.Size(16, 16);
			this.ImgList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// Pic_Close
			// 
			this.Pic_Close.BackColor = System.Drawing.Color.Transparent;
			this.Pic_Close.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Pic_Close.Location = new System.Drawing.Point(753, 0);
			this.Pic_Close.Name = "Pic_Close";
			this.Pic_Close.Size = new System.Drawing.Size(41, 17);
			this.Pic_Close.TabIndex = 2;
			this.Pic_Close.TabStop = false;
			this.ToolText.SetToolTip(this.Pic_Close, "关闭");
			this.Pic_Close.MouseLeave += new System.EventHandler(this.Pic_Close_MouseLeave);
			this.Pic_Close.Click += new System.EventHandler(this.Pic_Close_Click);
			this.Pic_Close.MouseEnter += new System.EventHandler(this.Pic_Close_MouseEnter);
			// 
			// Pic_Menu
			// 
			this.Pic_Menu.BackColor = System.Drawing.Color.Transparent;
			this.Pic_Menu.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Pic_Menu.Location = new System.Drawing.Point(704, 0);
			this.Pic_Menu.Name = "Pic_Menu";
			this.Pic_Menu.Size = new System.Drawing.Size(24, 17);
			this.Pic_Menu.TabIndex = 1;
			this.Pic_Menu.TabStop = false;
			this.ToolText.SetToolTip(this.Pic_Menu, "程序菜单");
			this.Pic_Menu.MouseLeave += new System.EventHandler(this.Pic_Menu_MouseLeave);
			this.Pic_Menu.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Pic_Menu_MouseClick);
			this.Pic_Menu.MouseEnter += new System.EventHandler(this.Pic_Menu_MouseEnter);
			// 
			// Pic_Minimize
			// 
			this.Pic_Minimize.BackColor = System.Drawing.Color.Transparent;
			this.Pic_Minimize.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Pic_Minimize.Location = new System.Drawing.Point(729, 0);
			this.Pic_Minimize.Name = "Pic_Minimize";
			this.Pic_Minimize.Size = new System.Drawing.Size(23, 17);
			this.Pic_Minimize.TabIndex = 0;
			this.Pic_Minimize.TabStop = false;
			this.Pic_Minimize.Tag = "";
			this.ToolText.SetToolTip(this.Pic_Minimize, "最小化");
			this.Pic_Minimize.MouseLeave += new System.EventHandler(this.Pic_Minimize_MouseLeave);
			this.Pic_Minimize.Click += new System.EventHandler(this.Pic_Minimize_Click);
			this.Pic_Minimize.MouseEnter += new System.EventHandler(this.Pic_Minimize_MouseEnter);
			// 
			// Timer
			// 
			this.Timer.Interval = 10000;
			this.Timer.Tick += new System.EventHandler(this.Timer_Tick);
			// 
			// Pan_Tab_Game
			// 
			this.Pan_Tab_Game.BackColor = System.Drawing.SystemColors.Control;
			this.Pan_Tab_Game.Controls.Add(this.Btn_Seach);
			this.Pan_Tab_Game.Controls.Add(this.Pic_Seach);
			this.Pan_Tab_Game.Controls.Add(this.Pic_ZT);
			this.Pan_Tab_Game.Controls.Add(this.Pic_WY);
			this.Pan_Tab_Game.Controls.Add(this.Pic_WL);
			this.Pan_Tab_Game.Controls.Add(this.Pic_DJ);
			this.Pan_Tab_Game.Controls.Add(this.Txt_Seach);
			this.Pan_Tab_Game.Controls.Add(this.Pic_MinGame);
			this.Pan_Tab_Game.Controls.Add(this.Button_RM);
			this.Pan_Tab_Game.Controls.Add(this.WB_Game);
			this.Pan_Tab_Game.Location = new System.Drawing.Point(4, 33);
			this.Pan_Tab_Game.Name = "Pan_Tab_Game";
			this.Pan_Tab_Game.Size = new System.Drawing.Size(792, 412);
			this.Pan_Tab_Game.TabIndex = 8;
			this.Pan_Tab_Game.Visible = false;
			// 
			// Btn_Seach
			// 
			this.Btn_Seach.Location = new System.Drawing.Point(661, 37);
			this.Btn_Seach.Name = "Btn_Seach";
			this.Btn_Seach.Size = new System.Drawing.Size(0, 0);
			this.Btn_Seach.TabIndex = 9;
			this.Btn_Seach.UseVisualStyleBackColor = true;
			this.Btn_Seach.Click += new System.EventHandler(this.Pic_Seach_Click);
			// 
			// Pic_Seach
			// 
			this.Pic_Seach.BackColor = System.Drawing.Color.Transparent;
			this.Pic_Seach.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Pic_Seach.Location = new System.Drawing.Point(757, 13);
			this.Pic_Seach.Name = "Pic_Seach";
			this.Pic_Seach.Size = new System.Drawing.Size(29, 23);
			this.Pic_Seach.TabIndex = 8;
			this.Pic_Seach.TabStop = false;
			this.Pic_Seach.MouseLeave += new System.EventHandler(this.Pic_Seach_MouseLeave);
			this.Pic_Seach.Click += new System.EventHandler(this.Pic_Seach_Click);
			this.Pic_Seach.MouseEnter += new System.EventHandler(this.Pic_Seach_MouseEnter);
			// 
			// Pic_ZT
			// 
			this.Pic_ZT.BackColor = System.Drawing.Color.Transparent;
			this.Pic_ZT.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Pic_ZT.Location = new System.Drawing.Point(298, 7);
			this.Pic_ZT.Name = "Pic_ZT";
			this.Pic_ZT.Size = new System.Drawing.Size(97, 36);
			this.Pic_ZT.TabIndex = 7;
			this.Pic_ZT.TabStop = false;
			this.Pic_ZT.MouseLeave += new System.EventHandler(this.Pic_ZT_MouseLeave);
			this.Pic_ZT.Click += new System.EventHandler(this.Pic_ZT_Click);
			this.Pic_ZT.MouseEnter += new System.EventHandler(this.Pic_ZT_MouseEnter);
			// 
			// Pic_WY
			// 
			this.Pic_WY.BackColor = System.Drawing.Color.Transparent;
			this.Pic_WY.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Pic_WY.Location = new System.Drawing.Point(102, 7);
			this.Pic_WY.Name = "Pic_WY";
			this.Pic_WY.Size = new System.Drawing.Size(97, 36);
			this.Pic_WY.TabIndex = 6;
			this.Pic_WY.TabStop = false;
			this.Pic_WY.MouseLeave += new System.EventHandler(this.Pic_WY_MouseLeave);
			this.Pic_WY.Click += new System.EventHandler(this.Pic_WY_Click);
			this.Pic_WY.MouseEnter += new System.EventHandler(this.Pic_WY_MouseEnter);
			// 
			// Pic_WL
			// 
			this.Pic_WL.BackColor = System.Drawing.Color.Transparent;
			this.Pic_WL.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Pic_WL.Location = new System.Drawing.Point(494, 7);
			this.Pic_WL.Name = "Pic_WL";
			this.Pic_WL.Size = new System.Drawing.Size(97, 36);
			this.Pic_WL.TabIndex = 5;
			this.Pic_WL.TabStop = false;
			this.Pic_WL.MouseLeave += new System.EventHandler(this.Pic_WL_MouseLeave);
			this.Pic_WL.Click += new System.EventHandler(this.Pic_WL_Click);
			this.Pic_WL.MouseEnter += new System.EventHandler(this.Pic_WL_MouseEnter);
			// 
			// Pic_DJ
			// 
			this.Pic_DJ.BackColor = System.Drawing.Color.Transparent;
			this.Pic_DJ.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Pic_DJ.Location = new System.Drawing.Point(396, 7);
			this.Pic_DJ.Name = "Pic_DJ";
			this.Pic_DJ.Size = new System.Drawing.Size(97, 36);
			this.Pic_DJ.TabIndex = 4;
			this.Pic_DJ.TabStop = false;
			this.Pic_DJ.MouseLeave += new System.EventHandler(this.Pic_DJ_MouseLeave);
			this.Pic_DJ.Click += new System.EventHandler(this.Pic_DJ_Click);
			this.Pic_DJ.MouseEnter += new System.EventHandler(this.Pic_DJ_MouseEnter);
			// 
			// Txt_Seach
			// 
			this.Txt_Seach.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.Txt_Seach.ForeColor = System.Drawing.Color.FromArgb(136, 136, 136);
			this.Txt_Seach.Location = new System.Drawing.Point(619, 18);
			this.Txt_Seach.Name = "Txt_Seach";
			this.Txt_Seach.Size = new System.Drawing.Size(136, 14);
			this.Txt_Seach.TabIndex = 3;
			this.Txt_Seach.Text = "搜索您想玩的游戏名称...";
			this.Txt_Seach.Click += new System.EventHandler(this.Txt_Seach_Click);
			// 
			// Pic_MinGame
			// 
			this.Pic_MinGame.BackColor = System.Drawing.Color.Transparent;
			this.Pic_MinGame.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Pic_MinGame.Location = new System.Drawing.Point(200, 7);
			this.Pic_MinGame.Name = "Pic_MinGame";
			this.Pic_MinGame.Size = new System.Drawing.Size(97, 36);
			this.Pic_MinGame.TabIndex = 1;
			this.Pic_MinGame.TabStop = false;
			this.Pic_MinGame.MouseLeave += new System.EventHandler(this.Pic_MinGame_MouseLeave);
			this.Pic_MinGame.Click += new System.EventHandler(this.Pic_MinGame_Click);
			this.Pic_MinGame.MouseEnter += new System.EventHandler(this.Pic_MinGame_MouseEnter);
			// 
			// Button_RM
			// 
			this.Button_RM.BackColor = System.Drawing.Color.Transparent;
			this.Button_RM.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Button_RM.Location = new System.Drawing.Point(4, 7);
			this.Button_RM.Name = "Button_RM";
			this.Button_RM.Size = new System.Drawing.Size(97, 36);
			this.Button_RM.TabIndex = 0;
			this.Button_RM.TabStop = false;
			this.Button_RM.MouseLeave += new System.EventHandler(this.Button_RM_MouseLeave);
			this.Button_RM.Click += new System.EventHandler(this.Button_RM_Click);
			this.Button_RM.MouseEnter += new System.EventHandler(this.Button_RM_MouseEnter);
			// 
			// WB_Game
			// 
			this.WB_Game.Location = new System.Drawing.Point(0, 50);
			this.WB_Game.MinimumSize = new System.Drawing.Size(20, 20);
			this.WB_Game.Name = "WB_Game";
			this.WB_Game.ScrollBarsEnabled = false;
			this.WB_Game.Size = new System.Drawing.Size(792, 343);
			this.WB_Game.TabIndex = 2;
			this.WB_Game.Url = new System.Uri("", System.UriKind.Relative);
			this.WB_Game.NewWindow += new System.ComponentModel.CancelEventHandler(this.WB_Game_NewWindow);
			// 
			// Pic_Win_Close
			// 
			this.Pic_Win_Close.BackColor = System.Drawing.Color.Transparent;
			this.Pic_Win_Close.Location = new System.Drawing.Point(372, 15);
			this.Pic_Win_Close.Name = "Pic_Win_Close";
			this.Pic_Win_Close.Size = new System.Drawing.Size(12, 12);
			this.Pic_Win_Close.TabIndex = 10;
			this.Pic_Win_Close.TabStop = false;
			this.Pic_Win_Close.Visible = false;
			this.Pic_Win_Close.MouseLeave += new System.EventHandler(this.Pic_Win_Close_MouseLeave);
			this.Pic_Win_Close.Click += new System.EventHandler(this.Pic_Win_Close_Click);
			this.Pic_Win_Close.MouseEnter += new System.EventHandler(this.Pic_Win_Close_MouseEnter);
			// 
			// Pic_Tab_Win
			// 
			this.Pic_Tab_Win.BackColor = System.Drawing.Color.Transparent;
			this.Pic_Tab_Win.Location = new System.Drawing.Point(283, 8);
			this.Pic_Tab_Win.Name = "Pic_Tab_Win";
			this.Pic_Tab_Win.Size = new System.Drawing.Size(122, 25);
			this.Pic_Tab_Win.TabIndex = 11;
			this.Pic_Tab_Win.TabStop = false;
			this.Pic_Tab_Win.Click += new System.EventHandler(this.Pic_Tab_Win_Click);
			// 
			// Pic_ICO
			// 
			this.Pic_ICO.BackColor = System.Drawing.Color.Transparent;
			this.Pic_ICO.Location = new System.Drawing.Point(16, 3);
			this.Pic_ICO.Name = "Pic_ICO";
			this.Pic_ICO.Size = new System.Drawing.Size(25, 26);
			this.Pic_ICO.TabIndex = 12;
			this.Pic_ICO.TabStop = false;
			// 
			// Pic_Tab_Game
			// 
			this.Pic_Tab_Game.BackColor = System.Drawing.Color.Transparent;
			this.Pic_Tab_Game.Location = new System.Drawing.Point(162, 8);
			this.Pic_Tab_Game.Name = "Pic_Tab_Game";
			this.Pic_Tab_Game.Size = new System.Drawing.Size(122, 25);
			this.Pic_Tab_Game.TabIndex = 5;
			this.Pic_Tab_Game.TabStop = false;
			this.Pic_Tab_Game.Click += new System.EventHandler(this.Pic_Tab_Game_Click);
			// 
			// Pic_Tab_Me
			// 
			this.Pic_Tab_Me.BackColor = System.Drawing.Color.Transparent;
			this.Pic_Tab_Me.Location = new System.Drawing.Point(41, 8);
			this.Pic_Tab_Me.Name = "Pic_Tab_Me";
			this.Pic_Tab_Me.Size = new System.Drawing.Size(122, 25);
			this.Pic_Tab_Me.TabIndex = 4;
			this.Pic_Tab_Me.TabStop = false;
			this.Pic_Tab_Me.Click += new System.EventHandler(this.Pic_Tab_Me_Click);
			// 
			// 设置ToolStripMenuItem1
			// 
			this.设置ToolStripMenuItem1.Name = "设置ToolStripMenuItem1";
			this.设置ToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
			this.设置ToolStripMenuItem1.Text = "设置";
			this.设置ToolStripMenuItem1.Click += new System.EventHandler(this.设置ToolStripMenuItem1_Click);
			// 
			// 帮助ToolStripMenuItem
			// 
			this.帮助ToolStripMenuItem.Name = "帮助ToolStripMenuItem";
			this.帮助ToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
			// 
			// 退出游戏ToolStripMenuItem
			// 
			this.退出游戏ToolStripMenuItem.Name = "退出游戏ToolStripMenuItem";
			this.退出游戏ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.退出游戏ToolStripMenuItem.Text = "退出游戏(&X)";
			this.退出游戏ToolStripMenuItem.Click += new System.EventHandler(this.Pic_Close_Click);
			// 
			// Pan_GameLabel
			// 
			this.Pan_GameLabel.BackColor = System.Drawing.Color.White;
			this.Pan_GameLabel.Controls.Add(this.Txt_Loading);
			this.Pan_GameLabel.Controls.Add(this.Pic_Loading);
			this.Pan_GameLabel.Location = new System.Drawing.Point(463, 11);
			this.Pan_GameLabel.Name = "Pan_GameLabel";
			this.Pan_GameLabel.Size = new System.Drawing.Size(23, 16);
			this.Pan_GameLabel.TabIndex = 13;
			this.Pan_GameLabel.Visible = false;
			// 
			// Txt_Loading
			// 
			this.Txt_Loading.AutoSize = true;
			this.Txt_Loading.BackColor = System.Drawing.Color.White;
			this.Txt_Loading.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Txt_Loading.ForeColor = System.Drawing.Color.FromArgb(152, 212, 255);
			this.Txt_Loading.Location = new System.Drawing.Point(120, 81);
			this.Txt_Loading.Name = "Txt_Loading";
			this.Txt_Loading.Size = new System.Drawing.Size(65, 12);
			this.Txt_Loading.TabIndex = 3;
			this.Txt_Loading.Text = "载入中...";
			// 
			// Pic_Loading
			// 
			this.Pic_Loading.Location = new System.Drawing.Point(52, 62);
			this.Pic_Loading.Name = "Pic_Loading";
			this.Pic_Loading.Size = new System.Drawing.Size(50, 50);
			this.Pic_Loading.TabIndex = 2;
			this.Pic_Loading.TabStop = false;
			// 
			// TimerLabel
			// 
			this.TimerLabel.Interval = 2000;
			this.TimerLabel.Tick += new System.EventHandler(this.TimerLabel_Tick);
			// 
			// frmMain
			// 
			this.AcceptButton = this.Btn_Seach;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(800, 588);
			this.Controls.Add(this.Pan_GameLabel);
			this.Controls.Add(this.Pan_Tab_Game);
			this.Controls.Add(this.Pic_Win_Close);
			this.Controls.Add(this.Pic_Tab_Win);
			this.Controls.Add(this.Pic_ICO);
			this.Controls.Add(this.Pic_Tab_Game);
			this.Controls.Add(this.Pic_Tab_Me);
			this.Controls.Add(this.Pic_Close);
			this.Controls.Add(this.Pic_Menu);
			this.Controls.Add(this.Pic_Minimize);
			this.Controls.Add(this.Pan_Tab_Me);
			this.Controls.Add(this.Pan_Tab_Win);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmMain";
			this.TransparencyKey = System.Drawing.Color.FromArgb(0, 65, 0);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
			this.Pic_Menu_Cms.ResumeLayout(false);
			this.Pan_Tab_Me.ResumeLayout(false);
			this.Pan_Tab_Me.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Pic_Me_Per)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_Me_All)).EndInit();
			this.Ls_Menu.ResumeLayout(false);
			this.Pan_Tab_Win.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Pic_Close)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_Menu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_Minimize)).EndInit();
			this.Pan_Tab_Game.ResumeLayout(false);
			this.Pan_Tab_Game.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Pic_Seach)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_ZT)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_WY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_WL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_DJ)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_MinGame)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Button_RM)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_Win_Close)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_Tab_Win)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_ICO)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_Tab_Game)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Pic_Tab_Me)).EndInit();
			this.Pan_GameLabel.ResumeLayout(false);
			this.Pan_GameLabel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Pic_Loading)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Replaces the whole window style with clip-children, minimize box and system menu, so the
		/// borderless window still carries a system menu and a minimize box. The class style
		/// becomes double-click notification only.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				cp.Style = WS_CLIPCHILDREN | WS_MINIMIZEBOX | WS_SYSMENU;
				cp.ClassStyle = CS_DBLCLKS;
				return cp;
			}
		}

		/// <summary>
		/// Set to "0" while the all-games filter is active and "1" while the favourites filter is.
		/// The hover handlers use it to change only the button that is not selected.
		/// </summary>
		private string Pic_Me_State = "0";
		/// <summary>
		/// Order matters here. InitializeComponent must create the controls before the drag
		/// handler, the hotkey registration (which reads Handle) and _Main use them. _Main sets the
		/// browser URLs before the first page of saved games loads. A failure while loading the
		/// list is shown in a message box and does not stop construction.
		/// </summary>
		public frmMain()
		{
			// Windows 窗体设计器支持所必需的
			InitializeComponent();
			MouseDown += new MouseEventHandler(Window_CanDrap);
			MainHotkey();
			_Main();
			Timer.Start();
			try
			{
				PageDateBaseMain();
			}
			catch (System.Exception ee)
			{
				System.Windows.Forms.MessageBox.Show(ee.Message);
			}
			// When the UpLoad key is "1", the update check runs on a separate thread so its
			// downloads do not hold up startup. _js is still "0" at this point, so an up-to-date
			// result shows no message.
			if (_Ini.ReadValue("Install", "UpLoad") == "1")
			{
				System.Threading.Thread _ThreadUpdateXML = new System.Threading.Thread(new System.Threading.ThreadStart(UpLoad));
				_ThreadUpdateXML.Start();
			}
		}
		/// <summary>
		/// 注册热键
		/// </summary>
		public void MainHotkey()
		{
			string HotKey = _Ini.ReadValue("Install", "HotKey").Replace(" ", "");
			string[] KeyValue = HotKey.Split('+');
			hotkey = new Hotkey(Handle);
			_Hotkey = hotkey.RegisterHotkey(Hotkey._Keys(KeyValue[KeyValue.Length - 1]), Hotkey._KeyFlags(KeyValue));
			hotkey.OnHotkey += new HotkeyEventHandler(this.OnHotkey);
		}
		/// <summary>
		/// When the registered ID fires, the window toggles. If it is visible, every open form, the
		/// main window and the tray icon are hidden. If it is hidden, the main window and tray icon
		/// come back, then every open form is shown.
		/// </summary>
		public void OnHotkey(int HotkeyID)
		{
			if (HotkeyID == this._Hotkey)
			{
				if (this.Visible)
				{
					FormCollection fc = System.Windows.Forms.Application.OpenForms;
					foreach (Form _frm in fc)
					{
						_frm.Hide();
					}
					this.Visible = false;
					frmIco.Visible = false;
				}
				else
				{
					this.Visible = true;
					frmIco.Visible = true;
					// Errors while showing the other open forms are ignored, so the main window
					// and tray icon stay visible even if one form fails.
					try
					{
						FormCollection fcs = System.Windows.Forms.Application.OpenForms;
						foreach (Form _frm in fcs)
						{
							_frm.Visible = true;
						}
					}
					catch { }
				}
			}
			else
			{
				// Any other hotkey ID hides the main window and tray icon and tries to hide an
				// open form named Games. When no such form exists the lookup gives null, and the
				// resulting exception is swallowed.
				this.Visible = false;
				frmIco.Visible = false;
				try
				{
					System.Windows.Forms.Application.OpenForms["Games"].Visible = false;
				}
				catch { }
			}
		}
		/// <summary>
		/// Applies the skin, icons and title. It then sizes the three tab panels to 552 pixels
		/// high, enlarges the list and both browsers, and moves the pager links and filter buttons
		/// to the bottom of that area, replacing the designer values. Last, it points the catalogue
		/// browser at the small-games page, which matches the preselected Pic_MinGame button, and
		/// the side browser at the main page.
		/// </summary>
		private void _Main()
		{
			MainStyle();//样式
			frmIco.Icon = new Icon("Skin/DefaultSkin/Ico/Logo.ico");
			this.Icon = new Icon("Skin/DefaultSkin/Ico/Logo.ico");
			this.Text = FrameWork.Common.GameUserName;
			frmIco.Text = FrameWork.Common.GameUserName;
			Pan_Tab_Win.Height = 552;
			Pan_Tab_Me.Height = 552;
			Pan_Tab_Game.Height = 552;
			LsView.Width = 592;
			LsView.Height = 450;
			WB_Main.Height = 550;
			WB_Game.Height = 502;
			ListPage.Location = new System.Drawing.Point(240, 530);
			prevPage.Location = new System.Drawing.Point(280, 530);
			nextPage.Location = new System.Drawing.Point(320, 530);
			EndPage.Location = new System.Drawing.Point(360, 530);
			Pan_GameLabel.Location = new System.Drawing.Point(4, 33);
			Pan_GameLabel.Width = 792;
			Pan_GameLabel.Height = 552;
			Pic_Loading.Location = new System.Drawing.Point(330, 240);
			Txt_Loading.Location = new System.Drawing.Point(385, 260);

			Pic_Me_All.Location = new System.Drawing.Point(8, 524);
			Pic_Me_Per.Location = new System.Drawing.Point(50, 524);
			Pic_Tab_Win.Visible = false;
			WB_Game.Url = new Uri(FrameWork.Url.SmallGame);
			WB_Main.Url = new Uri(FrameWork.Url.MainGame);

		}
		private void MainStyle()
		{
			// Backgrounds are cut from the form background at each control's position on the form,
			// so they line up with it. LsView sits at (6,41) inside Pan_Tab_Me, which sits at
			// (4,33), giving the form rectangle (10,74,592,450). The background file is opened by
			// three separate FromFile calls.
			LsView.BackgroundImage =
				WinForm.ImgXY.CutImg(Image.FromFile("Skin/DefaultSkin/frmMain_bg.png"),
				new System.Drawing.Rectangle(10, 74, 592, 450));
			this.BackgroundImage = Image.FromFile("Skin/DefaultSkin/frmMain_bg.png");
			Pan_Tab_Me.BackgroundImage = WinForm.ImgXY.CutImg(Image.FromFile("Skin/DefaultSkin/frmMain_bg.png"),
				new System.Drawing.Rectangle(4, 33, 792, 552));
			Pan_Tab_Game.BackgroundImage = Image.FromFile("Skin/DefaultSkin/Pan_Tab_Game_bg.png");
			Pic_Tab_Me.Image = WinForm.ImgXY.CutImg(fraMainTab, new System.Drawing.Rectangle(0, 81, 122, 25));
			Pic_Tab_Game.Image = WinForm.ImgXY.CutImg(fraMainTab, new System.Drawing.Rectangle(121, 81, 122, 25));
			Pic_ICO.Image = Image.FromFile("Skin/DefaultSkin/Ico/Logo.png");
			Pic_Loading.Image = Image.FromFile("Skin/DefaultSkin/loadingdata.gif");
			Pic_MinGame.Image = WinForm.ImgXY.CutImg(Game_Button, new System.Drawing.Rectangle(213, 46, 97, 36));
			推出游戏EToolStripMenuItem.Image = Image.FromFile("Skin/DefaultSkin/Ico/Menu_TC.png");
			设置ToolStripMenuItem.Image = Image.FromFile("Skin/DefaultSkin/Ico/Menu_SZ.png");
			游戏介绍ToolStripMenuItem1.Image = Image.FromFile("Skin/DefaultSkin/Ico/Menu_JS.png");
			删除游戏ToolStripMenuItem1.Image = Image.FromFile("Skin/DefaultSkin/Ico/Menu_SC.png");
			帮助建议HToolStripMenuItem.Image = Image.FromFile("Skin/DefaultSkin/Ico/Menu_BZ.png");
			Pic_Me_All.Image = WinForm.ImgXY.CutImg(Game_QBSC, new System.Drawing.Rectangle(74, 26, 37, 25));
			Pic_Me_Per.Image = WinForm.ImgXY.CutImg(Game_QBSC, new System.Drawing.Rectangle(0, 0, 37, 25));
		}
		/// <summary>
		/// Recounts the rows for the current filter, then loads the newest PageCount rows. Page is
		/// not changed here, so the pager buttons match page one only when Page is already 0, as
		/// the two filter buttons ensure before calling.
		/// </summary>
		private void PageDateBaseMain()
		{
			if (_Where == "1")
			{
				PageDataBaseCount("Select ID From GameSave");
				PageDataBase("Select Top " + PageCount + " * From GameSave order by GameDateTime desc");
			}
			else if (_Where == "2")
			{
				PageDataBaseCount("Select ID From GameSave Where GameSC='1'");
				PageDataBase("Select Top " + PageCount + " * From GameSave Where GameSC='1' order by GameDateTime desc");
			}
		}
		/// <summary>
		/// Counts by reading every returned ID row, one increment per row. SumCount is reset before
		/// the query, so if the reader throws the count stays 0 and the exception goes to the
		/// caller.
		/// </summary>
		private void PageDataBaseCount(string sql)
		{
			SumCount = 0;
			OleDbDataReader dr = OleDbHelper.ExecuteReader(OleDbHelper.ConnectionString, CommandType.Text, sql);
			while (dr.Read())
			{
				SumCount++;
			}
			dr.Close();
			dr.Dispose();
		}
		/// <summary>
		/// Rebuilds the icon grid from a query. Each row adds an icon from
		/// Games/&lt;GameName&gt;/&lt;GameIco&gt; under the startup folder, and the row's name and
		/// ID are kept in arrays at the same position. The ID is stored in each item's ToolTipText,
		/// which every context-menu handler uses as the row key.
		/// </summary>
		private void PageDataBase(string sql)
		{
			OleDbDataReader dr = null;
			try
			{
				ImgList.Images.Clear();
				LsView.Clear();
				int i = 0;
				// Both arrays hold PageCount entries, so the query may return at most PageCount
				// rows. The extra tile added below fits because it is added only when SumCount <
				// PageCount, which leaves at least one free slot.
				string[] str = new string[PageCount];
				string[] Value = new string[PageCount];
				dr = OleDbHelper.ExecuteReader(OleDbHelper.ConnectionString, CommandType.Text, sql);
				while (dr.Read())
				{
					// Every icon is scaled to 72x72 at 32-bit depth in this list.
					ImgList.ColorDepth = ColorDepth.Depth32Bit;
					ImgList.ImageSize = new Size(72, 72);
					// Each icon is drawn with 10-pixel rounded corners. If an icon file is
					// missing, FromFile throws and control jumps to the catch before any
					// ListViewItem is created, so that page stays empty while the pager buttons
					// are still updated below.
					Bitmap C_Image = MakeRoundCorners(
						Application.StartupPath + "/Games/" + dr["GameName"].ToString() + "/" + dr["GameIco"].ToString(), 10);
					ImgList.Images.Add(C_Image);
					str[i] = dr["GameName"].ToString();
					Value[i] = dr["ID"].ToString();
					i++;
				}
				dr.Close();
				//显示当前数据
				//初始化页面，并且设置显示大小
				if (SumCount < PageCount)
				{
					// The "more games" tile is added only when the whole filter fits on one page
					// with room to spare. For example, 7 saved games give 7 icons plus this tile.
					// Its text is also stored as the ToolTipText, which is how the run and
					// right-click handlers recognise it.
					ImgList.ColorDepth = ColorDepth.Depth32Bit;
					ImgList.ImageSize = new Size(72, 72);
					ImgList.Images.Add(Image.FromFile(Application.StartupPath + "/Skin/DefaultSkin/MoveGame.png"));
					str[i] = "更多游戏";
					Value[i] = "更多游戏";
					i++;
				}
				LsView.LargeImageList = ImgList;

				// Items are created per image, so item j takes image j and the name and ID from
				// array slot j.
				for (int j = 0; j < ImgList.Images.Count; j++)
				{
					ListViewItem item = new ListViewItem();
					item.ImageIndex = j;
					item.Text = str[j];
					item.ToolTipText = Value[j];
					LsView.Items.Add(item);
				}
			}
			catch (System.Exception ex)
			{
				// On failure the reader is closed and the message shown. The pager state below is
				// still recalculated.
				if (dr != null) dr.Close();
				MessageBox.Show(ex.Message);
			}
			//按钮变化
			if (Page <= 0 && PageCount < SumCount)
			{
				// Pager rule: on page 0 the first and previous links are off, and next and last
				// are on only if more than one page exists. On later pages, next and last turn off
				// once (Page+1)*PageCount reaches SumCount. For example, with SumCount 45: page 0
				// has next on, and page 2 gives 3*20=60 ≥ 45, so next and last are off.
				ListPage.Enabled = false;
				prevPage.Enabled = false;
				nextPage.Enabled = true;
				EndPage.Enabled = true;
			}
			else if (Page <= 0 && PageCount >= SumCount)
			{
				ListPage.Enabled = false;
				prevPage.Enabled = false;
				nextPage.Enabled = false;
				EndPage.Enabled = false;

			}
			else if ((Page + 1) * PageCount >= SumCount)
			{
				ListPage.Enabled = true;
				prevPage.Enabled = true;
				nextPage.Enabled = false;
				EndPage.Enabled = false;
			}
			else
			{
				ListPage.Enabled = true;
				prevPage.Enabled = true;
				nextPage.Enabled = true;
				EndPage.Enabled = true;
			}

		}
		#endregion
		/// <summary>
		/// Moves to the next page by skipping the newest Page*PageCount IDs with NOT IN and taking
		/// the next PageCount rows. For example, Page 2 selects the top 20 rows whose ID is not
		/// among the newest 40. The favourites query applies GameSC='1' both outside and inside the
		/// subquery, so the skipped rows come from the same filtered order.
		/// </summary>
		private void nextPage_Click(object sender, System.EventArgs e)
		{
			Page++;
			string sql = "";
			if (_Where == "1")
			{
				sql = "select top " + PageCount + " * from GameSave where ID not in (select top " + Page * PageCount + " ID from GameSave order by GameDateTime desc) order by GameDateTime desc";
			}
			else if (_Where == "2")
			{
				sql = "select top " + PageCount + " * from GameSave where GameSC = '1' and ID not in (select top " + Page * PageCount + " ID from GameSave Where GameSC = '1'  order by GameDateTime desc) order by GameDateTime desc";
			}
			PageDataBase(sql);
		}

		/// <summary>
		/// Back on page 0 it uses the plain first-page query rather than a subquery that skips zero
		/// rows. Other pages use the same NOT IN form as the next-page handler.
		/// </summary>
		private void prevPage_Click(object sender, System.EventArgs e)
		{
			Page--;
			string sql = "";
			if (Page == 0)
			{
				if (_Where == "1")
				{
					sql = "select top " + PageCount + " * from GameSave order by GameDateTime desc";
				}
				else if (_Where == "2")
				{
					sql = "select top " + PageCount + " * from GameSave Where GameSC = '1' order by GameDateTime desc";
				}
			}
			else
			{
				if (_Where == "1")
				{
					sql = "select top " + PageCount + " * from GameSave where ID not in (select top " + Page * PageCount + " ID from GameSave order by GameDateTime desc) order by GameDateTime desc";
				}
				else if (_Where == "2")
				{
					sql = "select top " + PageCount + " * from GameSave where GameSC = '1' and ID not in (select top " + Page * PageCount + " ID from GameSave Where GameSC = '1' order by GameDateTime desc) order by GameDateTime desc";
				}
			}
			PageDataBase(sql);
		}

		/// <summary>
		/// Jumps to page one. SumCount is not recounted; the last count drives the pager state.
		/// </summary>
		private void ListPage_Click(object sender, System.EventArgs e)
		{
			Page = 0;
			if (_Where == "1")
			{
				PageDataBase("select top " + PageCount + " * from GameSave order by GameDateTime desc");
			}
			else if (_Where == "2")
			{

				PageDataBase("select top " + PageCount + " * from GameSave Where GameSC = '1' order by GameDateTime desc");
			}
		}

		/// <summary>
		/// The last page index is ceil(SumCount/PageCount)-1. With 40 rows, 40%20==0 gives Page 1.
		/// With 45 rows, 45/20 gives Page 2, which shows the remaining 5. PageDataBase enables this
		/// link only when more than one page exists.
		/// </summary>
		private void EndPage_Click(object sender, System.EventArgs e)
		{
			if (SumCount % PageCount == 0)
			{
				Page = SumCount / PageCount - 1;
			}
			else
			{
				Page = SumCount / PageCount;
			}
			if (_Where == "1")
			{
				string sql = "select top " + PageCount + " * from GameSave where ID not in (select top " + Page * PageCount + " ID from GameSave  order by GameDateTime desc) order by GameDateTime desc";
				PageDataBase(sql);
			}
			else if (_Where == "2")
			{
				string sql = "select top " + PageCount + " * from GameSave where GameSC = '1' and ID not in (select top " + Page * PageCount + " ID from GameSave where GameSC = '1'  order by GameDateTime desc) order by GameDateTime desc";
				PageDataBase(sql);
			}
		}

		/// <summary>
		/// Hover shows the 23x17 highlight cut from the title-button sprite. MouseLeave disposes
		/// that bitmap and clears the image, so nothing is held while the pointer is elsewhere.
		/// </summary>
		private void Pic_Minimize_MouseEnter(object sender, System.EventArgs e)
		{
			Pic_Minimize.Image = WinForm.ImgXY.CutImg(Top_Right_Btn, new System.Drawing.Rectangle(25, 20, 23, 17));
		}

		private void Pic_Minimize_MouseLeave(object sender, System.EventArgs e)
		{
			// Requires that MouseEnter set an image first. The bitmap is disposed because each
			// enter creates a new one.
			Pic_Minimize.Image.Dispose();
			Pic_Minimize.Image = null;
		}

		private void Pic_Menu_MouseEnter(object sender, System.EventArgs e)
		{
			Pic_Menu.Image = WinForm.ImgXY.CutImg(Top_Right_Btn, new System.Drawing.Rectangle(0, 20, 24, 17));
		}

		private void Pic_Menu_MouseLeave(object sender, System.EventArgs e)
		{
			Pic_Menu.Image.Dispose();
			Pic_Menu.Image = null;
		}

		private void Pic_Close_MouseEnter(object sender, System.EventArgs e)
		{
			Pic_Close.Image = WinForm.ImgXY.CutImg(Top_Right_Btn, new System.Drawing.Rectangle(49, 20, 41, 17));
		}

		private void Pic_Close_MouseLeave(object sender, System.EventArgs e)
		{
			Pic_Close.Image.Dispose();
			Pic_Close.Image = null;
		}

		#region "窗口重设"
		/// <summary>
		/// Minimizing also hides the form, so it disappears from the screen. The tray double-click,
		/// the hotkey or the settings menu bring it back.
		/// </summary>
		private void Pic_Minimize_Click(object sender, System.EventArgs e)
		{
			Hide();
			WindowState = System.Windows.Forms.FormWindowState.Minimized;
		}


		/// <summary>
		/// Opens the program menu at the click point, relative to the button, on left clicks only.
		/// </summary>
		private void Pic_Menu_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				Pic_Menu_Cms.Show(Pic_Menu, new Point(e.X, e.Y));
			}
		}

		/// <summary>
		/// Both exit items of the program menus are wired here as well. Application.Exit raises
		/// FormClosing, which ends the process.
		/// </summary>
		private void Pic_Close_Click(object sender, System.EventArgs e)
		{
			Application.Exit();
		}
		/// <summary>
		/// 关闭窗体 退出
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frmMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// The tray icon is hidden before the process is killed, so no stale icon is left
			// behind. Killing the process also ends any running update thread.
			frmIco.Visible = false;
			System.Diagnostics.Process.GetCurrentProcess().Kill();
		}
		#endregion
		/// <summary>
		/// Attached to the form's MouseDown by the constructor. It releases the mouse capture and
		/// sends a message carrying HTCAPTION, so Windows handles the press as if it were on a
		/// caption and the borderless form follows the mouse. Presses on child controls do not
		/// reach this handler.
		/// </summary>
		private void Window_CanDrap(object sender, MouseEventArgs e)
		{
			ReleaseCapture();
			SendMessage(Handle, 0xA1, HTCAPTION, 0);
		}
		/// <summary>
		/// 打开信息
		/// </summary>
		private void Pan_Win()
		{
			// Switches to the third tab. All three tab images use the sprite row at y=54. The
			// third tab, its close button, WB_Win and its panel become visible, and the other two
			// panels are hidden.
			Pic_Tab_Me.Image = WinForm.ImgXY.CutImg(fraMainTab, new System.Drawing.Rectangle(0, 54, 122, 25));
			Pic_Tab_Game.Image = WinForm.ImgXY.CutImg(fraMainTab, new System.Drawing.Rectangle(121, 54, 122, 25));
			Pic_Tab_Win.Image = WinForm.ImgXY.CutImg(fraMainTab, new System.Drawing.Rectangle(243, 54, 122, 25));
			Pic_Win_Close.Image = WinForm.ImgXY.CutImg(Tab_Close, new System.Drawing.Rectangle(0, 0, 12, 12));
			Pic_Win_Close.Visible = true;
			Pic_Tab_Win.Visible = true;
			WB_Win.Visible = true;
			Pan_Tab_Win.Visible = true;
			Pan_Tab_Game.Visible = false;
			Pan_Tab_Me.Visible = false;
		}
		/// <summary>
		/// Shows the saved-games tab. With the third tab open, all tab images use row y=27. Without
		/// it, the catalogue tab gets its row y=81 image. In both cases the third tab's close
		/// button gets its inactive image.
		/// </summary>
		private void Pic_Tab_Me_Click(object sender, System.EventArgs e)
		{
			Pic_Tab_Me.Image = WinForm.ImgXY.CutImg(fraMainTab, new System.Drawing.Rectangle(0, 27, 122, 25));
			//如果游戏页面是打开的
			if (Pic_Tab_Win.Visible)
			{
				Pic_Tab_Win.Image = WinForm.ImgXY.CutImg(fraMainTab, new System.Drawing.Rectangle(243, 27, 122, 25));
				Pic_Tab_Game.Image = WinForm.ImgXY.CutImg(fraMainTab, new System.Drawing.Rectangle(121, 27, 122, 25));
			}
			else
			{
				Pic_Tab_Game.Image = WinForm.ImgXY.CutImg(fraMainTab, new System.Drawing.Rectangle(121, 81, 122, 25));
			}
			Pic_Win_Close.Image = WinForm.ImgXY.CutImg(Tab_Close, new System.Drawing.Rectangle(26, 0, 12, 12));
			Pan_Tab_Game.Visible = false;
			Pan_Tab_Win.Visible = false;
			Pan_Tab_Me.Visible = true;
		}

		private void Pic_Tab_Game_Click(object sender, System.EventArgs e)
		{
			Pic_Tab_Game_Click_Out();
		}
		/// <summary>
		/// Used by the catalogue tab and by the "more games" tile in the run handler. The first tab
		/// gets row y=0. The catalogue tab gets row y=0 when a third tab exists, otherwise row
		/// y=107.
		/// </summary>
		private void Pic_Tab_Game_Click_Out()
		{
			Pic_Tab_Me.Image = WinForm.ImgXY.CutImg(fraMainTab, new System.Drawing.Rectangle(0, 0, 122, 25));
			Pic_Win_Close.Image = WinForm.ImgXY.CutImg(Tab_Close, new System.Drawing.Rectangle(26, 0, 12, 12));

			if (Pic_Tab_Win.Visible)
			{
				Pic_Tab_Game.Image = WinForm.ImgXY.CutImg(fraMainTab, new System.Drawing.Rectangle(121, 0, 122, 25));
				Pic_Tab_Win.Image = WinForm.ImgXY.CutImg(fraMainTab, new System.Drawing.Rectangle(243, 0, 122, 25));
			}
			else
			{
				Pic_Tab_Game.Image = WinForm.ImgXY.CutImg(fraMainTab, new System.Drawing.Rectangle(121, 107, 122, 25));
			}
			Pan_Tab_Game.Visible = true;
			Pan_Tab_Me.Visible = false;
			Pan_Tab_Win.Visible = false;
		}

		private void Pic_Tab_Win_Click(object sender, System.EventArgs e)
		{
			Pan_Win();
		}

		/// <summary>
		/// The hover image depends on whether the third tab's panel is showing: x=13 when it is
		/// active, x=39 when it is not. MouseLeave restores x=0 or x=26 to match.
		/// </summary>
		private void Pic_Win_Close_MouseEnter(object sender, System.EventArgs e)
		{
			if (Pan_Tab_Win.Visible)
			{
				Pic_Win_Close.Image = WinForm.ImgXY.CutImg(Tab_Close, new System.Drawing.Rectangle(13, 0, 12, 12));
			}
			else
			{
				Pic_Win_Close.Image = WinForm.ImgXY.CutImg(Tab_Close, new System.Drawing.Rectangle(39, 0, 12, 12));
			}
		}

		private void Pic_Win_Close_MouseLeave(object sender, System.EventArgs e)
		{
			if (Pan_Tab_Win.Visible)
			{
				Pic_Win_Close.Image = WinForm.ImgXY.CutImg(Tab_Close, new System.Drawing.Rectangle(0, 0, 12, 12));
			}
			else
			{
				Pic_Win_Close.Image = WinForm.ImgXY.CutImg(Tab_Close, new System.Drawing.Rectangle(26, 0, 12, 12));
			}
		}

		/// <summary>
		/// Closes the third tab. It stops the loading timer, hides the overlay, and returns to the
		/// catalogue tab with the images used when only two tabs exist. WB_Win is not navigated
		/// away; it is only hidden with its panel.
		/// </summary>
		private void Pic_Win_Close_Click(object sender, System.EventArgs e)
		{
			TimerLabel.Stop();
			Pan_GameLabel.Visible = false;
			Pic_Tab_Me.Image = WinForm.ImgXY.CutImg(fraMainTab, new System.Drawing.Rectangle(0, 0, 122, 25));
			Pic_Tab_Game.Image = WinForm.ImgXY.CutImg(fraMainTab, new System.Drawing.Rectangle(121, 107, 122, 25));
			Pic_Win_Close.Visible = false;
			Pan_Tab_Win.Visible = false;
			Pan_Tab_Me.Visible = false;
			Pan_Tab_Game.Visible = true;
			Pic_Tab_Win.Visible = false;
		}
		//点击运行 回退游戏按钮
		private void Button_RM_MouseEnter(object sender, System.EventArgs e)
		{
			// The hover image is applied only while this category is not selected. Once the flag
			// is 1, the pressed image set by the click handler stays in place.
			if (Button_RM_i == 0)
			{
				Button_RM.Image = WinForm.ImgXY.CutImg(Game_Button, new System.Drawing.Rectangle(0, 0, 97, 36));
			}
		}

		private void Button_RM_MouseLeave(object sender, System.EventArgs e)
		{
			if (Button_RM_i == 0)
			{
				// The bitmap is disposed only while not selected, so the pressed image survives
				// the pointer leaving.
				Button_RM.Image.Dispose();
				Button_RM.Image = null;
			}
		}

		private void Pic_DJ_MouseEnter(object sender, System.EventArgs e)
		{
			if (Pic_DJ_i == 0)
			{
				Pic_DJ.Image = WinForm.ImgXY.CutImg(Game_Button, new System.Drawing.Rectangle(0, 0, 97, 36));
			}
		}

		private void Pic_DJ_MouseLeave(object sender, System.EventArgs e)
		{
			if (Pic_DJ_i == 0)
			{
				Pic_DJ.Image.Dispose();
				Pic_DJ.Image = null;
			}
		}

		private void Pic_WL_MouseEnter(object sender, System.EventArgs e)
		{
			if (Pic_WL_i == 0)
			{
				Pic_WL.Image = WinForm.ImgXY.CutImg(Game_Button, new System.Drawing.Rectangle(0, 0, 97, 36));
			}
		}

		private void Pic_WL_MouseLeave(object sender, System.EventArgs e)
		{
			if (Pic_WL_i == 0)
			{
				Pic_WL.Image.Dispose();
				Pic_WL.Image = null;
			}
		}

		private void Pic_WY_MouseEnter(object sender, System.EventArgs e)
		{
			if (Pic_WY_i == 0)
			{
				// This button's hover slice is at x=106, where the RM, DJ and WL buttons use x=0.
				Pic_WY.Image = WinForm.ImgXY.CutImg(Game_Button, new System.Drawing.Rectangle(106, 0, 97, 36));
			}
		}

		private void Pic_WY_MouseLeave(object sender, System.EventArgs e)
		{
			if (Pic_WY_i == 0)
			{
				Pic_WY.Image.Dispose();
				Pic_WY.Image = null;
			}
		}

		private void Pic_ZT_MouseEnter(object sender, System.EventArgs e)
		{
			if (Pic_ZT_i == 0)
			{
				Pic_ZT.Image = WinForm.ImgXY.CutImg(Game_Button, new System.Drawing.Rectangle(320, 0, 97, 36));
			}
		}

		private void Pic_ZT_MouseLeave(object sender, System.EventArgs e)
		{
			if (Pic_ZT_i == 0)
			{
				Pic_ZT.Image.Dispose();
				Pic_ZT.Image = null;
			}
		}

		private void Pic_MinGame_MouseEnter(object sender, System.EventArgs e)
		{
			// Pic_MinGame_i starts at 1, so hovering leaves the preselected image from MainStyle
			// alone until another category is clicked.
			if (Pic_MinGame_i == 0)
			{
				Pic_MinGame.Image = WinForm.ImgXY.CutImg(Game_Button, new System.Drawing.Rectangle(213, 0, 97, 36));
			}
		}

		private void Pic_MinGame_MouseLeave(object sender, System.EventArgs e)
		{
			if (Pic_MinGame_i == 0)
			{
				Pic_MinGame.Image.Dispose();
				Pic_MinGame.Image = null;
			}

		}
		///////////////トレイアイコンダブルクリックイベント///////////////
		private void frmIco_DoubleClick(object sender, System.EventArgs e)
		{
			// A tray double-click from the Normal state hides and minimizes the form. From any
			// other state it shows and restores the form. ShowInTaskbar is set to true afterwards
			// in both cases.
			if (WindowState == System.Windows.Forms.FormWindowState.Normal)
			{
				this.Hide();
				WindowState = FormWindowState.Minimized;
			}
			else
			{
				this.Show();
				WindowState = FormWindowState.Normal;
			}
			this.ShowInTaskbar = true;
		}
		#region 引用的源目录必须加入 属性
		/// <summary>
		/// Pass-through properties over the fields above. They carry the current game's data
		/// between the NewWindow handlers, WebGameSave and the code that opens game forms.
		/// </summary>
		public string GameSwf
		{
			get
			{
				return _GameSwf;
			}
			set
			{
				_GameSwf = value;
			}
		}
		public string GameIco
		{
			get
			{
				return _GameIco;
			}
			set
			{
				_GameIco = value;
			}
		}
		public string GameName
		{
			get
			{
				return _GameName;
			}
			set
			{
				_GameName = value;
			}
		}
		public string GameID
		{
			get
			{
				return _GameID;
			}
			set
			{
				_GameID = value;
			}
		}
		public string GameType
		{
			get
			{
				return _GameType;
			}
			set
			{
				_GameType = value;
			}
		}
		public string GameSituation
		{
			get
			{
				return _GameSituation;
			}
			set
			{
				_GameSituation = value;
			}
		}
		public string GameWebUrl
		{
			get
			{
				return _GameWebUrl;
			}
			set
			{
				_GameWebUrl = value;
			}
		}
		public string GameContact
		{
			get
			{
				return _GameContact;
			}
			set
			{
				_GameContact = value;
			}
		}
		public string GameMoney
		{
			get
			{
				return _GameMoney;
			}
			set
			{
				_GameMoney = value;
			}
		}
		public string Ico
		{
			get
			{
				return _Ico;
			}
			set
			{
				_Ico = value;
			}
		}
		public string Introduction
		{
			get
			{
				return _Introduction;
			}
			set
			{
				_Introduction = value;
			}
		}
		#endregion
		/// <summary>
		/// 游戏界面
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>  
		private void WB_Game_NewWindow(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Runs when a catalogue link would open a new window. The game's attributes are read
			// from the focused element of the frame named AlbumDisplay.
			GameType = ((System.Windows.Forms.WebBrowser)sender).Document.Window.Frames["AlbumDisplay"].Document.ActiveElement.GetAttribute("Type");
			GameWebUrl = ((System.Windows.Forms.WebBrowser)sender).Document.Window.Frames["AlbumDisplay"].Document.ActiveElement.GetAttribute("GameWebUrl");
			GameContact = ((System.Windows.Forms.WebBrowser)sender).Document.Window.Frames["AlbumDisplay"].Document.ActiveElement.GetAttribute("GameContact");
			GameMoney = ((System.Windows.Forms.WebBrowser)sender).Document.Window.Frames["AlbumDisplay"].Document.ActiveElement.GetAttribute("GameMoney");
			Ico = ((System.Windows.Forms.WebBrowser)sender).Document.Window.Frames["AlbumDisplay"].Document.ActiveElement.GetAttribute("Ico");
			GameSwf = ((System.Windows.Forms.WebBrowser)sender).Document.Window.Frames["AlbumDisplay"].Document.ActiveElement.GetAttribute("GameSwf");
			GameIco = ((System.Windows.Forms.WebBrowser)sender).Document.Window.Frames["AlbumDisplay"].Document.ActiveElement.GetAttribute("GameIco");
			GameName = ((System.Windows.Forms.WebBrowser)sender).Document.Window.Frames["AlbumDisplay"].Document.ActiveElement.GetAttribute("GameName");
			GameID = ((System.Windows.Forms.WebBrowser)sender).Document.Window.Frames["AlbumDisplay"].Document.ActiveElement.GetAttribute("GameID");
			// The page URL comes first from the focused element of the top document. If that has
			// no href, it falls back to the frame's focused element.
			GameSituation = ((System.Windows.Forms.WebBrowser)sender).Document.ActiveElement.GetAttribute("href");
			if (GameSituation == "")
			{
				GameSituation = ((System.Windows.Forms.WebBrowser)sender).Document.Window.Frames["AlbumDisplay"].Document.ActiveElement.GetAttribute("href");
			}
			// Type "2" is a web game: its icons and a GameSave row are saved, the list is
			// refreshed, and a WebGames form opens with its URLs. Type "1" opens the game's page
			// in the third tab behind the loading overlay. Both cancel the new window; any other
			// type lets it open.
			if (GameType == "2")
			{
				WebGameSave();
				PageDateBaseMain();
				WebGames WebGames = new WebGames();
				// The delegate is bound to the new form's MainInfo, so calling it passes the
				// game's values straight into that form before it is shown.
				WebGamesInfo WebGamesInfo = new WebGamesInfo(WebGames.MainInfo);
				WebGamesInfo(GameName, GameSwf, GameWebUrl, GameContact, GameMoney);
				WebGames.Show();
				e.Cancel = true;
			}
			else if (GameType == "1")
			{
				Pan_GameLabel.Visible = true;
				// The overlay is hidden by TimerLabel after 2000 ms, or sooner by
				// WB_Win_DocumentCompleted once the top-level page finishes loading.
				TimerLabel.Start();
				Pan_Win();
				WB_Win.Dock = DockStyle.Fill;
				WB_Win.Navigate(GameSituation);
				e.Cancel = true;
			}
		}
		/// <summary>
		/// mainform游戏界面
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void WB_Win_NewWindow(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Handles links clicked inside the third-tab game page. Attributes are read from the
			// focused element, and '?' characters are removed from the name because it is later
			// used as a folder name under Games.
			try
			{
				GameType = ((System.Windows.Forms.WebBrowser)sender).Document.ActiveElement.GetAttribute("Type");
				GameSwf = ((System.Windows.Forms.WebBrowser)sender).Document.ActiveElement.GetAttribute("GameSwf");
				GameIco = ((System.Windows.Forms.WebBrowser)sender).Document.ActiveElement.GetAttribute("GameIco");
				GameName = ((System.Windows.Forms.WebBrowser)sender).Document.ActiveElement.GetAttribute("GameName").Replace("?", "");
				GameID = ((System.Windows.Forms.WebBrowser)sender).Document.ActiveElement.GetAttribute("GameID");
				Introduction = ((System.Windows.Forms.WebBrowser)sender).Document.ActiveElement.GetAttribute("Introduction");
				GameWebUrl = ((System.Windows.Forms.WebBrowser)sender).Document.ActiveElement.GetAttribute("GameWebUrl");
				GameContact = ((System.Windows.Forms.WebBrowser)sender).Document.ActiveElement.GetAttribute("GameContact");
				GameMoney = ((System.Windows.Forms.WebBrowser)sender).Document.ActiveElement.GetAttribute("GameMoney");
				Ico = ((System.Windows.Forms.WebBrowser)sender).Document.ActiveElement.GetAttribute("Ico");
				if (GameSwf.IndexOf("http://") < 0)
				{
					GameSwf = FrameWork.Url._UrlDown + GameSwf;
				}
				if (GameIco.IndexOf("http://") < 0)
				{
					GameIco = FrameWork.Url._UrlDown + GameIco;

				}
				if (Introduction.IndexOf("http://") < 0)
				{
					Introduction = FrameWork.Url._UrlDown + Introduction;

				}
				if (GameWebUrl.IndexOf("http://") < 0)
				{
					GameWebUrl = FrameWork.Url._UrlDown + GameWebUrl;

				}
				if (GameContact.IndexOf("http://") < 0)
				{
					GameContact = FrameWork.Url._UrlDown + GameContact;

				}
				if (GameMoney.IndexOf("http://") < 0)
				{
					GameMoney = FrameWork.Url._UrlDown + GameMoney;

				}
				if (Ico.IndexOf("http://") < 0)
				{
					Ico = FrameWork.Url._UrlDown + Ico;
				}
				// For .swf games, an Introduction equal to the base URL plus "url" is reported as
				// a missing game. Otherwise, if GameSave already holds this GameID and the swf
				// file exists under Games/<GameName>, the Games form opens at once. In every other
				// case frmDown runs modally, and on OK the list is refreshed and the game opened
				// the same way.
				if (GameSwf.IndexOf(".swf") > -1)
				{
					if (Introduction == FrameWork.Url._UrlDown + "url")
					{
						MessageBox.Show("您要下载的游戏不存在，请联系系统管理员。");
					}
					else
					{
						// Only the last path segment of the swf and introduction URLs is kept, so
						// base + "x/play.swf" becomes "play.swf". That matches the file name
						// checked under Games/<GameName>.
						string[] GameSwfZ = GameSwf.Split('/');
						string[] GameIcoZ = Introduction.Split('/');
						//不是新游戏本地存在则跳转
						if (int.Parse(OleDbHelper.ExecuteScalar(OleDbHelper.ConnectionString, CommandType.Text, "Select Count(1) From GameSave Where GameID = @GameID", OleDbHelper.MakeInParam("@GameID", OleDbType.VarChar, 1000, GameID)).ToString()) > 0)
						{
							//判断本地是否存在文件
							if (File.Exists(System.Windows.Forms.Application.StartupPath + "/Games/"
						+ GameName + "/" + GameSwfZ[GameSwfZ.Length - 1]))
							{
								GameSwf = GameSwfZ[GameSwfZ.Length - 1];
								Games Games = new Games();
								GamesInfo GamesInfo = new GamesInfo(Games.MainInfo);
								//处理参数
								Introduction = GameIcoZ[GameIcoZ.Length - 1];
								//传参数
								GamesInfo(GameName, GameSwf, Introduction);
								Games.Show();
								e.Cancel = true;
								// Returning here skips the download path. e.Cancel is set first so
								// the popup does not open.
								return;
							}

						}

						//如果没有创建成功则新建一个窗体
						frmDown frmDown = new frmDown();
						DownInfo DownInfo = new DownInfo(frmDown.MainInfo);
						DownInfo(GameName, GameIco, GameSwf, GameID, GameType, GameSituation, Introduction);
						if (frmDown.ShowDialog() == DialogResult.OK)
						{
							//下载完后处理
							//刷新界面
							PageDateBaseMain();
							GameSwf = GameSwfZ[GameSwfZ.Length - 1];
							Introduction = GameIcoZ[GameIcoZ.Length - 1];
							Games Games = new Games();
							GamesInfo GamesInfo = new GamesInfo(Games.MainInfo);
							GamesInfo(GameName, GameSwf, Introduction);
							Games.Show();
						}
						// The download form is disposed whether or not it returned OK.
						frmDown.Dispose();
					}
				}
				else if (GameSwf.IndexOf(".htm") > -1)
				{
					GameType = "2";
					WebGameSave();
					PageDateBaseMain();
					WebGames WebGames = new WebGames();
					WebGamesInfo WebGamesInfo = new WebGamesInfo(WebGames.MainInfo);
					WebGamesInfo(GameName, GameSwf, GameWebUrl, GameContact, GameMoney);
					WebGames.Show();
				}
				else
				{
					MessageBox.Show("您要下载的游戏不存在，请联系系统管理员。");
				}
				// Every path that reaches this point cancels the popup. When an exception is
				// caught, the message is shown and e.Cancel is left as it was.
				e.Cancel = true;
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		/// <summary>
		/// These signatures match the MainInfo methods of frmDown, Games and WebGames. The handlers
		/// bind each delegate to the target form's MainInfo to hand over the game data before
		/// showing the form.
		/// </summary>
		public delegate void DownInfo(string G_GameName, string G_GameIco, string G_GameSwf, string G_GameID, string G_GameType, string G_GameSituation, string G_Introduction);
		public delegate void GamesInfo(string G_GameName, string G_GameSwf, string G_Introduction);
		public delegate void WebGamesInfo(string G_GameName, string G_GameSwf, string G_GameWebUrl, string G_GameContact, string G_GameMoney);

		/// <summary>
		/// Creates Games/&lt;GameName&gt; and downloads the two icons into it as GameIco.jpg and
		/// WebIco.jpg. A row is inserted only when no type-2 row with this GameID exists, so
		/// revisiting a web game refreshes its icons without adding a duplicate. A name rejected by
		/// GameDirectory or a failed download shows a message and skips the insert.
		/// </summary>
		private void WebGameSave()
		{
			try
			{
				string gameDir = GameDirectory(GameName);
				System.IO.Directory.CreateDirectory(gameDir);
				System.Net.WebClient Web_Client = new System.Net.WebClient();
				//下载游戏图片并保存在游戏目录中
				Web_Client.DownloadFile(GameIco, Path.Combine(gameDir, "GameIco.jpg"));
				Web_Client.DownloadFile(Ico, Path.Combine(gameDir, "WebIco.jpg"));
				// The duplicate check looks only at GameType '2'. A row with the same GameID but
				// another type does not block this insert.
				if (int.Parse(OleDbHelper.ExecuteScalar(OleDbHelper.ConnectionString, CommandType.Text, "Select Count(1) From GameSave Where GameID = @GameID and GameType='2'", OleDbHelper.MakeInParam("@GameID", OleDbType.VarChar, 1000, GameID)).ToString()) <= 0)
				{
					OleDbParameter[] G_Para = new OleDbParameter[]{
						OleDbHelper.MakeInParam("@GameID",OleDbType.VarChar,1000,GameID),
						OleDbHelper.MakeInParam("@GameName",OleDbType.VarChar,100,GameName),
						OleDbHelper.MakeInParam("@GameSwf",OleDbType.VarChar,1000,GameSwf),
						OleDbHelper.MakeInParam("@GameIco",OleDbType.VarChar,1000,"GameIco.jpg"),
						OleDbHelper.MakeInParam("@GameType",OleDbType.VarChar,1000,GameType),
						OleDbHelper.MakeInParam("@WebIco",OleDbType.VarChar,300,"WebIco.jpg"),
						OleDbHelper.MakeInParam("@GameWebUrl",OleDbType.VarChar,1000,GameWebUrl),
						OleDbHelper.MakeInParam("@GameContact",OleDbType.VarChar,1000,GameContact),
						OleDbHelper.MakeInParam("@GameMoney",OleDbType.VarChar,1000,GameMoney)
									   };
					OleDbHelper.ExecuteNonQuery(OleDbHelper.ConnectionString, CommandType.Text, "Insert Into GameSave(GameID,GameName,GameSwf,GameIco,GameType,WebIco,GameWebUrl,GameContact,GameMoney) Values(@GameID,@GameName,@GameSwf,@GameIco,@GameType,@WebIco,@GameWebUrl,@GameContact,@GameMoney)", G_Para);
					PageDateBaseMain();
				}
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		/// <summary>
		/// Resolves the name under the Games folder and rejects any result outside it. GetFullPath
		/// collapses ".." segments, so "..\\x" lands beside Games and fails the prefix test. A
		/// rooted name replaces the base in Combine and fails the same way. An empty name resolves
		/// to Games itself, which has no trailing separator and is rejected too.
		/// </summary>
		private static string GameDirectory(string name)
		{
			string baseDir = Path.GetFullPath(Path.Combine(Application.StartupPath, "Games"));
			string dir = Path.GetFullPath(Path.Combine(baseDir, name));
			if (!dir.StartsWith(baseDir + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
			{
				throw new ArgumentException("游戏名称无效");
			}
			return dir;
		}
		/// <summary>
		/// Deletes each selected row by the ID in its ToolTipText and refreshes the list. It then
		/// removes the folder of the last name read; the local GameName hides the property of the
		/// same name. Folder deletion errors, including a name rejected by GameDirectory, are
		/// ignored.
		/// </summary>
		private void 删除游戏ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			string GameName = "";
			if (LsView.FocusedItem != null && LsView.SelectedItems != null)
			{
				foreach (ListViewItem item in LsView.SelectedItems)
				{
					OleDbDataReader dr = OleDbHelper.ExecuteReader(OleDbHelper.ConnectionString, CommandType.Text, "Select * From GameSave Where ID = " + item.ToolTipText + "");
					while (dr.Read())
					{
						GameName = dr["GameName"].ToString();
					}
					dr.Close();
					OleDbHelper.ExecuteNonQuery(OleDbHelper.ConnectionString, CommandType.Text, "Delete From GameSave Where ID = " + item.ToolTipText + "");
				}
			}
			PageDateBaseMain();
			try
			{
				System.IO.Directory.Delete(GameDirectory(GameName), true);
			}
			catch
			{

			}
		}

		/// <summary>
		/// Also bound to the list's double-click. For a saved game, it loads the row into the Game*
		/// properties and opens Games for type "1" or WebGames for type "2". The "more games" tile
		/// switches to the catalogue tab instead.
		/// </summary>
		private void 运行游戏ToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			if (LsView.FocusedItem != null && LsView.SelectedItems != null)
			{
				foreach (ListViewItem item in LsView.SelectedItems)
				{
					if (item.ToolTipText != "更多游戏")
					{
						OleDbDataReader dr = OleDbHelper.ExecuteReader(OleDbHelper.ConnectionString, CommandType.Text, "Select * From GameSave Where ID = " + item.ToolTipText + "");
						while (dr.Read())
						{
							GameSwf = dr["GameSwf"].ToString();
							GameName = dr["GameName"].ToString();
							GameType = dr["GameType"].ToString();
							GameContact = dr["GameContact"].ToString();
							GameMoney = dr["GameMoney"].ToString();
							GameWebUrl = dr["GameWebUrl"].ToString();
							Introduction = dr["GameIntroduction"].ToString();
							Ico = dr["WebIco"].ToString();
						}
						dr.Close();
						// Stamping GameDateTime with the current time moves this game to the front
						// of the date-descending list the next time the list is loaded. The list
						// is not reloaded here.
						OleDbHelper.ExecuteNonQuery(OleDbHelper.ConnectionString, CommandType.Text, "Update GameSave Set GameDateTime = '" + DateTime.Now + "' Where ID= " + item.ToolTipText + "");
						//重载
						if (GameType == "1")
						{
							Games Games = new Games();
							GamesInfo GamesInfo = new GamesInfo(Games.MainInfo);
							GamesInfo(GameName, GameSwf, Introduction);
							Games.Show();
						}
						if (GameType == "2")
						{
							WebGames WebGames = new WebGames();
							WebGamesInfo WebGamesInfo = new WebGamesInfo(WebGames.MainInfo);
							WebGamesInfo(GameName, GameSwf, GameWebUrl, GameContact, GameMoney);
							WebGames.Show();
						}
					}
					else
					{
						//还原家居界面
						Pic_Tab_Game_Click_Out();

					}
				}
			}

		}

		/// <summary>
		/// Opens the third tab for each selected item. Only type "1" rows navigate WB_Win to their
		/// stored GameSituation behind the loading overlay; for other rows the tab keeps its
		/// previous page.
		/// </summary>
		private void 游戏介绍ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (LsView.FocusedItem != null && LsView.SelectedItems != null)
			{
				foreach (ListViewItem item in LsView.SelectedItems)
				{
					Pan_Win();
					OleDbDataReader dr = OleDbHelper.ExecuteReader(OleDbHelper.ConnectionString, CommandType.Text, "Select * From GameSave Where ID = " + item.ToolTipText + "");
					while (dr.Read())
					{
						if (dr["GameType"].ToString() == "1")
						{
							Pan_GameLabel.Visible = true;
							TimerLabel.Start();
							WB_Win.Dock = DockStyle.Fill;
							WB_Win.Navigate(dr["GameSituation"].ToString());
							GameSituation = dr["GameSituation"].ToString();
						}
					}
					dr.Close();
				}
			}
		}

		/// <summary>
		/// For each selected row, opens its Games/&lt;GameName&gt; folder through the shell.
		/// </summary>
		private void 打开目录toolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			if (LsView.FocusedItem != null && LsView.SelectedItems != null)
			{
				foreach (ListViewItem item in LsView.SelectedItems)
				{
					OleDbDataReader dr = OleDbHelper.ExecuteReader(OleDbHelper.ConnectionString, CommandType.Text, "Select * From GameSave Where ID = " + item.ToolTipText + "");
					while (dr.Read())
					{
						GameName = dr["GameName"].ToString();
					}
					dr.Close();
					System.Diagnostics.Process.Start(Application.StartupPath + "/Games/" + GameName + "");
				}
			}
		}

		/// <summary>
		/// On a right click that hits a real game item, the item menu opens and is set up from the
		/// row. Type "2" rows disable the introduction and open-folder entries. GameSC "0" enables
		/// only "add favourite"; any other value enables only "remove favourite". The "more games"
		/// tile gets no menu.
		/// </summary>
		private void LsView_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				if (LsView.FocusedItem != null && LsView.SelectedItems != null)
				{
					foreach (ListViewItem item in LsView.SelectedItems)
					{
						if (item.ToolTipText != "更多游戏")
						{
							ListViewHitTestInfo info = LsView.HitTest(e.Location);
							if (info.Item != null)
							{
								Ls_Menu.Show(LsView, e.Location);
							}
							OleDbDataReader dr = OleDbHelper.ExecuteReader(OleDbHelper.ConnectionString, CommandType.Text, "Select GameType,GameSC From GameSave Where ID = " + item.ToolTipText + "");
							while (dr.Read())
							{
								if (dr["GameType"].ToString() == "2")
								{
									游戏介绍ToolStripMenuItem1.Enabled = false;
									打开目录ToolStripMenuItem.Enabled = false;
								}
								else
								{
									游戏介绍ToolStripMenuItem1.Enabled = true;
									打开目录ToolStripMenuItem.Enabled = true;
								}
								if (dr["GameSC"].ToString() == "0")
								{
									删除收藏ToolStripMenuItem.Enabled = false;
									收藏游戏ToolStripMenuItem.Enabled = true;
								}
								else
								{
									收藏游戏ToolStripMenuItem.Enabled = false;
									删除收藏ToolStripMenuItem.Enabled = true;
								}
							}
							dr.Close();
						}
					}
				}
			}
		}

		/// <summary>
		/// Marks each selected row with GameSC '1'. The list is not reloaded, so the favourites
		/// view shows the change at its next load.
		/// </summary>
		private void 收藏游戏ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (LsView.FocusedItem != null && LsView.SelectedItems != null)
			{
				foreach (ListViewItem item in LsView.SelectedItems)
				{
					OleDbHelper.ExecuteNonQuery(OleDbHelper.ConnectionString, CommandType.Text, "Update GameSave Set GameSC = '1' Where ID = " + item.ToolTipText + "");
				}
			}
		}

		/// <summary>
		/// Clears the favourite flag with GameSC '0'. An open favourites view keeps showing the
		/// item until it is reloaded.
		/// </summary>
		private void 删除收藏ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (LsView.FocusedItem != null && LsView.SelectedItems != null)
			{
				foreach (ListViewItem item in LsView.SelectedItems)
				{
					OleDbHelper.ExecuteNonQuery(OleDbHelper.ConnectionString, CommandType.Text, "Update GameSave Set GameSC = '0' Where ID = " + item.ToolTipText + "");
				}
			}
		}

		/// <summary>
		/// Restores the form if it is minimized. The hotkey is unregistered before the settings
		/// dialog opens and registered again from Install.ini once it closes, so a key changed in
		/// the dialog takes effect at once.
		/// </summary>
		private void 设置ToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			//判断最小化是否弹出
			if (WindowState == FormWindowState.Minimized)
			{
				Show();
				WindowState = FormWindowState.Normal;
			}
			//先取消热键注册
			hotkey.UnregisterHotkeys();
			Install install = new Install();
			install.Owner = this;
			install.ShowDialog();
			//重新注册热键
			MainHotkey();
		}

		/// <summary>
		/// Opens the configured site URL by starting the named browser executable with it as the
		/// argument; the help item below does the same with the help URL.
		/// </summary>
		private void 官方网站ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process.Start("iexplore.exe", FrameWork.Common.GameHttp);
		}

		private void 帮助建议HToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process.Start("iexplore.exe", FrameWork.Common.GameHelp);
		}

		private void 关于365ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			About about = new About();
			about.ShowDialog();
		}
		/// <summary>
		/// Set to "1" by the manual update check so that UpLoad also reports an up-to-date version.
		/// The startup check runs with "0" and stays silent. Nothing in this form sets it back to
		/// "0".
		/// </summary>
		public string _js = "0";
		private void 检测更新ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			_js = "1";
			System.Threading.Thread _ThreadUpdateXML = new System.Threading.Thread(new System.Threading.ThreadStart(UpLoad));
			_ThreadUpdateXML.Start();
		}


		/// <summary>
		/// Every category click follows the same steps: clear all six images and flags, set this
		/// button's pressed image and flag 1, then point the catalogue browser at the category URL.
		/// </summary>
		private void Button_RM_Click(object sender, EventArgs e)
		{
			Pic_Game_Button_HF();
			Button_RM.Image = WinForm.ImgXY.CutImg(Game_Button, new System.Drawing.Rectangle(0, 46, 97, 36));
			Button_RM_i = 1;
			WB_Game.Url = new Uri(FrameWork.Url.RMGame);
		}

		private void Pic_MinGame_Click(object sender, EventArgs e)
		{
			Pic_Game_Button_HF();
			Pic_MinGame.Image = WinForm.ImgXY.CutImg(Game_Button, new System.Drawing.Rectangle(213, 46, 97, 36));
			Pic_MinGame_i = 1;
			WB_Game.Url = new Uri(FrameWork.Url.SmallGame);
		}

		/// <summary>
		/// The DJ, WL and WY buttons share the pressed slice at x=106, y=46.
		/// </summary>
		private void Pic_DJ_Click(object sender, EventArgs e)
		{
			Pic_Game_Button_HF();
			Pic_DJ.Image = WinForm.ImgXY.CutImg(Game_Button, new System.Drawing.Rectangle(106, 46, 97, 36));
			Pic_DJ_i = 1;
			WB_Game.Url = new Uri(FrameWork.Url.DJGame);
		}

		private void Pic_WL_Click(object sender, EventArgs e)
		{
			Pic_Game_Button_HF();
			Pic_WL.Image = WinForm.ImgXY.CutImg(Game_Button, new System.Drawing.Rectangle(106, 46, 97, 36));
			Pic_WL_i = 1;
			WB_Game.Url = new Uri(FrameWork.Url.WLGame);
		}

		private void Pic_WY_Click(object sender, EventArgs e)
		{
			Pic_Game_Button_HF();
			Pic_WY.Image = WinForm.ImgXY.CutImg(Game_Button, new System.Drawing.Rectangle(106, 46, 97, 36));
			Pic_WY_i = 1;
			WB_Game.Url = new Uri(FrameWork.Url.WYGame);
		}

		private void Pic_ZT_Click(object sender, EventArgs e)
		{
			Pic_Game_Button_HF();
			Pic_ZT.Image = WinForm.ImgXY.CutImg(Game_Button, new System.Drawing.Rectangle(320, 46, 97, 36));
			Pic_ZT_i = 1;
			WB_Game.Url = new Uri(FrameWork.Url.ZTGame);
		}
		/// <summary>
		/// Images are cleared without being disposed. Each later hover or click creates a fresh
		/// bitmap with CutImg.
		/// </summary>
		private void Pic_Game_Button_HF()
		{
			Button_RM.Image = null;
			Pic_MinGame.Image = null;
			Pic_DJ.Image = null;
			Pic_WL.Image = null;
			Pic_WY.Image = null;
			Pic_ZT.Image = null;
			Button_RM_i = 0;
			Pic_DJ_i = 0;
			Pic_WL_i = 0;
			Pic_WY_i = 0;
			Pic_MinGame_i = 0;
			Pic_ZT_i = 0;
		}

		private void Pic_Seach_MouseEnter(object sender, EventArgs e)
		{
			Pic_Seach.Image = Image.FromFile("Skin/DefaultSkin/Button_Seach.png");
		}

		private void Pic_Seach_MouseLeave(object sender, EventArgs e)
		{
			Pic_Seach.Image.Dispose();
			Pic_Seach.Image = null;
		}

		/// <summary>
		/// Ignores empty text and the placeholder. Otherwise it URL-encodes the text with UrlCode
		/// and navigates the catalogue browser to the search page with it as the keyword parameter.
		/// Pressing Enter also reaches this handler through the hidden AcceptButton.
		/// </summary>
		private void Pic_Seach_Click(object sender, EventArgs e)
		{

			if (Txt_Seach.Text.Trim() != "" && Txt_Seach.Text.Trim() != "搜索您想玩的游戏名称...")
			{
				string value = Txt_Seach.Text;
				string ch = UrlCode.UrlEncode(value);
				WB_Game.Navigate(FrameWork.Url.SearchGame + "?keyword=" + ch);
			}
			else
			{
				MessageBox.Show("  请输入您要搜索的内容？  ");
			}
		}

		/// <summary>
		/// Clears the grey placeholder on the first click and switches to black text. The
		/// placeholder is not restored if the box is later emptied.
		/// </summary>
		private void Txt_Seach_Click(object sender, EventArgs e)
		{
			if (Txt_Seach.Text == "搜索您想玩的游戏名称...")
			{
				Txt_Seach.Text = "";
				Txt_Seach.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
			}
		}

		/// <summary>
		/// Switches to the all-games filter. It swaps both button images and resets Page to 0
		/// before reloading, so the pager state matches page one.
		/// </summary>
		private void Pic_Me_All_Click(object sender, EventArgs e)
		{
			Pic_Me_All.Image = WinForm.ImgXY.CutImg(Game_QBSC, new System.Drawing.Rectangle(37, 26, 37, 25));
			Pic_Me_Per.Image = WinForm.ImgXY.CutImg(Game_QBSC, new System.Drawing.Rectangle(0, 0, 37, 25));
			Pic_Me_State = "0";
			_Where = "1";
			Page = 0;
			PageDateBaseMain();
		}

		/// <summary>
		/// Switches to the favourites filter, using the same sequence as the all-games button.
		/// </summary>
		private void Pic_Me_Per_Click(object sender, EventArgs e)
		{
			Pic_Me_Per.Image = WinForm.ImgXY.CutImg(Game_QBSC, new System.Drawing.Rectangle(37, 0, 37, 25));
			Pic_Me_All.Image = WinForm.ImgXY.CutImg(Game_QBSC, new System.Drawing.Rectangle(0, 26, 37, 25));
			Pic_Me_State = "1";
			_Where = "2";
			Page = 0;
			PageDateBaseMain();
		}

		/// <summary>
		/// Hover changes only the button that is not selected: Pic_Me_All reacts while favourites
		/// are shown (state "1"), and Pic_Me_Per while all games are shown (state "0").
		/// </summary>
		private void Pic_Me_All_MouseEnter(object sender, EventArgs e)
		{
			if (Pic_Me_State == "1")
			{
				Pic_Me_All.Image = WinForm.ImgXY.CutImg(Game_QBSC, new System.Drawing.Rectangle(74, 26, 37, 25));
			}
		}

		private void Pic_Me_All_MouseLeave(object sender, EventArgs e)
		{
			if (Pic_Me_State == "1")
			{
				Pic_Me_All.Image = WinForm.ImgXY.CutImg(Game_QBSC, new System.Drawing.Rectangle(0, 26, 37, 25));
			}
		}

		private void Pic_Me_Per_MouseEnter(object sender, EventArgs e)
		{
			if (Pic_Me_State == "0")
			{
				Pic_Me_Per.Image = WinForm.ImgXY.CutImg(Game_QBSC, new System.Drawing.Rectangle(74, 0, 37, 25));
			}
		}

		private void Pic_Me_Per_MouseLeave(object sender, EventArgs e)
		{
			if (Pic_Me_State == "0")
			{
				Pic_Me_Per.Image = WinForm.ImgXY.CutImg(Game_QBSC, new System.Drawing.Rectangle(0, 0, 37, 25));
			}
		}
		/// <summary>
		/// Fires once, 10 seconds after the constructor starts the timer. If UrlCode reports that
		/// the advertisement URL exists, an Advertisement window is shown. The timer then stops so
		/// the tick does not repeat.
		/// </summary>
		private void Timer_Tick(object sender, EventArgs e)
		{
			if (UrlCode.IsExist(FrameWork.Url.RightADGame))
			{
				Advertisement ad = new Advertisement();
				ad.Show();
			}
			Timer.Stop();
		}
		//动态加载广告
		public void TimerAD()
		{
			// Same advertisement check as the timer tick, but callable at any time.
			if (UrlCode.IsExist(FrameWork.Url.RightADGame))
			{
				Advertisement ad = new Advertisement();
				ad.Show();
			}
		}
		//载入游戏时间
		private void TimerLabel_Tick(object sender, EventArgs e)
		{
			// Hides the loading overlay 2000 ms after it was started and stops, so it runs once
			// per start.
			Pan_GameLabel.Visible = false;
			TimerLabel.Stop();
		}
		/// <summary>
		/// Popups from the side page are sorted by the focused element's Type. "8" shows Login and
		/// "9" shows Regedit, both modally; after either, the main page is reloaded and the popup
		/// cancelled. Any other type lets the new window open.
		/// </summary>
		private void WB_Main_NewWindow(object sender, System.ComponentModel.CancelEventArgs e)
		{
			string Type = ((System.Windows.Forms.WebBrowser)sender).Document.ActiveElement.GetAttribute("Type");
			if (Type == "8")
			{
				Login f = new Login();
				f.Owner = this;
				f.ShowDialog();
				WB_Main.Url = new Uri(FrameWork.Url.MainGame);
				e.Cancel = true;//进入主游戏
			}
			if (Type == "9")
			{
				Regedit _Regedit = new Regedit();
				_Regedit.Owner = this;
				_Regedit.ShowDialog();
				WB_Main.Url = new Uri(FrameWork.Url.MainGame);
				e.Cancel = true;
			}
		}
		//生成圆角
		private Bitmap MakeRoundCorners(string Filename, int Radius)
		{
			// The file is copied into a new bitmap and the source image is disposed, releasing the
			// file at once. Each loop pass fills a red wedge of Radius pixels at the top-left,
			// then rotates the bitmap 90 degrees. After four passes every corner has been painted
			// and the bitmap is back in its original orientation.
			Image Image = System.Drawing.Image.FromFile(Filename);
			Bitmap Bitmap = new Bitmap(Image, Image.Width, Image.Height);
			Image.Dispose();
			Graphics g = Graphics.FromImage(Bitmap);

			Brush brush = new SolidBrush(Color.Red);
			Point[] StartPoint = new Point[3];
			for (int i = 0; i < 4; i++)
			{
				StartPoint[0].X = 0; StartPoint[0].Y = 0;
				StartPoint[1].X = Radius; StartPoint[1].Y = 0;
				StartPoint[2].X = 0; StartPoint[2].Y = Radius;
				GraphicsPath gp = new GraphicsPath();
				gp.AddArc(StartPoint[0].X, StartPoint[0].Y, Radius, Radius, 180, 90);
				gp.AddLine(StartPoint[0].X, StartPoint[0].Y, StartPoint[1].X, StartPoint[1].Y);
				gp.AddLine(StartPoint[0].X, StartPoint[0].Y, StartPoint[2].X, StartPoint[2].Y);


				g.FillPath(brush, gp);
				gp.Dispose();
				Bitmap.RotateFlip(RotateFlipType.Rotate90FlipNone);
			}
			brush.Dispose(); g.Dispose();
			// The colour at (0,0) is one of the painted corners, so the red corners become
			// transparent. Any pixel of exactly that colour elsewhere in the icon becomes
			// transparent as well.
			Color bmpColor = Bitmap.GetPixel(0, 0);
			Bitmap.MakeTransparent(bmpColor);
			return Bitmap;
		}
		private void WB_Main_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			if (e.Url == this.WB_Main.Document.Url)
			{
			}
		}

		/// <summary>
		/// DocumentCompleted also fires for each frame. Only the event whose URL matches the
		/// top-level document hides the loading overlay.
		/// </summary>
		private void WB_Win_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			if (e.Url == this.WB_Win.Document.Url)
			{
				Pan_GameLabel.Visible = false;
			}
		}

		//自动更新操作
		public void UpLoad()
		{
			// Runs on a worker thread. It reads the update base URL from the local UpdateList.xml,
			// downloads the server's copy into the UpLoadXml folder under the startup path, and
			// starts AutoUpdate.exe when the two files differ. Any error is shown in a message box
			// from this thread.
			try
			{
				//本地配置文件
				string localXmlFile = Application.StartupPath + "/UpdateList.xml";
				//更新配置文件inipath
				string _XMLOutInfo = string.Empty;
				//升级配置文件路径+并且下载
				string AutoChengXu = "UpdateList";
				updatelocalXmlFiles = new XmlFiles(localXmlFile);
				string _XML_Str = updatelocalXmlFiles.GetNodeValue("//Url") + "/UpdateList.xml";
				string _XML_Weizhi = Application.StartupPath + "/UpLoadXml/";
				System.Net.WebClient Web_Client_XMl = new System.Net.WebClient();
				Web_Client_XMl.DownloadFile(_XML_Str, _XML_Weizhi + AutoChengXu + ".xml");
				_XMLOutInfo = _XML_Weizhi + "/" + AutoChengXu + ".xml";
				updaterserverXmlFiles = new XmlFiles(_XMLOutInfo);
				// The two Version nodes are compared as plain strings, so any difference, not only
				// a newer server version, starts the updater.
				if (updaterserverXmlFiles.GetNodeValue("//Version") != updatelocalXmlFiles.GetNodeValue("//Version"))
				{
					System.Diagnostics.Process.Start(Application.StartupPath + "/AutoUpdate.exe");
				}
				else
				{
					if (_js == "1")
					{
						MessageBox.Show("您目前是最新版本！");
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
	}
}
