/*
 * Checks the boss key, the settings dialog, the update check, the advertisement timer and the main
 * menus, mostly by calling private handlers and reading private fields by reflection. Each class
 * opens the main window from a fresh database and an ini with Ctrl + F1 and UpLoad=0. The settings
 * tests drive the modal dialog from a timer, then check the ini file, the registry Run key, the
 * wave-out volume and the re-registered hotkey. The update and menu tests run a local HTTP server
 * that serves an update list and an ad page, and read the programs' reports from StubLog.
 */
using System;
using System.IO;
using System.Windows.Forms;
using FrameWork;
using Starts.Controls;
using WinForm;
using Xunit;

/// <summary>Settings, boss key, update check, the menus and the shared parts.</summary>
public class SettingsTests : IDisposable
{
    /// <summary>
    /// Field initializer, so every test gets a new window built from the default ini.
    /// </summary>
    private frmMain main = Ui.MainWindow();

    public void Dispose()
    {
        Ui.CloseAll();
    }

    /// <summary>
    /// The id frmMain registered for its boss key; 0 means none.
    /// </summary>
    private int HotkeyID { get { return Ui.Get<int>(main, "_Hotkey"); } }

    [Fact]
    public void BossKeyHidesEveryWindowAndTheTrayIconThenShowsThem()
    {
        Db.Add("Hidden");
        // A second window, so the test can check that the boss key hides more than the main
        // window.
        Games games = new Games();
        games.MainInfo("Hidden", "game.swf", "");
        games.Show();
        NotifyIcon tray = Ui.Get<NotifyIcon>(main, "frmIco");
        Assert.NotEqual(0, HotkeyID);

        // Messages.Post posts WM_HOTKEY with the id as wParam, then pumps messages for 200 ms so
        // the handler runs before the asserts.
        Messages.Post(main, Hotkey.WM_HOTKEY, HotkeyID);
        Assert.False(main.Visible);
        Assert.False(games.Visible);
        Assert.False(tray.Visible);

        // The same key again toggles everything back to visible.
        Messages.Post(main, Hotkey.WM_HOTKEY, HotkeyID);
        Assert.True(main.Visible);
        Assert.True(games.Visible);
        Assert.True(tray.Visible);
    }

    [Fact]
    public void NoBossKeyStartsWithoutAHotkeyOrError()
    {
        // Both "无" and an empty HotKey value mean no boss key.
        foreach (string none in new[] { "无", "" })
        {
            Ui.Ini(none, "0");
            frmMain quiet = null;
            // Constructing the window must show no box and must leave _Hotkey at 0.
            Assert.Empty(Ui.Boxes(() => quiet = new frmMain()));
            Assert.Equal(0, Ui.Get<int>(quiet, "_Hotkey"));
            // CloseAll skips frmMain, so this unshown window is disposed here.
            quiet.Dispose();
        }
    }
}

public class SettingsDialogTests : IDisposable
{
    /// <summary>
    /// The registry key Windows reads for programs to start at logon.
    /// </summary>
    private const string Run = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
    private frmMain main = Ui.MainWindow();

    public SettingsDialogTests()
    {
        // Autostart is turned off and the volume set to 0xFFFF on both halves before each test, so
        // the assertions start from a known state.
        Install.SetRegistryIsStart(false);
        Games.waveOutSetVolume(IntPtr.Zero, 0xFFFFFFFF);
    }

    public void Dispose()
    {
        Install.SetRegistryIsStart(false);
        Ui.CloseAll();
    }

    private static string IniText { get { return File.ReadAllText(Path.Combine(Ui.Root, "Ini/Install.ini")); } }

    /// <summary>
    /// Calls the control's protected OnClick, raising Click as a real press would.
    /// </summary>
    private static void Press(Control c, string button)
    {
        Ui.Call(Ui.Get<Control>(c, button), "OnClick", EventArgs.Empty);
    }

