/*
 * Reads and writes key values in one INI file through the Win32 private profile functions, with
 * the file path fixed when the object is made.
 */
namespace WinForm
{
    using System.Runtime.InteropServices;
    using System.Text;

    public class Ini
    {
        private string sPath;

        [DllImport("kernel32", EntryPoint="WritePrivateProfileString")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32", EntryPoint="GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        public Ini(string path)
        {
            this.sPath = path;
        }

        public string ReadValue(string section, string key)
        {
            StringBuilder retVal = new StringBuilder(255);
            // A value longer than the 255-character buffer comes back cut short, and a missing
            // section or key yields the empty default.
            GetPrivateProfileString(section, key, "", retVal, 255, this.sPath);
            return retVal.ToString();
        }

        public void WriteValue(string section, string key, string value)
        {
            WritePrivateProfileString(section, key, value, this.sPath);
        }
    }
}
