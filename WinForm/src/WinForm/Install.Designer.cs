namespace WinForm
{
    partial class Install
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.menuItem_Start = new System.Windows.Forms.CheckBox();
            this.imageButton2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.imageButton1 = new LT.WinForm.ImageButton.ImageButton();
            this.Btn_True = new LT.WinForm.ImageButton.ImageButton();
            this.Txt_Key = new Starts.Controls.HotKeyTextBoxEx();
            this.chk_sy = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.CH_UpLoad = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuItem_Start
            // 
            this.menuItem_Start.AutoSize = true;
            this.menuItem_Start.BackColor = System.Drawing.Color.Transparent;
            this.menuItem_Start.Location = new System.Drawing.Point(50, 71);
            this.menuItem_Start.Name = "menuItem_Start";
            this.menuItem_Start.Size = new System.Drawing.Size(96, 16);
            this.menuItem_Start.TabIndex = 5;
            this.menuItem_Start.Text = "开机自动运行";
            this.menuItem_Start.UseVisualStyleBackColor = false;
            // 
            // imageButton2
            // 
            this.imageButton2.BackColor = System.Drawing.Color.Transparent;
            this.imageButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imageButton2.Location = new System.Drawing.Point(383, 1);
            this.imageButton2.Name = "imageButton2";
            this.imageButton2.Size = new System.Drawing.Size(35, 20);
            this.imageButton2.TabIndex = 16;
            this.imageButton2.TabStop = false;
            this.imageButton2.MouseLeave += new System.EventHandler(this.imageButton2_MouseLeave);
            this.imageButton2.Click += new System.EventHandler(this.imageButton2_Click);
            this.imageButton2.MouseEnter += new System.EventHandler(this.imageButton2_MouseEnter);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Location = new System.Drawing.Point(46, 137);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(283, 5);
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // imageButton1
            // 
            this.imageButton1.ButtonImage = global::WinForm.Properties.Resources.Btn_A_1;
            this.imageButton1.ButtonText = "取 消";
            this.imageButton1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.imageButton1.ForeColor = System.Drawing.Color.Black;
            this.imageButton1.Location = new System.Drawing.Point(243, 283);
            this.imageButton1.MouseClickImage = global::WinForm.Properties.Resources.Btn_A_3;
            this.imageButton1.MouseOverImage = global::WinForm.Properties.Resources.Btn_A_2;
            this.imageButton1.Name = "imageButton1";
            this.imageButton1.Size = new System.Drawing.Size(75, 22);
            this.imageButton1.TabIndex = 1;
            this.imageButton1.Click += new LT.WinForm.ImageButton.ImageButton.ClickEventHandler(this.imageButton2_Click);
            // 
            // Btn_True
            // 
            this.Btn_True.ButtonImage = global::WinForm.Properties.Resources.Btn_A_1;
            this.Btn_True.ButtonText = "确 定";
            this.Btn_True.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.Btn_True.ForeColor = System.Drawing.Color.Black;
            this.Btn_True.Location = new System.Drawing.Point(106, 283);
            this.Btn_True.MouseClickImage = global::WinForm.Properties.Resources.Btn_A_3;
            this.Btn_True.MouseOverImage = global::WinForm.Properties.Resources.Btn_A_2;
            this.Btn_True.Name = "Btn_True";
            this.Btn_True.Size = new System.Drawing.Size(75, 22);
            this.Btn_True.TabIndex = 0;
            this.Btn_True.Click += new LT.WinForm.ImageButton.ImageButton.ClickEventHandler(this.Btn_True_Click);
            // 
            // Txt_Key
            // 
            this.Txt_Key.BackColor = System.Drawing.SystemColors.Window;
            this.Txt_Key.Key = System.Windows.Forms.Keys.None;
            this.Txt_Key.Location = new System.Drawing.Point(100, 162);
            this.Txt_Key.Modifiers = Starts.Controls.KeyModifier.None;
            this.Txt_Key.Name = "Txt_Key";
            this.Txt_Key.NoneHotKey = "无";
            this.Txt_Key.ReadOnly = true;
            this.Txt_Key.Size = new System.Drawing.Size(217, 21);
            this.Txt_Key.TabIndex = 17;
            this.Txt_Key.Text = "Ctrl + F1";
            // 
            // chk_sy
            // 
            this.chk_sy.AutoSize = true;
            this.chk_sy.BackColor = System.Drawing.Color.Transparent;
            this.chk_sy.Location = new System.Drawing.Point(233, 71);
            this.chk_sy.Name = "chk_sy";
            this.chk_sy.Size = new System.Drawing.Size(84, 16);
            this.chk_sy.TabIndex = 19;
            this.chk_sy.Text = "开/关 声音";
            this.chk_sy.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(48, 166);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 21;
            this.label1.Text = "老板键";
            // 
            // CH_UpLoad
            // 
            this.CH_UpLoad.AutoSize = true;
            this.CH_UpLoad.BackColor = System.Drawing.Color.Transparent;
            this.CH_UpLoad.Location = new System.Drawing.Point(50, 103);
            this.CH_UpLoad.Name = "CH_UpLoad";
            this.CH_UpLoad.Size = new System.Drawing.Size(108, 16);
            this.CH_UpLoad.TabIndex = 22;
            this.CH_UpLoad.Text = "是/否 检测更新";
            this.CH_UpLoad.UseVisualStyleBackColor = false;
            // 
            // Install
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 322);
            this.Controls.Add(this.CH_UpLoad);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chk_sy);
            this.Controls.Add(this.Txt_Key);
            this.Controls.Add(this.imageButton2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.menuItem_Start);
            this.Controls.Add(this.imageButton1);
            this.Controls.Add(this.Btn_True);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "Install";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Install";
            this.TransparencyKey = System.Drawing.Color.FromArgb(0, 65, 0);
            ((System.ComponentModel.ISupportInitialize)(this.imageButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private LT.WinForm.ImageButton.ImageButton Btn_True;
        private LT.WinForm.ImageButton.ImageButton imageButton1;
        private System.Windows.Forms.CheckBox menuItem_Start;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox imageButton2;
        private Starts.Controls.HotKeyTextBoxEx Txt_Key;
        private System.Windows.Forms.CheckBox chk_sy;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox CH_UpLoad;
    }
}