    /// <summary>Opens 设置 from the menu; inside runs on the shown dialog, which it must close.</summary>
    private void Settings(Action<Install> inside)
    {
        Exception failure = null;
        // The dialog is modal, so the menu click below blocks until it closes; the 50 ms timer
        // reaches the dialog from inside its message loop.
        Ui.WhenShown("Install", f =>
        {
            try { inside((Install)f); }
            catch (Exception e) { failure = e; f.Close(); }
        });
        Ui.Get<ToolStripMenuItem>(main, "设置ToolStripMenuItem").PerformClick();
        if (failure != null) throw failure;
    }

    [Fact]
    public void OkSavesBossKeyUpdatesStartAndVolumeThenTheKeyIsRegisteredAnew()
    {
        // The Hotkey object and id from before the change, used to check that the old key is
        // released.
        Hotkey old = Ui.Get<Hotkey>(main, "hotkey");
        int oldID = Ui.Get<int>(main, "_Hotkey");
        Settings(install =>
        {
            Assert.Same(main, install.Owner);
            HotKeyTextBoxEx key = Ui.Get<HotKeyTextBoxEx>(install, "Txt_Key");
            Assert.Equal("Ctrl + F1", key.Text);
            Assert.False(Ui.Get<CheckBox>(install, "CH_UpLoad").Checked);
            Assert.False(Ui.Get<CheckBox>(install, "menuItem_Start").Checked);
            Assert.False(Ui.Get<CheckBox>(install, "chk_sy").Checked);
            // Ctrl + Alt + B, sent as a single key-down event.
            Ui.Call(key, "OnKeyDown", new KeyEventArgs(Keys.B | Keys.Control | Keys.Alt));
            Ui.Get<CheckBox>(install, "CH_UpLoad").Checked = true;
            Ui.Get<CheckBox>(install, "menuItem_Start").Checked = true;
            Ui.Get<CheckBox>(install, "chk_sy").Checked = true;
            Press(install, "Btn_True");
        });
        Assert.Contains("HotKey=Ctrl + Alt + B", IniText);
        Assert.Contains("UpLoad=1", IniText);
        // Checking menuItem_Start writes a value named after the product under the Run key.
        Assert.NotNull(Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Run).GetValue(Application.ProductName));
        uint volume;
        Games.waveOutGetVolume(IntPtr.Zero, out volume);
        // Checking chk_sy sets the wave-out volume to 0.
        Assert.Equal(0u, volume);

        int newID = Ui.Get<int>(main, "_Hotkey");
        Assert.NotEqual(oldID, newID);
        Message oldKey = Message.Create(main.Handle, Hotkey.WM_HOTKEY, (IntPtr)oldID, IntPtr.Zero);
        // The old Hotkey filter no longer claims a WM_HOTKEY carrying the old id.
        Assert.False(old.PreFilterMessage(ref oldKey));
        // The new id works as the boss key and hides the window.
        Messages.Post(main, Hotkey.WM_HOTKEY, newID);
        Assert.False(main.Visible);

