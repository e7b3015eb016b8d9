/*
 * Drives the main window's My Games list through its private handlers and menu items, checking its
 * rows, paging, favourites, right-click menu, game launches, deletion, tabs, search and category
 * buttons. xUnit builds a new instance per test, so the constructor resets the static page number
 * and opens a fresh window over an emptied database, and Dispose closes the other forms. Rows come
 * from Db.Add, which writes the database and each game's folder and icons directly, so the list
 * only shows them after Reload runs the all-games handler.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WinForm;
using Xunit;

/// <summary>The My Games list, its menu, the tabs and the Game Center.</summary>
public class MainWindowTests : IDisposable
{
    private frmMain main;

    /// <summary>
    /// Read by reflection on each access, so assertions see the list as the last handler left it.
    /// </summary>
    private ListView List { get { return Ui.Get<ListView>(main, "LsView"); } }

    /// <summary>
    /// Item texts in display order, including the 更多游戏 tile when the page shows it.
    /// </summary>
    private string[] Names { get { return List.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray(); } }

    private bool Enabled(string name) { return Ui.Get<Control>(main, name).Enabled; }

    private void Reload() { Ui.Click(main, "Pic_Me_All_Click"); }

    /// <summary>
    /// The item is selected and focused; the menu handlers below act on it.
    /// </summary>
    private ListViewItem Select(string text) { return Ui.Select(main, text); }

    private void Menu(string item) { Ui.Get<ToolStripMenuItem>(main, item).PerformClick(); }

    public MainWindowTests()
    {
        // Page is static, so it outlives each window; without resetting it to 0, a test that ended
        // on page two would start the next test there.
        typeof(frmMain).GetField("Page", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, 0);
        main = Ui.MainWindow();
    }

    public void Dispose()
    {
        Ui.CloseAll();
    }

    [Fact]
    public void ListShowsSavedGamesLastPlayedFirstWithIconsAndMoreGamesTile()
    {
        // GameDateTime orders the list, so the later row, New, comes first.
        Db.Add("Old", "1", "2026-01-01 00:00:00");
        Db.Add("New", "2", "2026-02-01 00:00:00");
        Reload();
        Assert.Equal(new[] { "New", "Old", "更多游戏" }, Names);
        // One image per tile: two game icons plus the tile's.
        Assert.Equal(3, List.LargeImageList.Images.Count);
        Assert.Equal(72, List.LargeImageList.ImageSize.Width);

        // A game whose icon is gone gives its error, and the list leaves the database free to write.
        Db.Add("Lost", "1", "2026-03-01 00:00:00");
        File.Delete(Path.Combine(Ui.Root, "Games", "Lost", "ico.png"));
        // Reloading after the icon file is removed is expected to raise exactly one message box.
        Assert.Single(Ui.Boxes(Reload));
        // Db.Sql opens its own connection; the test fails if this write throws.
        Db.Sql("Update GameSave Set GameSC = '1' Where GameName = 'Old'");
    }

    [Fact]
    public void PagingMovesThroughTwentyAPageAndEnablesOnlyWhereItLeads()
    {
        // The times differ only in their seconds, 01 to 25, so G25 is the newest and G01 the
        // oldest.
        for (int i = 1; i <= 25; i++) Db.Add("G" + i.ToString("00"), "1", "2026-01-01 00:00:" + i.ToString("00"));
        Reload();
        // Page one holds 20 of the 25 rows, G25 down to G06, with no tile because later pages
        // follow.
        Assert.Equal(20, Names.Length);
        Assert.Equal("G25", Names[0]);
        Assert.DoesNotContain("更多游戏", Names);
        Assert.False(Enabled("ListPage") || Enabled("prevPage"));
        Assert.True(Enabled("nextPage") && Enabled("EndPage"));

        Ui.Click(main, "nextPage_Click");
        // Page two holds the remaining 25 - 20 = 5 rows and, being the last page, disables next
        // and end.
        Assert.Equal(new[] { "G05", "G04", "G03", "G02", "G01" }, Names);
        Assert.True(Enabled("ListPage") && Enabled("prevPage"));
        Assert.False(Enabled("nextPage") || Enabled("EndPage"));

        Ui.Click(main, "prevPage_Click");
        Assert.Equal("G25", Names[0]);
        // EndPage lands on that five-row page and ListPage goes back to the full first page.
        Ui.Click(main, "EndPage_Click");
        Assert.Equal(5, Names.Length);
        Ui.Click(main, "ListPage_Click");
        Assert.Equal(20, Names.Length);
    }

    [Fact]
    public void FavouritesAreMarkedFromTheMenuAndListedApart()
    {
        string id = Db.Add("Fav");
        Db.Add("Other");
        Reload();
        Select("Fav");
        Menu("收藏游戏ToolStripMenuItem");
        // The favourite item sets GameSC to '1' on the selected row.
        Assert.Equal("1", Db.Sql("Select GameSC From GameSave Where ID = " + id));

        // The favourites handler lists only marked rows and still ends with the tile.
        Ui.Click(main, "Pic_Me_Per_Click");
        Assert.Equal(new[] { "Fav", "更多游戏" }, Names);

        Select("Fav");
        Menu("删除收藏ToolStripMenuItem");
        Ui.Click(main, "Pic_Me_Per_Click");
        Assert.Equal(new[] { "更多游戏" }, Names);
    }

    [Fact]
    public void RightClickEnablesOnlyTheItemsThatApply()
    {
        Db.Add("Web", "2");
        Db.Add("Flash", "1");
        // Flash is marked as a favourite directly, so the two games cover both menu states.
        Db.Sql("Update GameSave Set GameSC = '1' Where GameName = 'Flash'");
        Reload();
        ListViewItem web = Select("Web");
        // The point lies 5 pixels inside the item's corner, so the click lands on Web's tile.
        Ui.Call(main, "LsView_MouseClick", List, new MouseEventArgs(MouseButtons.Right, 1, web.Position.X + 5, web.Position.Y + 5, 0));
        // For a web game, introduction and open-folder are off and only 收藏游戏 applies.
        Assert.False(Ui.Get<ToolStripMenuItem>(main, "游戏介绍ToolStripMenuItem1").Enabled);
        Assert.False(Ui.Get<ToolStripMenuItem>(main, "打开目录ToolStripMenuItem").Enabled);
        Assert.True(Ui.Get<ToolStripMenuItem>(main, "收藏游戏ToolStripMenuItem").Enabled);
        Assert.False(Ui.Get<ToolStripMenuItem>(main, "删除收藏ToolStripMenuItem").Enabled);

        ListViewItem flash = Select("Flash");
        Ui.Call(main, "LsView_MouseClick", List, new MouseEventArgs(MouseButtons.Right, 1, flash.Position.X + 5, flash.Position.Y + 5, 0));
        Assert.True(Ui.Get<ToolStripMenuItem>(main, "游戏介绍ToolStripMenuItem1").Enabled);
        Assert.False(Ui.Get<ToolStripMenuItem>(main, "收藏游戏ToolStripMenuItem").Enabled);
        Assert.True(Ui.Get<ToolStripMenuItem>(main, "删除收藏ToolStripMenuItem").Enabled);
    }

    [Fact]
    public void RunningAFlashGameOpensGamesWithItsSwfAndMovesItToTheTop()
    {
        Db.Add("First", "1", "2026-03-01 00:00:00");
        Db.Add("Played", "1", "2026-01-01 00:00:00");
        Reload();
        Select("Played");
        // The run handler is called directly, with the list as the sender.
        Ui.Call(main, "运行游戏ToolStripMenuItem1_Click", List, EventArgs.Empty);
        Form games = Ui.Open("Games");
        Assert.Equal("Played", games.Text);
        var flash = Ui.Get<AxShockwaveFlashObjects.AxShockwaveFlash>(games, "AxFlash");
        Assert.Equal(Ui.Root + "/Games/Played/game.swf", flash.Movie);
        Reload();
        // Played now heads the list ahead of First, so running it moved its time forward.
        Assert.Equal("Played", Names[0]);
    }

    [Fact]
    public void RunningAWebGameOpensWebGamesAndMoreGamesOpensTheGameCenter()
    {
        Db.Add("WebOne", "2");
        Reload();
        Select("WebOne");
        Menu("运行游戏ToolStripMenuItem");
        // A type 2 game opens the WebGames form, titled with its name, instead of Games.
        Assert.Equal("WebOne", Ui.Open("WebGames").Text);

        Select("更多游戏");
        Menu("运行游戏ToolStripMenuItem");
        Assert.True(Ui.Get<Panel>(main, "Pan_Tab_Game").Visible);
        Assert.False(Ui.Get<Panel>(main, "Pan_Tab_Me").Visible);
    }

    [Fact]
    public void IntroductionOpensTheGamePageTabWithTheLoadingPanelForTwoSeconds()
    {
        Db.Add("Intro");
        Reload();
        Select("Intro");
        Menu("游戏介绍ToolStripMenuItem1");
        // The URL is the GameSituation column that Db.Add writes.
        Assert.Equal("http://127.0.0.1:1/intro.htm", main.GameSituation);
        Assert.True(Ui.Get<Panel>(main, "Pan_Tab_Win").Visible);
        Panel loading = Ui.Get<Panel>(main, "Pan_GameLabel");
        Assert.True(loading.Visible);
        // The loading panel must hide by itself; 5000 ms leaves a margin over the two seconds.
        Assert.True(Ui.Wait(() => !loading.Visible, 5000));
    }

    [Fact]
    public void OpenFolderRunsToProcessStartOnTheGamesFolder()
    {
        Db.Add("Dir");
        Reload();
        Select("Dir");
        // Mono cannot open a folder: the handler reads the game and reaches Process.Start, which throws.
        Assert.Throws<System.ComponentModel.Win32Exception>(() => Menu("打开目录ToolStripMenuItem"));
        // GameName is already set when the exception comes, so the handler read the selected game
        // first.
        Assert.Equal("Dir", main.GameName);
    }

    [Fact]
    public void DeletingAGameRemovesItsRowAndFolder()
    {
        Db.Add("Gone");
        Db.Add("Stays");
        Reload();
        Select("Gone");
        Menu("删除游戏ToolStripMenuItem1");
        Assert.Equal(new[] { "Stays", "更多游戏" }, Names);
        Assert.Equal("0", Db.Sql("Select Count(1) From GameSave Where GameName = 'Gone'").ToString());
        // Only the deleted game's folder is removed; its neighbour's folder stays.
        Assert.False(Directory.Exists(Path.Combine(Ui.Root, "Games", "Gone")));
        Assert.True(Directory.Exists(Path.Combine(Ui.Root, "Games", "Stays")));
    }

    [Fact]
    public void TabsSwitchAndTheGamePageTabCloses()
    {
        Ui.Click(main, "Pic_Tab_Game_Click");
        Assert.True(Ui.Get<Panel>(main, "Pan_Tab_Game").Visible);
        Ui.Click(main, "Pic_Tab_Win_Click");
        Assert.True(Ui.Get<Panel>(main, "Pan_Tab_Win").Visible);
        Assert.True(Ui.Get<PictureBox>(main, "Pic_Win_Close").Visible);
        Ui.Click(main, "Pic_Tab_Me_Click");
        Assert.True(Ui.Get<Panel>(main, "Pan_Tab_Me").Visible);
        Assert.False(Ui.Get<Panel>(main, "Pan_Tab_Win").Visible);
        // Closing the game page hides its tab button and falls back to the game center panel.
        Ui.Click(main, "Pic_Win_Close_Click");
        Assert.False(Ui.Get<PictureBox>(main, "Pic_Tab_Win").Visible);
        Assert.True(Ui.Get<Panel>(main, "Pan_Tab_Game").Visible);
    }

    [Fact]
    public void SearchAsksForAKeywordWhenTheBoxIsEmptyOrUntouched()
    {
        // Untouched, the box still holds its prompt text, which counts as no keyword.
        Assert.Equal(new[] { "  请输入您要搜索的内容？  " }, Ui.Boxes(() => Ui.Click(main, "Pic_Seach_Click")));
        TextBox box = Ui.Get<TextBox>(main, "Txt_Seach");
        Ui.Click(main, "Txt_Seach_Click");
        Assert.Equal("", box.Text);
        Assert.NotEmpty(Ui.Boxes(() => Ui.Click(main, "Pic_Seach_Click")));
        box.Text = "游戏";
        Assert.Empty(Ui.Boxes(() => Ui.Click(main, "Pic_Seach_Click")));
    }

    [Fact]
    public void CategoryButtonsMarkTheChosenCategory()
    {
        foreach (string b in new[] { "Button_RM", "Pic_MinGame", "Pic_DJ", "Pic_WL", "Pic_WY", "Pic_ZT" })
        {
            Ui.Click(main, b + "_Click");
            Assert.Equal(1, Ui.Get<int>(main, b + "_i"));
            Assert.NotNull(Ui.Get<PictureBox>(main, b).Image);
        }
        // Pic_DJ was clicked earlier and is back at 0 after the later clicks, so choosing one
        // button unmarks it.
        Assert.Equal(0, Ui.Get<int>(main, "Pic_DJ_i"));
    }
}
