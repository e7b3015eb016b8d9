namespace WinForm
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 关于我们
    /// </summary>
    public class About : Form
    {
        /// <summary>
        /// Modal about box showing the game name and site. The button closes it through
        /// DialogResult.OK and also answers the Enter key.
        /// </summary>
        public About()
        {
            Label Lb_Name = new Label();
            Lb_Name.Text = FrameWork.Common.GameUserName + "\r\n\r\n" + FrameWork.Common.GameHttp;
            Lb_Name.TextAlign = ContentAlignment.MiddleCenter;
            Lb_Name.Dock = DockStyle.Fill;
            Button Btn_OK = new Button();
            Btn_OK.Text = "确定";
            Btn_OK.Dock = DockStyle.Bottom;
            Btn_OK.DialogResult = DialogResult.OK;
            Controls.Add(Lb_Name);
            Controls.Add(Btn_OK);
            AcceptButton = Btn_OK;
            ClientSize = new Size(300, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Text = "关于我们";
            // The path is relative to the current directory, so a missing icon file throws here.
            Icon = new Icon("Skin/DefaultSkin/Ico/Logo.ico");
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
