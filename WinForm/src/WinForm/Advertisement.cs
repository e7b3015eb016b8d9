namespace WinForm
{
    /// <summary>
    /// 广告：显示 Url.RightADGame 页面
    /// </summary>
    public class Advertisement : PageForm
    {
        public Advertisement()
            : base(FrameWork.Url.RightADGame, "广告", 300, 200)
        {
        }
    }
}
