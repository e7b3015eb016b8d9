namespace WinForm
{
    partial class WebGames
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebGames));
            this.ToolText = new System.Windows.Forms.ToolTip(this.components);
            this.Lb_MoneyName = new System.Windows.Forms.Label();
            this.Pic_Min = new System.Windows.Forms.PictureBox();
            this.Pic_Close = new System.Windows.Forms.PictureBox();
            this.Btn_Clear = new System.Windows.Forms.PictureBox();
            this.Btn_Money = new System.Windows.Forms.PictureBox();
            this.Btn_KF = new System.Windows.Forms.PictureBox();
            this.Btn_Home = new System.Windows.Forms.PictureBox();
            this.Img_CW = new System.Windows.Forms.PictureBox();
            this.Pic_Max = new System.Windows.Forms.PictureBox();
            this.Lb_GameName = new System.Windows.Forms.Label();
            this.Pan_Button = new System.Windows.Forms.Panel();
            this.Pan_Pic_Left = new System.Windows.Forms.PictureBox();
            this.Pan_Pic_Right = new System.Windows.Forms.PictureBox();
            this.Pic_logo = new System.Windows.Forms.PictureBox();
            this.Pic_Ico = new System.Windows.Forms.PictureBox();
            this.Pic_Win_Close = new System.Windows.Forms.PictureBox();
            this.Pic_Button_2 = new System.Windows.Forms.PictureBox();
            this.Pic_Button_1 = new System.Windows.Forms.PictureBox();
            this.WBGame_Money = new System.Windows.Forms.WebBrowser();
            this.Wb_Game = new System.Windows.Forms.WebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Clear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Money)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_KF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Home)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Img_CW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Max)).BeginInit();
            this.Pan_Button.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pan_Pic_Left)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pan_Pic_Right)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_logo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Ico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Win_Close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Button_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Button_1)).BeginInit();
            this.SuspendLayout();
            // 
            // Lb_MoneyName
            // 
            this.Lb_MoneyName.AutoSize = true;
            this.Lb_MoneyName.BackColor = System.Drawing.Color.Transparent;
            this.Lb_MoneyName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_MoneyName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(96)))), ((int)(((byte)(163)))));
            this.Lb_MoneyName.Location = new System.Drawing.Point(223, 11);
            this.Lb_MoneyName.Name = "Lb_MoneyName";
            this.Lb_MoneyName.Size = new System.Drawing.Size(103, 12);
            this.Lb_MoneyName.TabIndex = 17;
            this.Lb_MoneyName.Text = "充值中心-支付…";
            this.ToolText.SetToolTip(this.Lb_MoneyName, "充值中心-支付首页");
            this.Lb_MoneyName.Visible = false;
            // 
            // Pic_Min
            // 
            this.Pic_Min.BackColor = System.Drawing.Color.Transparent;
            this.Pic_Min.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Pic_Min.Location = new System.Drawing.Point(568, 0);
            this.Pic_Min.Name = "Pic_Min";
            this.Pic_Min.Size = new System.Drawing.Size(25, 19);
            this.Pic_Min.TabIndex = 11;
            this.Pic_Min.TabStop = false;
            this.ToolText.SetToolTip(this.Pic_Min, "最小化");
            this.Pic_Min.MouseLeave += new System.EventHandler(this.Pic_Min_MouseLeave);
            this.Pic_Min.Click += new System.EventHandler(this.Pic_Min_Click);
            this.Pic_Min.MouseEnter += new System.EventHandler(this.Pic_Min_MouseEnter);
            // 
            // Pic_Close
            // 
            this.Pic_Close.BackColor = System.Drawing.Color.Transparent;
            this.Pic_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Pic_Close.Location = new System.Drawing.Point(618, 0);
            this.Pic_Close.Name = "Pic_Close";
            this.Pic_Close.Size = new System.Drawing.Size(24, 19);
            this.Pic_Close.TabIndex = 10;
            this.Pic_Close.TabStop = false;
            this.ToolText.SetToolTip(this.Pic_Close, "关闭");
            this.Pic_Close.MouseLeave += new System.EventHandler(this.Pic_Close_MouseLeave);
            this.Pic_Close.Click += new System.EventHandler(this.Pic_Close_Click);
            this.Pic_Close.MouseEnter += new System.EventHandler(this.Pic_Close_MouseEnter);
            // 
            // Btn_Clear
            // 
            this.Btn_Clear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Clear.Location = new System.Drawing.Point(71, 12);
            this.Btn_Clear.Name = "Btn_Clear";
            this.Btn_Clear.Size = new System.Drawing.Size(43, 29);
            this.Btn_Clear.TabIndex = 20;
            this.Btn_Clear.TabStop = false;
            this.ToolText.SetToolTip(this.Btn_Clear, "充值（Alt+6）");
            this.Btn_Clear.MouseLeave += new System.EventHandler(this.Btn_Clear_MouseLeave);
            this.Btn_Clear.Click += new System.EventHandler(this.Btn_Clear_Click);
            this.Btn_Clear.MouseEnter += new System.EventHandler(this.Btn_Clear_MouseEnter);
            // 
            // Btn_Money
            // 
            this.Btn_Money.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Money.Location = new System.Drawing.Point(218, 12);
            this.Btn_Money.Name = "Btn_Money";
            this.Btn_Money.Size = new System.Drawing.Size(43, 29);
            this.Btn_Money.TabIndex = 19;
            this.Btn_Money.TabStop = false;
            this.ToolText.SetToolTip(this.Btn_Money, "充值（Alt+6）");
            this.Btn_Money.MouseLeave += new System.EventHandler(this.Btn_Money_MouseLeave);
            this.Btn_Money.Click += new System.EventHandler(this.Btn_Money_Click);
            this.Btn_Money.MouseEnter += new System.EventHandler(this.Btn_Money_MouseEnter);
            // 
            // Btn_KF
            // 
            this.Btn_KF.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_KF.Location = new System.Drawing.Point(169, 12);
            this.Btn_KF.Name = "Btn_KF";
            this.Btn_KF.Size = new System.Drawing.Size(43, 29);
            this.Btn_KF.TabIndex = 18;
            this.Btn_KF.TabStop = false;
            this.ToolText.SetToolTip(this.Btn_KF, "客服（Alt+5）");
            this.Btn_KF.MouseLeave += new System.EventHandler(this.Btn_KF_MouseLeave);
            this.Btn_KF.Click += new System.EventHandler(this.Btn_KF_Click);
            this.Btn_KF.MouseEnter += new System.EventHandler(this.Btn_KF_MouseEnter);
            // 
            // Btn_Home
            // 
            this.Btn_Home.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Home.Location = new System.Drawing.Point(120, 12);
            this.Btn_Home.Name = "Btn_Home";
            this.Btn_Home.Size = new System.Drawing.Size(43, 29);
            this.Btn_Home.TabIndex = 17;
            this.Btn_Home.TabStop = false;
            this.ToolText.SetToolTip(this.Btn_Home, "官方网站（Alt+4）");
            this.Btn_Home.MouseLeave += new System.EventHandler(this.Btn_Home_MouseLeave);
            this.Btn_Home.Click += new System.EventHandler(this.Btn_Home_Click);
            this.Btn_Home.MouseEnter += new System.EventHandler(this.Btn_Home_MouseEnter);
            // 
            // Img_CW
            // 
            this.Img_CW.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Img_CW.Location = new System.Drawing.Point(22, 12);
            this.Img_CW.Name = "Img_CW";
            this.Img_CW.Size = new System.Drawing.Size(43, 29);
            this.Img_CW.TabIndex = 15;
            this.Img_CW.TabStop = false;
            this.ToolText.SetToolTip(this.Img_CW, "重玩（Alt+1）");
            this.Img_CW.MouseLeave += new System.EventHandler(this.Img_CW_MouseLeave);
            this.Img_CW.Click += new System.EventHandler(this.Img_CW_Click);
            this.Img_CW.MouseEnter += new System.EventHandler(this.Img_CW_MouseEnter);
            // 
            // Pic_Max
            // 
            this.Pic_Max.BackColor = System.Drawing.Color.Transparent;
            this.Pic_Max.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Pic_Max.Location = new System.Drawing.Point(593, 0);
            this.Pic_Max.Name = "Pic_Max";
            this.Pic_Max.Size = new System.Drawing.Size(25, 19);
            this.Pic_Max.TabIndex = 12;
            this.Pic_Max.TabStop = false;
            this.ToolText.SetToolTip(this.Pic_Max, "最大化");
            this.Pic_Max.MouseLeave += new System.EventHandler(this.Pic_Max_MouseLeave);
            this.Pic_Max.Click += new System.EventHandler(this.Pic_Max_Click);
            this.Pic_Max.MouseEnter += new System.EventHandler(this.Pic_Max_MouseEnter);
            // 
            // Lb_GameName
            // 
            this.Lb_GameName.AutoSize = true;
            this.Lb_GameName.BackColor = System.Drawing.Color.Transparent;
            this.Lb_GameName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_GameName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(96)))), ((int)(((byte)(163)))));
            this.Lb_GameName.Location = new System.Drawing.Point(71, 11);
            this.Lb_GameName.Name = "Lb_GameName";
            this.Lb_GameName.Size = new System.Drawing.Size(61, 12);
            this.Lb_GameName.TabIndex = 15;
            this.Lb_GameName.Text = "GameName";
            // 
            // Pan_Button
            // 
            this.Pan_Button.Controls.Add(this.Btn_Clear);
            this.Pan_Button.Controls.Add(this.Btn_Money);
            this.Pan_Button.Controls.Add(this.Btn_KF);
            this.Pan_Button.Controls.Add(this.Btn_Home);
            this.Pan_Button.Controls.Add(this.Img_CW);
            this.Pan_Button.Controls.Add(this.Pan_Pic_Left);
            this.Pan_Button.Controls.Add(this.Pan_Pic_Right);
            this.Pan_Button.Location = new System.Drawing.Point(0, 515);
            this.Pan_Button.Name = "Pan_Button";
            this.Pan_Button.Size = new System.Drawing.Size(648, 52);
            this.Pan_Button.TabIndex = 8;
            // 
            // Pan_Pic_Left
            // 
            this.Pan_Pic_Left.Location = new System.Drawing.Point(0, 0);
            this.Pan_Pic_Left.Name = "Pan_Pic_Left";
            this.Pan_Pic_Left.Size = new System.Drawing.Size(8, 52);
            this.Pan_Pic_Left.TabIndex = 6;
            this.Pan_Pic_Left.TabStop = false;
            // 
            // Pan_Pic_Right
            // 
            this.Pan_Pic_Right.Location = new System.Drawing.Point(640, 0);
            this.Pan_Pic_Right.Name = "Pan_Pic_Right";
            this.Pan_Pic_Right.Size = new System.Drawing.Size(8, 52);
            this.Pan_Pic_Right.TabIndex = 5;
            this.Pan_Pic_Right.TabStop = false;
            // 
            // Pic_logo
            // 
            this.Pic_logo.Location = new System.Drawing.Point(54, 8);
            this.Pic_logo.Name = "Pic_logo";
            this.Pic_logo.Size = new System.Drawing.Size(16, 16);
            this.Pic_logo.TabIndex = 21;
            this.Pic_logo.TabStop = false;
            // 
            // Pic_Ico
            // 
            this.Pic_Ico.BackColor = System.Drawing.Color.Transparent;
            this.Pic_Ico.Location = new System.Drawing.Point(9, 1);
            this.Pic_Ico.Name = "Pic_Ico";
            this.Pic_Ico.Size = new System.Drawing.Size(29, 29);
            this.Pic_Ico.TabIndex = 19;
            this.Pic_Ico.TabStop = false;
            // 
            // Pic_Win_Close
            // 
            this.Pic_Win_Close.BackColor = System.Drawing.Color.Transparent;
            this.Pic_Win_Close.Location = new System.Drawing.Point(324, 11);
            this.Pic_Win_Close.Name = "Pic_Win_Close";
            this.Pic_Win_Close.Size = new System.Drawing.Size(12, 12);
            this.Pic_Win_Close.TabIndex = 18;
            this.Pic_Win_Close.TabStop = false;
            this.Pic_Win_Close.Visible = false;
            this.Pic_Win_Close.MouseLeave += new System.EventHandler(this.Pic_Win_Close_MouseLeave);
            this.Pic_Win_Close.Click += new System.EventHandler(this.Pic_Win_Close_Click);
            this.Pic_Win_Close.MouseEnter += new System.EventHandler(this.Pic_Win_Close_MouseEnter);
            // 
            // Pic_Button_2
            // 
            this.Pic_Button_2.Location = new System.Drawing.Point(195, 4);
            this.Pic_Button_2.Name = "Pic_Button_2";
            this.Pic_Button_2.Size = new System.Drawing.Size(148, 26);
            this.Pic_Button_2.TabIndex = 16;
            this.Pic_Button_2.TabStop = false;
            this.Pic_Button_2.Visible = false;
            this.Pic_Button_2.MouseLeave += new System.EventHandler(this.Pic_Button_2_MouseLeave);
            this.Pic_Button_2.Click += new System.EventHandler(this.Pic_Button_2_Click);
            this.Pic_Button_2.Paint += new System.Windows.Forms.PaintEventHandler(this.Pic_Button_2_Paint);
            this.Pic_Button_2.MouseEnter += new System.EventHandler(this.Pic_Button_2_MouseEnter);
            // 
            // Pic_Button_1
            // 
            this.Pic_Button_1.Location = new System.Drawing.Point(43, 4);
            this.Pic_Button_1.Name = "Pic_Button_1";
            this.Pic_Button_1.Size = new System.Drawing.Size(148, 26);
            this.Pic_Button_1.TabIndex = 14;
            this.Pic_Button_1.TabStop = false;
            this.Pic_Button_1.MouseLeave += new System.EventHandler(this.Pic_Button_1_MouseLeave);
            this.Pic_Button_1.Click += new System.EventHandler(this.Pic_Button_1_Click);
            this.Pic_Button_1.Paint += new System.Windows.Forms.PaintEventHandler(this.Pic_Button_1_Paint);
            this.Pic_Button_1.MouseEnter += new System.EventHandler(this.Pic_Button_1_MouseEnter);
            // 
            // WBGame_Money
            // 
            this.WBGame_Money.Location = new System.Drawing.Point(379, 219);
            this.WBGame_Money.MinimumSize = new System.Drawing.Size(20, 20);
            this.WBGame_Money.Name = "WBGame_Money";
            this.WBGame_Money.Size = new System.Drawing.Size(250, 250);
            this.WBGame_Money.TabIndex = 20;
            this.WBGame_Money.Visible = false;
            // 
            // Wb_Game
            // 
            this.Wb_Game.Location = new System.Drawing.Point(4, 32);
            this.Wb_Game.MinimumSize = new System.Drawing.Size(20, 20);
            this.Wb_Game.Name = "Wb_Game";
            this.Wb_Game.Size = new System.Drawing.Size(250, 250);
            this.Wb_Game.TabIndex = 13;
            // 
            // WebGames
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 688);
            this.Controls.Add(this.Pic_logo);
            this.Controls.Add(this.WBGame_Money);
            this.Controls.Add(this.Pic_Ico);
            this.Controls.Add(this.Pic_Win_Close);
            this.Controls.Add(this.Lb_MoneyName);
            this.Controls.Add(this.Pic_Button_2);
            this.Controls.Add(this.Lb_GameName);
            this.Controls.Add(this.Pic_Button_1);
            this.Controls.Add(this.Wb_Game);
            this.Controls.Add(this.Pic_Min);
            this.Controls.Add(this.Pic_Close);
            this.Controls.Add(this.Pan_Button);
            this.Controls.Add(this.Pic_Max);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WebGames";
            this.Text = "WebGames";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(0)))));
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.WebGames_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Clear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Money)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_KF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Home)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Img_CW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Max)).EndInit();
            this.Pan_Button.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Pan_Pic_Left)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pan_Pic_Right)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_logo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Ico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Win_Close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Button_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Button_1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox Pic_Min;
        private System.Windows.Forms.ToolTip ToolText;
        private System.Windows.Forms.PictureBox Pan_Pic_Right;
        private System.Windows.Forms.PictureBox Pan_Pic_Left;
        private System.Windows.Forms.PictureBox Pic_Close;
        private System.Windows.Forms.PictureBox Pic_Max;
        private System.Windows.Forms.Panel Pan_Button;
        private System.Windows.Forms.WebBrowser Wb_Game;
        private System.Windows.Forms.PictureBox Pic_Button_1;
        private System.Windows.Forms.Label Lb_GameName;
        private System.Windows.Forms.Label Lb_MoneyName;
        private System.Windows.Forms.PictureBox Pic_Button_2;
        private System.Windows.Forms.PictureBox Pic_Win_Close;
        private System.Windows.Forms.PictureBox Pic_Ico;
        private System.Windows.Forms.WebBrowser WBGame_Money;
        private System.Windows.Forms.PictureBox Pic_logo;
        private System.Windows.Forms.PictureBox Img_CW;
        private System.Windows.Forms.PictureBox Btn_Home;
        private System.Windows.Forms.PictureBox Btn_KF;
        private System.Windows.Forms.PictureBox Btn_Money;
        private System.Windows.Forms.PictureBox Btn_Clear;
    }
}
