using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WinForm;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Test helpers: the program's windows reached as a user reaches them, message boxes caught and
/// closed, and the tests' own data in the output folder.
/// </summary>
static class Ui
{
    public static readonly string Root = Application.StartupPath;

    /// <summary>The main window as Program creates it, shown.</summary>
    public static frmMain MainWindow()
    {
        Db.Clear();
        Ini("Ctrl + F1", "0");
        Watch();
        frmMain main = new frmMain();
        main.Show();
        Application.DoEvents();
        return main;
    }

    /// <summary>Selects the game's tile in the My Games list, as a click on it does.</summary>
    public static ListViewItem Select(frmMain main, string text)
    {
        ListViewItem item = Get<ListView>(main, "LsView").Items.Cast<ListViewItem>().First(i => i.Text == text);
        item.Selected = true;
        item.Focused = true;
        return item;
    }

    public static object Call(object target, string method, params object[] args)
    {
        MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
        try
        {
            return m.Invoke(target, args);
        }
        catch (TargetInvocationException e)
        {
            throw e.InnerException;
        }
    }

    /// <summary>Runs a click handler that takes (sender, EventArgs).</summary>
    public static object Click(object target, string method)
    {
        return Call(target, method, null, EventArgs.Empty);
    }

    public static T Get<T>(object target, string field)
    {
        return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
    }

    [ThreadStatic]
    private static Timer watcher;
    private static readonly List<string> shown = new List<string>();
    private static readonly HashSet<Form> seen = new HashSet<Form>();

    /// <summary>Closes every message box shown on this thread, keeping its text.</summary>
    private static void Watch()
    {
        if (watcher != null) return;
        watcher = new Timer { Interval = 50 };
        watcher.Tick += delegate
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f.GetType().Name == "MessageBoxForm" && f.Visible)
                {
                    if (!seen.Contains(f))
                    {
                        seen.Add(f);
                        shown.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                    }
                    // Its first button (OK) is pressed on the thread that shows it.
                    Button ok = f.Controls.OfType<Button>().First();
                    f.BeginInvoke(new MethodInvoker(ok.PerformClick));
                    break;
                }
            }
        };
        watcher.Start();
    }

    /// <summary>The texts of the message boxes shown while action runs; each is closed.</summary>
    public static List<string> Boxes(Action action)
    {
        Watch();
        shown.Clear();
        action();
        Wait(() => false, 300);
        return new List<string>(shown);
    }

    /// <summary>Pumps messages until done() or the time is up; returns done().</summary>
    public static bool Wait(Func<bool> done, int ms = 10000)
    {
        DateTime end = DateTime.Now.AddMilliseconds(ms);
        while (!done() && DateTime.Now < end)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(20);
        }
        return done();
    }

    public static Form Open(string type)
    {
        foreach (Form f in Application.OpenForms)
        {
            if (f.GetType().Name == type && f.Visible) return f;
        }
        return null;
    }

    /// <summary>Runs act on the first visible form of that type once it shows (a modal dialog too).</summary>
    public static void WhenShown(string type, Action<Form> act)
    {
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += delegate
        {
            Form f = Open(type);
            if (f == null) return;
            timer.Stop();
            act(f);
        };
        timer.Start();
    }

    public static void CloseAll()
    {
        List<Form> forms = new List<Form>();
        foreach (Form f in Application.OpenForms) if (!(f is frmMain)) forms.Add(f);
        foreach (Form f in forms) f.Dispose();
        foreach (Form f in Application.OpenForms) f.Hide();
    }

    public static void Ini(string hotKey, string upLoad)
    {
        File.WriteAllText(Path.Combine(Root, "Ini/Install.ini"), "[Install]\nHotKey=" + hotKey + "\nUpLoad=" + upLoad + "\n");
    }

    public static void Png(string path, int size)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllBytes(path, PngBytes(size));
    }

    public static byte[] PngBytes(int size)
    {
        using (Bitmap b = new Bitmap(size, size))
        using (MemoryStream m = new MemoryStream())
        {
            b.Save(m, System.Drawing.Imaging.ImageFormat.Png);
            return m.ToArray();
        }
    }
}

/// <summary>The tests' own rows in the game database (written directly), and their Games/ folders.</summary>
static class Db
{
    public static object Sql(string sql, params object[] values)
    {
        using (var conn = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + Path.Combine(Ui.Root, "Data/GameBox.mdb")))
        {
            conn.Open();
            var cmd = new Mono.Data.Sqlite.SqliteCommand(sql, conn);
            for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
            return cmd.ExecuteScalar();
        }
    }

    /// <summary>Runs action with the program pointed at a database file that isn't there.</summary>
    public static void Missing(Action action)
    {
        string saved = OleDbHelper.ConnectionString;
        OleDbHelper.ConnectionString = "Data Source=" + Path.Combine(Ui.Root, "Data/missing.mdb");
        try
        {
            action();
        }
        finally
        {
            OleDbHelper.ConnectionString = saved;
        }
    }

    public static void Clear()
    {
        Sql("Delete From GameSave");
        string games = Path.Combine(Ui.Root, "Games");
        if (Directory.Exists(games)) Directory.Delete(games, true);
    }

    /// <summary>Adds a saved game with its folder and icon; type "1" Flash, "2" web. Returns its ID.</summary>
    public static string Add(string name, string type = "1", string time = "2026-01-01 00:00:00")
    {
        Ui.Png(Path.Combine(Ui.Root, "Games", name, "ico.png"), 72);
        Ui.Png(Path.Combine(Ui.Root, "Games", name, "WebIco.jpg"), 72);
        File.WriteAllText(Path.Combine(Ui.Root, "Games", name, "game.swf"), "swf");
        Sql("Insert Into GameSave(GameID,GameName,GameSwf,GameIco,GameType,GameSituation,GameIntroduction,WebIco,GameWebUrl,GameContact,GameMoney,GameDateTime) " +
            "Values(@p0,@p1,@p2,'ico.png',@p3,'http://127.0.0.1:1/intro.htm','intro.htm','WebIco.jpg','http://127.0.0.1:1/site','http://127.0.0.1:1/contact','http://127.0.0.1:1/pay',@p4)",
            "id-" + name, name, type == "1" ? "game.swf" : "http://127.0.0.1:1/" + name + ".htm", type, time);
        return Sql("Select ID From GameSave Where GameName = @p0", name).ToString();
    }
}

/// <summary>What the stand-ins (iexplore.exe, AutoUpdate.exe) report in stubs.log.</summary>
static class StubLog
{
    private static string PathOf { get { return Path.Combine(Ui.Root, "stubs.log"); } }

    public static void Clear() { File.Delete(PathOf); }

    /// <summary>Waits until the log holds the line; returns the log.</summary>
    public static string WaitFor(string line)
    {
        Ui.Wait(() => File.Exists(PathOf) && File.ReadAllText(PathOf).Contains(line), 10000);
        return File.Exists(PathOf) ? File.ReadAllText(PathOf) : "";
    }
}

/// <summary>Posts a window message to a window's queue, as the system does (Mono's XplatUI).</summary>
static class Messages
{
    public static void Post(Control to, int msg, int wParam)
    {
        Type xplat = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI");
        Type msgs = typeof(Form).Assembly.GetType("System.Windows.Forms.Msg");
        xplat.GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public, null,
            new[] { typeof(IntPtr), msgs, typeof(IntPtr), typeof(IntPtr) }, null)
            .Invoke(null, new object[] { to.Handle, Enum.ToObject(msgs, msg), (IntPtr)wParam, IntPtr.Zero });
        Ui.Wait(() => false, 200);
    }
}
