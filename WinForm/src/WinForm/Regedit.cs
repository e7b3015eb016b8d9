namespace WinForm
{
    /// <summary>
    /// 会员注册：显示 Url.RegeditGame 页面
    /// </summary>
    public class Regedit : PageForm
    {
        public Regedit()
            : base(FrameWork.Url.RegeditGame, "会员注册", 420, 420)
        {
        }
    }
}