        // Shown again so the second dialog has a visible owner.
        main.Visible = true;
        Settings(install =>
        {
            // The dialog reopens with the values saved by OK.
            Assert.Equal("Ctrl + Alt + B", Ui.Get<HotKeyTextBoxEx>(install, "Txt_Key").Text);
            Assert.True(Ui.Get<CheckBox>(install, "CH_UpLoad").Checked);
            Assert.True(Ui.Get<CheckBox>(install, "menuItem_Start").Checked);
            Assert.True(Ui.Get<CheckBox>(install, "chk_sy").Checked);
            Ui.Get<CheckBox>(install, "chk_sy").Checked = false;
            Press(install, "Btn_True");
        });
        Games.waveOutGetVolume(IntPtr.Zero, out volume);
        // Unchecking chk_sy sets both 16-bit halves to 19659, which gives 19659 * 65537 =
        // 1288391883.
        Assert.Equal((uint)(19659 | 19659 << 16), volume);
    }

    [Fact]
    public void CancelAndCloseLeaveEverythingAsItWas()
    {
        string before = IniText;
        foreach (string leave in new[] { "imageButton1", "imageButton2" })
        {
            Settings(install =>
            {
                Ui.Call(Ui.Get<HotKeyTextBoxEx>(install, "Txt_Key"), "OnKeyDown", new KeyEventArgs(Keys.Q));
                Ui.Get<CheckBox>(install, "CH_UpLoad").Checked = true;
                Ui.Get<CheckBox>(install, "menuItem_Start").Checked = true;
                Ui.Get<CheckBox>(install, "chk_sy").Checked = true;
                // imageButton1 is pressed through OnClick, while imageButton2 has its handler
                // called directly.
                if (leave == "imageButton1") Press(install, leave); else Ui.Click(install, "imageButton2_Click");
            });
            // The ini is unchanged, there is no Run entry, and the volume is still the 0xFFFFFFFF
            // set by the constructor.
            Assert.Equal(before, IniText);
            Assert.False(General.IsRegeditExist(Application.ProductName));
            uint volume;
            Games.waveOutGetVolume(IntPtr.Zero, out volume);
            Assert.Equal(0xFFFFFFFFu, volume);
        }
    }
}

public class UpdateAndMenuTests : IDisposable
{
    /// <summary>
    /// Each test gets its own listener on a random port between 20000 and 40000.
    /// </summary>
    private readonly Server server = new Server();
    private frmMain main;
    private readonly string localList = Path.Combine(Ui.Root, "UpdateList.xml");
    private readonly string shipped;

    public UpdateAndMenuTests()
    {
        // The shipped UpdateList.xml is kept so Dispose can put it back.
        shipped = File.ReadAllText(localList);
        // The local list says 1.0.0 and points at this test's server.
        File.WriteAllText(localList, List(server.Url.TrimEnd('/'), "1.0.0"));
        StubLog.Clear();
        main = Ui.MainWindow();
    }

    public void Dispose()
    {
        File.WriteAllText(localList, shipped);
        // Url._Url is static and one test points it at the server, so it is reset for the next
        // test.
        Url._Url = "http://game.gamebox.example/";
        server.Dispose();
        Ui.CloseAll();
    }

    private static string List(string url, string version)
    {
        return "<?xml version=\"1.0\"?><AutoUpdater><Url>" + url + "</Url><Version>" + version + "</Version></AutoUpdater>";
    }

    private System.Collections.Generic.List<string> CheckFromMenu()
    {
        return Ui.Boxes(() =>
        {
            Ui.Get<ToolStripMenuItem>(main, "检测更新ToolStripMenuItem").PerformClick();
            // Pumps messages for 1500 ms so the update check and any box it shows finish before
            // Boxes collects them.
            Ui.Wait(() => false, 1500);
        });
    }

    [Fact]
    public void AnotherVersionStartsTheUpdater()
    {
        // 2.0.0 differs from the local 1.0.0, so the updater is started without any box.
        server.Files["UpdateList.xml"] = System.Text.Encoding.UTF8.GetBytes(List("x", "2.0.0"));
        Assert.Empty(CheckFromMenu());
        Assert.Contains("AutoUpdate.exe started", StubLog.WaitFor("AutoUpdate.exe started"));
        // The downloaded list is saved under UpLoadXml.
        Assert.Contains("2.0.0", File.ReadAllText(Path.Combine(Ui.Root, "UpLoadXml/UpdateList.xml")));
    }

    [Fact]
    public void TheSameVersionSaysItIsTheLatestAndAFailureShowsItsMessage()
    {
        server.Files["UpdateList.xml"] = System.Text.Encoding.UTF8.GetBytes(List("x", "1.0.0"));
        Assert.Equal(new[] { "您目前是最新版本！" }, CheckFromMenu());
        server.Files.Clear();
        var boxes = CheckFromMenu();
        Assert.Single(boxes);
        // With the list gone the server answers 404, and the single box carries that error.
        Assert.Contains("404", boxes[0]);
        // WaitFor waits up to 10 s for "-" and then returns the log, which must not show the
        // updater starting.
        Assert.DoesNotContain("AutoUpdate.exe started", StubLog.WaitFor("-"));
    }

