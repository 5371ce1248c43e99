namespace Login.Forms
{
    using CCWin.SkinClass;
    using CCWin.SkinControl;
    using Forms2;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    internal class LoginForm : SkinFormBase
    {
        private SkinCheckBox chkRememberLoginType;
        private IContainer components;
        private SkinPictureBox picPasswordLogin;
        private SkinPictureBox picIsLogin;
        private SkinLabel lblPasswordLogin;
        private SkinLabel lblIsLogin;
        private SkinLabel lblQtLogin;
        private SkinPictureBox picQtLogin;

        public LoginForm()
        {
            InitializeComponent();
        }

        private void picPasswordLogin_Click(object sender, EventArgs e)
        {
            VeldeLia.SystemSettings.Singleton.LoginType = VeldeLia.LoginType.LoginByPwd;
            // Setting DialogResult closes the dialog when it is shown modally. LoginType is
            // written first, so the caller already sees the chosen type when ShowDialog returns
            // OK.
            base.DialogResult = DialogResult.OK;
        }

        private void chkRememberLoginType_CheckedChanged(object sender, EventArgs e)
        {
            // This is saved on every toggle rather than on confirm, so it stays changed even if
            // the dialog closes without a choice.
            VeldeLia.SystemSettings.Singleton.IsRemberLoginType = this.chkRememberLoginType.Checked;
        }

        private void picIsLogin_Click(object sender, EventArgs e)
        {
            VeldeLia.SystemSettings.Singleton.LoginType = VeldeLia.LoginType.LoginIS;
            base.DialogResult = DialogResult.OK;
        }

        private void picQtLogin_Click(object sender, EventArgs e)
        {
            VeldeLia.SystemSettings.Singleton.LoginType = VeldeLia.LoginType.LoginQT;
            base.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(LoginForm));
            this.picPasswordLogin = new SkinPictureBox();
            this.picIsLogin = new SkinPictureBox();
            this.lblPasswordLogin = new SkinLabel();
            this.lblIsLogin = new SkinLabel();
            this.chkRememberLoginType = new SkinCheckBox();
            this.picQtLogin = new SkinPictureBox();
            this.lblQtLogin = new SkinLabel();
            ((ISupportInitialize) this.picPasswordLogin).BeginInit();
            ((ISupportInitialize) this.picIsLogin).BeginInit();
            ((ISupportInitialize) this.picQtLogin).BeginInit();
            base.SuspendLayout();
            this.picPasswordLogin.BackColor = Color.Transparent;
            this.picPasswordLogin.Cursor = Cursors.Hand;
            this.picPasswordLogin.Image = (Image) VeldeLia.Properties.Resources.LoadBitmap11();
            this.picPasswordLogin.Location = new Point(0x2f, 0x42);
            this.picPasswordLogin.Name = "pictureBox3";
            this.picPasswordLogin.Size = new Size(0x61, 0x58);
            this.picPasswordLogin.SizeMode = PictureBoxSizeMode.Zoom;
            this.picPasswordLogin.TabIndex = 0;
            this.picPasswordLogin.TabStop = false;
            this.picPasswordLogin.Click += new EventHandler(this.picPasswordLogin_Click);
            this.picIsLogin.BackColor = Color.Transparent;
            this.picIsLogin.Cursor = Cursors.Hand;
            this.picIsLogin.Image = (Image) manager.GetObject("Ow6wAFuvJRdcrZ4iQ8i");
            this.picIsLogin.Location = new Point(0x14d, 0x42);
            this.picIsLogin.Name = "LongMark";
            this.picIsLogin.Size = new Size(0x61, 0x58);
            this.picIsLogin.SizeMode = PictureBoxSizeMode.Zoom;
            this.picIsLogin.TabIndex = 0;
            this.picIsLogin.TabStop = false;
            this.picIsLogin.Click += new EventHandler(this.picIsLogin_Click);
            this.lblPasswordLogin.ArtTextStyle = ArtTextStyle.None;
            this.lblPasswordLogin.AutoSize = true;
            this.lblPasswordLogin.BackColor = Color.Transparent;
            this.lblPasswordLogin.BorderColor = Color.White;
            this.lblPasswordLogin.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0x86);
            this.lblPasswordLogin.Location = new Point(0x2f, 0xa1);
            this.lblPasswordLogin.Name = "skinLabel1";
            this.lblPasswordLogin.Size = new Size(80, 0x11);
            this.lblPasswordLogin.TabIndex = 1;
            this.lblPasswordLogin.Text = "经典版{0}开户";
            this.lblIsLogin.ArtTextStyle = ArtTextStyle.None;
            this.lblIsLogin.AutoSize = true;
            this.lblIsLogin.BackColor = Color.Transparent;
            this.lblIsLogin.BorderColor = Color.White;
            this.lblIsLogin.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0x86);
            this.lblIsLogin.Location = new Point(0x15d, 0x9f);
            this.lblIsLogin.Name = "skinLabel2";
            this.lblIsLogin.Size = new Size(0x43, 0x11);
            this.lblIsLogin.TabIndex = 1;
            this.lblIsLogin.Text = "简易版开户";
            this.chkRememberLoginType.AutoSize = true;
            this.chkRememberLoginType.BackColor = Color.Transparent;
            this.chkRememberLoginType.ControlState = ControlState.Normal;
            this.chkRememberLoginType.DownBack = null;
            this.chkRememberLoginType.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0x86);
            this.chkRememberLoginType.Location = new Point(0xc1, 0xcc);
            this.chkRememberLoginType.MouseBack = null;
            this.chkRememberLoginType.Name = "chkAutoLogin";
            this.chkRememberLoginType.NormlBack = null;
            this.chkRememberLoginType.SelectedDownBack = null;
            this.chkRememberLoginType.SelectedMouseBack = null;
            this.chkRememberLoginType.SelectedNormlBack = null;
            this.chkRememberLoginType.Size = new Size(0x63, 0x15);
            this.chkRememberLoginType.TabIndex = 2;
            this.chkRememberLoginType.Text = "记住{0}号,下次自动选择";
            this.chkRememberLoginType.UseVisualStyleBackColor = true;
            this.chkRememberLoginType.CheckedChanged += new EventHandler(this.chkRememberLoginType_CheckedChanged);
            this.picQtLogin.BackColor = Color.Transparent;
            this.picQtLogin.Cursor = Cursors.Hand;
            this.picQtLogin.Image = (Image) manager.GetObject("sgS6BqO0Yc");
            this.picQtLogin.Location = new Point(0xc2, 0x42);
            this.picQtLogin.Name = "LineMark";
            this.picQtLogin.Size = new Size(0x61, 0x58);
            this.picQtLogin.SizeMode = PictureBoxSizeMode.Zoom;
            this.picQtLogin.TabIndex = 0;
            this.picQtLogin.TabStop = false;
            this.picQtLogin.Click += new EventHandler(this.picQtLogin_Click);
            this.lblQtLogin.ArtTextStyle = ArtTextStyle.None;
            this.lblQtLogin.AutoSize = true;
            this.lblQtLogin.BackColor = Color.Transparent;
            this.lblQtLogin.BorderColor = Color.White;
            this.lblQtLogin.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0x86);
            this.lblQtLogin.Location = new Point(210, 0x9f);
            this.lblQtLogin.Name = "skinLabel3";
            this.lblQtLogin.Size = new Size(0x49, 0x11);
            this.lblQtLogin.TabIndex = 1;
            this.lblQtLogin.Text = "云证通开户";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1db, 0xf6);
            base.Controls.Add(this.chkRememberLoginType);
            base.Controls.Add(this.lblQtLogin);
            base.Controls.Add(this.lblIsLogin);
            base.Controls.Add(this.lblPasswordLogin);
            base.Controls.Add(this.picQtLogin);
            base.Controls.Add(this.picIsLogin);
            base.Controls.Add(this.picPasswordLogin);
            base.Name = "frmSelectLogin";
            this.Text = "帐号登录";
            ((ISupportInitialize) this.picPasswordLogin).EndInit();
            ((ISupportInitialize) this.picIsLogin).EndInit();
            ((ISupportInitialize) this.picQtLogin).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
