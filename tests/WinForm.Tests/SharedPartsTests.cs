/*
 * Checks the shared parts on their own, without the main window: the boss-key text box, UrlCode's
 * encoding and address check, and the Ini reader and writer. The box receives key-down and key-up
 * calls through reflection, and IsExist is tried against a local Server.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Starts.Controls;
using WinForm;
using Xunit;

/// <summary>The boss-key box, UrlCode and Ini.</summary>
public class SharedPartsTests
{
    /// <summary>
    /// Sends key-down and then key-up, as one keystroke, and returns what the box shows.
    /// </summary>
    private static string Type(HotKeyTextBoxEx box, Keys keys)
    {
        Ui.Call(box, "OnKeyDown", new KeyEventArgs(keys));
        Ui.Call(box, "OnKeyUp", new KeyEventArgs(keys));
        return box.Text;
    }

    [Fact]
    public void HotKeyBoxRecordsCombinationsAsItsCommentsSay()
    {
        HotKeyTextBoxEx box = new HotKeyTextBoxEx();
        // A bare F gets Ctrl + Alt added.
        Assert.Equal("Ctrl + Alt + F", Type(box, Keys.F));
        Assert.Equal(KeyModifier.Ctrl | KeyModifier.Alt, box.Modifiers);
        Assert.Equal("Ctrl + Shift + K", Type(box, Keys.K | Keys.Shift | Keys.Control));
        Assert.Equal(Keys.K, box.Key);
        // A modifier key alone records no key and shows 无.
        Assert.Equal("无", Type(box, Keys.ControlKey | Keys.Control));
        Assert.Equal(Keys.None, box.Key);
        Type(box, Keys.B | Keys.Alt);
        // Backspace clears the recorded combination.
        Assert.Equal("无", Type(box, Keys.Back));
        // Incomplete text is reset to 无 when the box gets focus.
        box.Text = "Ctrl + ";
        Ui.Call(box, "OnGotFocus", EventArgs.Empty);
        Assert.Equal("无", box.Text);
    }

    [Fact]
    public void UrlEncodeWritesGb2312BytesAsLowercaseHexAndKeepsAscii()
    {
        // 中 becomes its two GB2312 bytes in lowercase hex; the space and & are left as they are.
        Assert.Equal("%d6%d0 a&b", UrlCode.UrlEncode("中 a&b"));
    }

    [Fact]
    public void IsExistIsTrueOnlyForAnAddressThatAnswers200()
    {
        using (Server server = new Server())
        {
            server.Files["here.htm"] = new byte[] { 1 };
            Assert.True(UrlCode.IsExist(server.Url + "here.htm"));
            Assert.False(UrlCode.IsExist(server.Url + "gone.htm"));
        }
        // Nothing answers on port 1, so the check gives false.
        Assert.False(UrlCode.IsExist("http://127.0.0.1:1/"));
    }

    [Fact]
    public void IniReadsWritesAndKeepsTheOtherKeys()
    {
        string path = Path.Combine(Ui.Root, "Ini/test.ini");
        File.Delete(path);
        Ini ini = new Ini(path);
        Assert.Equal("", ini.ReadValue("Install", "HotKey"));
        ini.WriteValue("Install", "HotKey", "Ctrl + F1");
        ini.WriteValue("Install", "UpLoad", "0");
        // Writing HotKey again replaces its value and leaves UpLoad as it was.
        ini.WriteValue("Install", "HotKey", "无");
        Assert.Equal("无", ini.ReadValue("Install", "HotKey"));
        Assert.Equal("0", ini.ReadValue("Install", "UpLoad"));
        Assert.Equal("", ini.ReadValue("Other", "UpLoad"));
    }
}