    [Fact]
    public void UpdatesOnRunTheCheckAtStart()
    {
        server.Files["UpdateList.xml"] = System.Text.Encoding.UTF8.GetBytes(List("x", "2.0.0"));
        // UpLoad=1 makes the window run the check while it is being constructed.
        Ui.Ini("Ctrl + F1", "1");
        frmMain started = new frmMain();
        Assert.Contains("AutoUpdate.exe started", StubLog.WaitFor("AutoUpdate.exe started"));
        started.Dispose();
    }

    [Fact]
    public void TheAdShowsTenSecondsAfterTheStartWhenItsPageAnswers()
    {
        // A one-byte page is enough: only the 200 answer matters.
        server.Files["gamebox/rightAD.htm"] = new byte[] { 60 };
        Url._Url = server.Url;
        Timer timer = Ui.Get<Timer>(main, "Timer");
        Assert.True(timer.Enabled);
        Assert.Equal(10000, timer.Interval);
        // The tick is called directly rather than waiting 10000 ms.
        Ui.Call(main, "Timer_Tick", timer, EventArgs.Empty);
        Assert.NotNull(Ui.Open("Advertisement"));
        // The first tick stops the timer, so the ad shows only once from it.
        Assert.False(timer.Enabled);
        Ui.CloseAll();
        main.TimerAD();
        Assert.NotNull(Ui.Open("Advertisement"));

        Ui.CloseAll();
        server.Files.Clear();
        // With the page now 404, TimerAD shows no ad.
        main.TimerAD();
        Assert.Null(Ui.Open("Advertisement"));
    }

    [Fact]
    public void WebsiteAndHelpOpenInTheBrowserAndAboutShows()
    {
        Ui.Get<ToolStripMenuItem>(main, "官方网站ToolStripMenuItem1").PerformClick();
        // The browser program reports its command line to StubLog.
        Assert.Contains("iexplore.exe " + Common.GameHttp, StubLog.WaitFor(Common.GameHttp));
        StubLog.Clear();
        Ui.Get<ToolStripMenuItem>(main, "帮助建议HToolStripMenuItem").PerformClick();
        Assert.Contains("iexplore.exe " + Common.GameHelp, StubLog.WaitFor(Common.GameHelp));

        string about = null;
        Ui.WhenShown("About", f => { about = f.Text; f.Close(); });
        Ui.Get<ToolStripMenuItem>(main, "关于我们ToolStripMenuItem").PerformClick();
        Assert.Equal("关于我们", about);
    }

    [Fact]
    public void TrayDoubleClickAndMinimizeHideTheWindowAndTheMenuButtonOpensTheMenu()
    {
        Ui.Call(main, "Pic_Menu_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        Assert.True(Ui.Get<ContextMenuStrip>(main, "Pic_Menu_Cms").Visible);
        Ui.Get<ContextMenuStrip>(main, "Pic_Menu_Cms").Close();

        // The first double-click hides the visible window.
        Ui.Click(main, "frmIco_DoubleClick");
        Assert.False(main.Visible);
        // A hidden window reads as Normal under Mono; a minimized one is restored.
        main.Show();
        main.WindowState = FormWindowState.Minimized;
        Assert.True(Ui.Wait(() => main.WindowState == FormWindowState.Minimized));
        Ui.Click(main, "frmIco_DoubleClick");
        Assert.True(main.Visible);
        // The double-click shows the window again and restores it from minimized to Normal.
        Assert.True(Ui.Wait(() => main.WindowState == FormWindowState.Normal));

        Ui.Click(main, "Pic_Minimize_Click");
        Assert.False(main.Visible);
    }
}
