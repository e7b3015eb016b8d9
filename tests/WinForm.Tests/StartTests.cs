/*
 * Starts the main window in-process and as its own process, checking that it opens with no error
 * box and stays running.
 */
using System.Diagnostics;
using System.IO;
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

    /// <summary>Started from another folder, as the Run key starts it, the program stays up.</summary>
    [Fact]
    public void StartsFromAnotherWorkingDirectory()
    {
        Ui.Ini("无", "0");
        // The working directory is "/", not the output folder.
        var start = new ProcessStartInfo("mono", "\"" + Path.Combine(Ui.Root, "WinForm.exe") + "\"") { WorkingDirectory = "/", UseShellExecute = false };
        using (Process program = Process.Start(start))
        {
            bool exited = program.WaitForExit(5000);
            if (!exited) program.Kill();
            // A process still running after 5000 ms counts as staying up; it is killed first.
            Assert.False(exited);
        }
    }
}
