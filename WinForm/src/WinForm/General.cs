namespace WinForm
{
    using Microsoft.Win32;

    /// <summary>
    /// 通用方法
    /// </summary>
    public class General
    {
        /// <summary>
        /// Whether the Run key that Install.SetRegistryIsStart writes holds a value of this name.
        /// </summary>
        public static bool IsRegeditExist(string name)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run"))
            {
                return key != null && key.GetValue(name) != null;
            }
        }
    }
}
