using System;
using System.IO;
using System.Windows.Forms;
using WinForm;
using Xunit;

/// <summary>Downloading a Flash game (frmDown) and saving a web game.</summary>
public class DownloadTests : IDisposable
{
    private readonly Server server = new Server();
    private readonly frmMain main = Ui.MainWindow();

    public void Dispose()
    {
        server.Dispose();
        Ui.CloseAll();
    }

    private string Dir(string name) { return Path.Combine(Ui.Root, "Games", name); }

    /// <summary>frmDown as frmMain hands a game's page on to it.</summary>
    private frmDown Down(string name, string swf, string intro = "")
    {
        frmDown down = new frmDown();
        // Invokes frmDown.MainInfo through frmMain's DownInfo delegate, the same way frmMain
        // passes a game's details to the dialog.
        new frmMain.DownInfo(down.MainInfo)(name, server.Url + "ico.png", server.Url + swf, "id-" + name, "1", server.Url + "page.htm", intro);
        return down;
    }

    [Fact]
    public void DownloadFillsTheGameFolderAndAddsOneRow()
    {
        server.Files["ico.png"] = new byte[] { 1, 2, 3 };
        server.Files["tank.swf"] = new byte[5000];
        server.Files["tank.htm"] = new byte[] { 60 };
        // Sent over half a second, as a real download takes a while: the dialog shows first.
        server.SlowBytes = 2000;
        // As Windows checks under a debugger: the worker must touch the dialog on its UI thread.
        Control.CheckForIllegalCrossThreadCalls = true;
        try
        {
            using (frmDown down = Down("Tank", "tank.swf", server.Url + "tank.htm"))
            {
                Assert.Equal(DialogResult.OK, down.ShowDialog());
            }
        }
        finally
        {
            // CheckForIllegalCrossThreadCalls is a static setting, so it is put back even when the
            // dialog fails, or it would carry over into the other tests.
            Control.CheckForIllegalCrossThreadCalls = false;
        }
        Assert.Equal(5000, new FileInfo(Path.Combine(Dir("Tank"), "tank.swf")).Length);
        Assert.True(File.Exists(Path.Combine(Dir("Tank"), "ico.png")));
        Assert.True(File.Exists(Path.Combine(Dir("Tank"), "tank.htm")));
        // The swf, icon and introduction are stored as bare file names inside the game folder,
        // while GameSituation keeps the full page address.
        Assert.Equal("tank.swf|ico.png|tank.htm|" + server.Url + "page.htm",
            Db.Sql("Select GameSwf || '|' || GameIco || '|' || GameIntroduction || '|' || GameSituation From GameSave Where GameID = 'id-Tank'"));

        // Sent without a length this time, as a chunked response is.
        server.Chunked = true;
        using (frmDown again = Down("Tank", "tank.swf"))
        {
            Assert.Equal(DialogResult.OK, again.ShowDialog());
        }
        // Downloading the same GameID a second time must still leave exactly one GameSave row.
        Assert.Equal("1", Db.Sql("Select Count(1) From GameSave").ToString());
    }

    [Fact]
    public void AMissingGameOrAnotherFailureSaysSo()
    {
        DialogResult result = DialogResult.None;
        frmDown down = Down("Ghost", "ghost.swf");
        var boxes = Ui.Boxes(() => result = down.ShowDialog());
        down.Dispose();
        Assert.Equal(new[] { "您下载的游戏不存在！" }, boxes);
        Assert.NotEqual(DialogResult.OK, result);
        Assert.Equal("0", Db.Sql("Select Count(1) From GameSave").ToString());

        // A failure other than the web's (here the database) gives its message too.
        server.Files["ico.png"] = new byte[] { 1 };
        server.Files["lost.swf"] = new byte[] { 1 };
        Db.Missing(() =>
        {
            down = Down("Lost", "lost.swf");
            boxes = Ui.Boxes(() => result = down.ShowDialog());
            down.Dispose();
        });
        // Only the number of message boxes is checked here, not their text.
        Assert.Single(boxes);
        Assert.NotEqual(DialogResult.OK, result);
    }

    [Fact]
    public void DownloadPausesResumesAndItsTaskCanBeDeleted()
    {
        server.Files["ico.png"] = new byte[] { 1 };
        server.Files["big.swf"] = new byte[4000];
        server.SlowBytes = 100;
        frmDown down = Down("Big", "big.swf");
        down.Show();
        ProgressBar bar = Ui.Get<ProgressBar>(down, "ProgressBarEx");
        LinkLabel pause = Ui.Get<LinkLabel>(down, "Link_Sleep");
        Assert.True(Ui.Wait(() => bar.Value > 0));

        Ui.Call(down, "Link_Sleep_LinkClicked", pause, null);
        Assert.Equal("开始下载", pause.Text);
        Ui.Wait(() => false, 300);
        int paused = bar.Value;
        Ui.Wait(() => false, 500);
        Assert.Equal(paused, bar.Value);

        Ui.Call(down, "Link_Sleep_LinkClicked", pause, null);
        Assert.Equal("暂停下载", pause.Text);
        Assert.True(Ui.Wait(() => bar.Value > paused));

        // Closing deletes the unfinished task: its folder goes and no row is left behind.
        Ui.Click(down, "Pic_Close_Click");
        Assert.True(down.IsDisposed);
        Assert.False(Directory.Exists(Dir("Big")));
        Assert.Equal("0", Db.Sql("Select Count(1) From GameSave").ToString());
    }

    [Fact]
    public void SavingAWebGameDownloadsItsIconsAndAddsOneRow()
    {
        server.Files["g.jpg"] = Ui.PngBytes(72);
        server.Files["w.jpg"] = Ui.PngBytes(40);
        main.GameName = "Kingdom";
        main.GameID = "web-1";
        main.GameType = "2";
        // The game page and pay addresses use a port this test's server does not serve; only the
        // two icons come from the server, and those addresses are kept as given.
        main.GameSwf = "http://127.0.0.1:1/kingdom.htm";
        main.GameIco = server.Url + "g.jpg";
        main.Ico = server.Url + "w.jpg";
        main.GameMoney = "http://127.0.0.1:1/pay";
        Ui.Call(main, "WebGameSave");
        // The second save must overwrite the icon files and must not add a second row.
        Ui.Call(main, "WebGameSave");
        // Each icon is saved under a fixed name, WebIco.jpg or GameIco.jpg, whatever its source
        // address is called.
        Assert.Equal(Ui.PngBytes(40).Length, new FileInfo(Path.Combine(Dir("Kingdom"), "WebIco.jpg")).Length);
        Assert.Equal(Ui.PngBytes(72).Length, new FileInfo(Path.Combine(Dir("Kingdom"), "GameIco.jpg")).Length);
        Assert.Equal("1", Db.Sql("Select Count(1) From GameSave Where GameID = 'web-1' and GameType = '2' and GameMoney = 'http://127.0.0.1:1/pay'").ToString());
        Assert.Equal("Kingdom", Ui.Get<ListView>(main, "LsView").Items[0].Text);
    }
}
