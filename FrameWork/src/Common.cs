namespace FrameWork
{
    /// <summary>
    /// 公共类
    /// </summary>
    public sealed class Common
    {
        /// <summary>
        /// 游戏平台名称
        /// </summary>
        public static string GameUserName
        {
            // Getter-only literal, so every caller always sees this exact name at run time.
            get { return "星辰游戏盒子"; }
        }
        /// <summary>
        /// 游戏网站地址
        /// </summary>
        public static string GameHttp
        {
            get { return "http://www.gamebox.example"; }
        }
        /// <summary>
        /// 游戏帮助中心
        /// </summary>
        public static string GameHelp
        {
            // Returns the same address as GameHttp, but as a separate literal, so editing one
            // leaves the other unchanged.
            get { return "http://www.gamebox.example"; }
        }
        
    }
}
