/*
 * Settings dialog: the constructor loads the hot key and update flag from Ini/Install.ini, the
 * current wave-out volume and the autostart state into the controls, and the confirm button writes
 * them back. Confirming sets or removes the autostart registry value first, then sets the volume,
 * then saves the INI values and closes with DialogResult.OK. The borderless window is dragged by
 * turning any mouse press on the form into a caption press. The volume step in trackWaveNum is
 * shared between the constructor and the confirm handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using LT.WinForm.ImageButton;
using Microsoft.Win32;

namespace WinForm
{
    public partial class Install : Form
    {
        public const int   WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int   HTCAPTION = 0x0002;

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        [DllImport("winmm.dll", EntryPoint = "waveOutGetVolume")]
        public static extern int waveOutGetVolume(IntPtr hwo, out uint dwVolume);

        [DllImport("winmm.dll", EntryPoint = "waveOutSetVolume")]
        public static extern int waveOutSetVolume(IntPtr hwo, uint dwVolume);

        /// <summary>
        /// This path is built from the executable folder, while the skin images below use relative
        /// paths that resolve against the current working directory.
        /// </summary>
        public Ini _Ini = new Ini(Application.StartupPath + "/Ini/Install.ini");

        public Install()
        {
            InitializeComponent();
            //设置可拖动 当鼠标摁下时 发送一个虚拟消息
            this.MouseDown += new MouseEventHandler(Window_CanDrap);

            //设置窗体样式
            MainStyle();

            Txt_Key.Text = _Ini.ReadValue("Install", "HotKey");


            // Only the exact string "1" checks the box; a missing key or any other value leaves it
            // unchecked.
            if (_Ini.ReadValue("Install", "UpLoad") == "1")
            {
                CH_UpLoad.Checked = true;
            }
            else
            {
                CH_UpLoad.Checked = false;
            }


            CurrVol = 0;
            waveOutGetVolume(System.IntPtr.Zero, out this.CurrVol);
            // The low 16 bits hold the left-channel level, so only that channel decides the step.
            this.CalcVol = (ushort)(0xffff & this.CurrVol);

            // Turns 0..0xFFFF into steps 0..10 of 6553. For example, 32768 / 6553 = 5,
            // and 65535 / 6553 = 10.
            this.trackWaveNum = this.CalcVol / 6553;

            //设置是否开机自动运行
            menuItem_Start.Checked = General.IsRegeditExist(Application.ProductName);

            // Any level below 6553 gives step 0 and checks the sound box, so checked here means
            // muted.
            if (trackWaveNum == 0)
            {
                chk_sy.Checked = true;
            }
            else
            {
                chk_sy.Checked = false;
            }

        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Assigns rather than adds, so the style bits computed by the base class are
                // replaced by this set; CS_DBLCLKS lets the window receive double-click messages.
                cp.Style = WS_MINIMIZEBOX | WS_MAXIMIZEBOX | WS_SYSMENU | WS_CLIPCHILDREN;
                cp.ClassStyle = CS_DBLCLKS;
                return cp;
            }
        }

       #region

        private const Int32 WS_CLIPCHILDREN = 0x02000000;
        private const Int32 WS_MINIMIZEBOX = 0x00020000;
        private const Int32 WS_MAXIMIZEBOX = 0x00010000;
        private const Int32 WS_SYSMENU = 0x00080000;
        private const Int32 CS_DBLCLKS = 0x8;


        public uint CurrVol;
        public ushort CalcVol;

        public int trackWaveNum;


        /// <summary>
        /// 主要程序区
        /// </summary>

        #region  窗体样式维护 [私有方法] MainStyle()
        /// <summary>
        ///  窗体样式维护
        /// </summary>
        private void MainStyle()
        {
            this.BackgroundImage = Image.FromFile("Skin/DefaultSkin/Install_bg.png");
            pictureBox1.BackgroundImage = Image.FromFile("Skin/DefaultSkin/Install_Link.png");
        }
        #endregion

        #region  设置窗体的可拖动性 [事件项] Window_CanDrap()
        /// <summary>
        /// 设置窗体的可拖动性
        /// </summary>
        private void Window_CanDrap(object sender, MouseEventArgs e)
        {
            // Releasing the mouse capture first lets the system take over the press and run its
            // own window-move loop.
            ReleaseCapture();
            // 0xA1 is WM_NCLBUTTONDOWN; with HTCAPTION the press acts like a press on a
            // title bar.
            SendMessage(Handle, 0xA1, HTCAPTION, 0);
        }
        #endregion

        #region  关闭按钮事件 [事件项] imageButton2_Click()
        /// <summary>
        /// 窗体退出
        /// </summary>
        private void imageButton2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region  窗体退出按钮-鼠标移入效果 [事件项] imageButton2_MouseEnter()
        /// <summary>
        /// 窗体退出按钮-鼠标移入效果
        /// </summary>
        private void imageButton2_MouseEnter(object sender, EventArgs e)
        {
            imageButton2.Image = Image.FromFile("Skin/DefaultSkin/MouseEnter_close.png");
        }
        #endregion

        #region  窗体退出按钮-鼠标移出效果 [事件项] imageButton2_MouseLeave()
        /// <summary>
        /// 窗体退出按钮-鼠标移出效果
        /// </summary>
        private void imageButton2_MouseLeave(object sender, EventArgs e)
        {
            // Disposes the image loaded from file on MouseEnter before dropping it, so repeated
            // hovers do not pile up bitmaps and open file handles.
            imageButton2.Image.Dispose();
            imageButton2.Image = null;
        }
        #endregion

        #region  确认安装按钮点击事件 [事件项] Btn_True_Click()
        private void Btn_True_Click(object sender, EventArgs e)
        {
            //设置是否开机自动运行
            SetRegistryIsStart(menuItem_Start.Checked);

            if (chk_sy.Checked)
            {
                int newVolume = 0;
                uint uNewVolume = (uint)((newVolume & 0xffff) | (newVolume << 16));
                //调整音量大小
                waveOutSetVolume(System.IntPtr.Zero, uNewVolume);
            }
            else
            {
                if (trackWaveNum == 0)
                {
                    // A level of step 0 is raised to step 3 when sound is turned back on, giving
                    // 6553 * 3 = 19659 per channel.
                    trackWaveNum = 3;
                }
                int newVolume = (6553 * trackWaveNum);
                // Copies the level into both the low (left) and high (right) word; for example,
                // step 5 gives 32765 | (32765 << 16), the same level on both channels.
                uint uNewVolume = (uint)((newVolume & 0xffff) | (newVolume << 16));
                //调整音量大小
                waveOutSetVolume(System.IntPtr.Zero, uNewVolume);
            }

            _Ini.WriteValue("Install", "HotKey", Txt_Key.Text);

            if (CH_UpLoad.Checked)
            {
                _Ini.WriteValue("Install", "UpLoad", "1");
            }
            else
            {
                _Ini.WriteValue("Install", "UpLoad", "0");
            }

            // The cancel and close buttons call Close only, so a caller using ShowDialog sees OK
            // from this path alone.
            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion

        private void Img_CleanTempFiles_Click(object sender, EventArgs e)
        {

        }


        public static void SetRegistryIsStart(bool IsStart)
        {

            if (IsStart)
            {
                // Any exception, such as lacking rights to write under HKEY_LOCAL_MACHINE, is
                // swallowed, so the choice is silently not applied.
                try
                {
                    string applicationFile = Application.StartupPath + "\\" + Application.ProductName + ".exe";
                    string keyName = Application.ProductName;
                    // Opens the machine-wide Run key writably, creating it when absent; the value
                    // name is the product name and the data is the executable path in the startup
                    // folder.
                    RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);
                    if (key == null) //If such a key don't exist, we create it
                    {
                        key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
                        key.SetValue(keyName, applicationFile);
                    }
                    else
                    {
                        key.SetValue(keyName, applicationFile);
                    }
                    key.Close();
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);
                    // Passing false keeps DeleteValue from throwing when the value is already
                    // absent; other failures fall into the empty catch.
                    key.DeleteValue(Application.ProductName, false);
                    key.Close();
                }
                catch
                {
                }
            }

        }
    }
}
#endregion
