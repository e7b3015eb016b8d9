using System;
using System.IO;
using System.Windows.Forms;
using FrameWork;
using WinForm;
using Xunit;

/// <summary>The Flash game window and the web game window.</summary>
public class GameWindowTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test opens its own main window and
    /// Dispose closes every window afterwards.
    /// </summary>
    private frmMain main = Ui.MainWindow();

    public void Dispose()
    {
        Ui.CloseAll();
    }

    /// <summary>Runs the saved game from the list, as a double-click does, and returns its window.</summary>
    private Form Run(string name, string type)
    {
        // Type "1" is a Flash game and opens Games. Any other type opens WebGames.
        Db.Add(name, type);
        Ui.Click(main, "Pic_Me_All_Click");
        Ui.Select(main, name);
        // The handler is called directly with the list as sender, which is how a double-click on
        // the list reaches it.
        Ui.Call(main, "运行游戏ToolStripMenuItem1_Click", Ui.Get<ListView>(main, "LsView"), EventArgs.Empty);
        return Ui.Open(type == "1" ? "Games" : "WebGames");
    }

    private static uint Volume()
    {
        uint v;
        Games.waveOutGetVolume(IntPtr.Zero, out v);
        return v;
    }

    [Fact]
    public void GamesOpensWithItsNameMovieAndNoMissingIntroduction()
    {
        Form games = Run("Tetris", "1");
        Assert.Equal("Tetris - " + Common.GameUserName, Ui.Get<Label>(games, "Lb_Name").Text);
        // The movie path is built from Ui.Root plus the game's folder under Games and always ends
        // in game.swf.
        Assert.Equal(Ui.Root + "/Games/Tetris/game.swf", Ui.Get<AxShockwaveFlashObjects.AxShockwaveFlash>(games, "AxFlash").Movie);
        Assert.False(Ui.Get<WebBrowser>(games, "Web_Introduction").Visible);
        // Img_CW must leave the same movie loaded.
        Ui.Click(games, "Img_CW_Click");
        Assert.Equal(Ui.Root + "/Games/Tetris/game.swf", Ui.Get<AxShockwaveFlashObjects.AxShockwaveFlash>(games, "AxFlash").Movie);
    }

    [Fact]
    public void GamesFullScreenEscMaximizeMinimizeAndClose()
    {
        Form games = Run("Snake", "1");
        var flash = Ui.Get<AxShockwaveFlashObjects.AxShockwaveFlash>(games, "AxFlash");
        // Without a window manager (Xvfb) the state is asked for but not granted; the code's own
        // state and layout are checked.
        Ui.Click(games, "Img_QP_Click");
        // DrawControlSum is a string flag: "1" while full screen, "0" after Esc.
        Assert.Equal("1", Ui.Get<string>(games, "DrawControlSum"));
        // Full screen limits the form to the primary monitor's size.
        Assert.Equal(SystemInformation.PrimaryMonitorSize, games.MaximumSize);
        Assert.Equal(DockStyle.Fill, flash.Dock);
        Assert.False(Ui.Get<Panel>(games, "Pan_Button").Visible);
        // Esc is sent straight to the form's KeyDown handler. It must undo the dock and show the
        // button panel again.
        Ui.Call(games, "Games_KeyDown", games, new KeyEventArgs(Keys.Escape));
        Assert.Equal("0", Ui.Get<string>(games, "DrawControlSum"));
        Assert.Equal(DockStyle.None, flash.Dock);
        Assert.True(Ui.Get<Panel>(games, "Pan_Button").Visible);

        Ui.Click(games, "Pic_Max_Click");
        Assert.Equal(1, Ui.Get<int>(games, "_MaxMin"));
        Ui.Click(games, "Pic_Max_Click");
        Assert.Equal(0, Ui.Get<int>(games, "_MaxMin"));
        Assert.Equal(FormWindowState.Normal, games.WindowState);
        Ui.Click(games, "Pic_Min_Click");
        // Minimizing is applied by the window system after the click returns, so the state is
        // polled for up to 3 s.
        Assert.True(Ui.Wait(() => games.WindowState == FormWindowState.Minimized, 3000));
        Ui.Click(games, "Pic_Close_Click");
        Assert.True(games.IsDisposed);
    }

    [Fact]
    public void VolumeSliderSetsTheVolumeAndMuteRestoresTheLastLevel()
    {
        Form games = Run("Sound", "1");
        TrackBar slider = Ui.Get<TrackBar>(games, "trackWave");
        CheckBox mute = Ui.Get<CheckBox>(games, "Chk_KG");
        slider.Value = 5;
        Ui.Call(games, "trackWave_Scroll", slider, EventArgs.Empty);
        // waveOut packs the left channel in the low word and the right in the high word. Slider
        // position 5 must set 32765 on both channels.
        Assert.Equal((uint)(32765 | 32765 << 16), Volume());

        mute.Checked = true;
        Ui.Call(games, "Chk_KG_Click", mute, EventArgs.Empty);
        Assert.Equal(0u, Volume());
        // Muting moves the slider to 0 as well as silencing the output.
        Assert.Equal(0, slider.Value);

        mute.Checked = false;
        Ui.Call(games, "Chk_KG_Click", mute, EventArgs.Empty);
        // Unmuting brings back the last slider position, 5, and not a fixed step.
        Assert.Equal(5, slider.Value);
        Assert.Equal((uint)(32765 | 32765 << 16), Volume());
    }

    [Fact]
    public void UnmutingFromSilenceGivesStepThree()
    {
        // The system volume is 0 before the window opens, so the window starts with mute checked
        // and has no earlier level to restore.
        Games.waveOutSetVolume(IntPtr.Zero, 0);
        Form games = Run("Quiet", "1");
        CheckBox mute = Ui.Get<CheckBox>(games, "Chk_KG");
        Assert.True(mute.Checked);
        mute.Checked = false;
        Ui.Call(games, "Chk_KG_Click", mute, EventArgs.Empty);
        // With nothing to restore, unmuting gives 19659 per channel. That is 3 × 6553, while
        // position 5 gave 5 × 6553 = 32765.
        Assert.Equal((uint)(19659 | 19659 << 16), Volume());
    }

    [Fact]
    public void FavouriteFromTheGameWindowSaysSoOrFails()
    {
        Form games = Run("Loved", "1");
        Assert.Equal(new[] { "游戏收藏成功！" }, Ui.Boxes(() => Ui.Click(games, "Img_SC_Click")));
        // A successful favourite sets GameSC to "1" on the saved row.
        Assert.Equal("1", Db.Sql("Select GameSC From GameSave Where GameName = 'Loved'"));

        // The same click run inside Db.Missing must show the failure box instead of the success
        // box.
        Db.Missing(() => Assert.Equal(new[] { "游戏收藏失败！" }, Ui.Boxes(() => Ui.Click(games, "Img_SC_Click"))));
    }

    [Fact]
    public void ToolbarClosesAndOpens()
    {
        Form games = Run("Bar", "1");
        Ui.Click(games, "Img_Closed_Click");
        Assert.True(Ui.Get<Panel>(games, "Pan_Introduction").Visible);
        Ui.Click(games, "Img_Trigger_Click");
        Assert.False(Ui.Get<Panel>(games, "Pan_Introduction").Visible);
    }

    [Fact]
    public void WebGameOpensWithNameAndLogoAndItsButtonsOpenItsAddresses()
    {
        // The stub log is cleared so WaitFor sees only the launches made by this test.
        StubLog.Clear();
        Form web = Run("Farm", "2");
        Assert.Equal("Farm", web.Text);
        Assert.Equal("Farm", Ui.Get<Label>(web, "Lb_GameName").Text);
        Assert.NotNull(Ui.Get<PictureBox>(web, "Pic_logo").Image);
        Ui.Click(web, "Img_CW_Click");

        Ui.Click(web, "Btn_Home_Click");
        // Browser launches are recorded by a stub as "iexplore.exe <address>". Port 1 on loopback
        // is the saved game's address, and nothing answers there.
        Assert.Contains("iexplore.exe http://127.0.0.1:1/site", StubLog.WaitFor("/site"));
        Ui.Click(web, "Btn_KF_Click");
        Assert.Contains("iexplore.exe http://127.0.0.1:1/contact", StubLog.WaitFor("/contact"));
    }

    [Fact]
    public void TopUpOpensThePaymentTabOnThePaymentAddress()
    {
        Form web = Run("Shop", "2");
        Assert.Equal("http://127.0.0.1:1/pay", Ui.Get<string>(web, "GameMoney"));
        Ui.Click(web, "Btn_Money_Click");
        // Top-up swaps the visible browser to the payment page and shows its tab picture.
        Assert.True(Ui.Get<WebBrowser>(web, "WBGame_Money").Visible);
        Assert.False(Ui.Get<WebBrowser>(web, "Wb_Game").Visible);
        Assert.True(Ui.Get<PictureBox>(web, "Pic_Button_2").Visible);

        Ui.Click(web, "Pic_Button_1_Click");
        Assert.True(Ui.Get<WebBrowser>(web, "Wb_Game").Visible);
        Ui.Click(web, "Pic_Button_2_Click");
        Assert.True(Ui.Get<WebBrowser>(web, "WBGame_Money").Visible);
        // Closing the payment tab hides its tab picture and returns to the game browser.
        Ui.Click(web, "Pic_Win_Close_Click");
        Assert.False(Ui.Get<PictureBox>(web, "Pic_Button_2").Visible);
        Assert.True(Ui.Get<WebBrowser>(web, "Wb_Game").Visible);
    }

    [Fact]
    public void WebGameMaximizeEscMinimizeAndClose()
    {
        Form web = Run("Race", "2");
        Ui.Click(web, "Pic_Max_Click");
        Assert.Equal(1, Ui.Get<int>(web, "_MaxMin"));
        Ui.Call(web, "WebGames_KeyDown", web, new KeyEventArgs(Keys.Escape));
        // Esc must reset _MaxMin to 0 and leave the window in the Normal state.
        Assert.Equal(0, Ui.Get<int>(web, "_MaxMin"));
        Assert.Equal(FormWindowState.Normal, web.WindowState);
        Ui.Click(web, "Pic_Min_Click");
        Assert.True(Ui.Wait(() => web.WindowState == FormWindowState.Minimized, 3000));
        Ui.Click(web, "Pic_Close_Click");
        Assert.True(web.IsDisposed);
    }
}
