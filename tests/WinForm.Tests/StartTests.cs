using System.Windows.Forms;
using FrameWork;
using WinForm;
using Xunit;

public class StartTests
{
    [Fact]
    public void MainWindowOpensWithNoErrorBox()
    {
        frmMain main = null;
        var boxes = Ui.Boxes(() => main = Ui.MainWindow());
        Assert.Empty(boxes);
        Assert.True(main.Visible);
        Assert.Equal(Common.GameUserName, main.Text);
        Assert.True(Ui.Get<NotifyIcon>(main, "frmIco").Visible);
        main.Hide();
    }
}
