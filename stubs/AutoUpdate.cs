// Plain stand-in for the updater AutoUpdate.exe, which frmMain.UpLoad starts when the server has
// another version: it reports that it was started, in stubs.log in the working directory, and
// ends. Built by WinForm.csproj beside WinForm.exe.
using System;
using System.IO;

class AutoUpdate
{
    static void Main(string[] args)
    {
        string line = "AutoUpdate.exe started";
        Console.WriteLine(line);
        File.AppendAllText("stubs.log", line + Environment.NewLine);
    }
}
