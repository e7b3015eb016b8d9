namespace WinForm
{
    /// <summary>
    /// 会员登录：显示 Url.LoginGame 页面
    /// </summary>
    public class Login : PageForm
    {
        public Login()
            : base(FrameWork.Url.LoginGame, "会员登录", 420, 320)
        {
        }
    }
}
