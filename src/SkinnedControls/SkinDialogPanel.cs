using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using ESBasic;


namespace SkinnedControls
{
    internal class SkinDialogPanel : System.Windows.Forms.UserControl
    {
        public event ESBasic.CbGeneric<bool> StateChanged;
        private System.ComponentModel.IContainer components;
        public SkinDialogPanel()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Wired to btn_cancel, so subscribers receive false; the null check skips raising when
        /// nobody has subscribed.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (this.StateChanged != null)
            {
                this.StateChanged(false);
            }
        }

        /// <summary>
        /// Wired to nextButton, the confirm button, so subscribers receive true.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (this.StateChanged != null)
            {
                this.StateChanged(true);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        CCWin.SkinControl.SkinPanel plFrame;
        CCWin.SkinControl.SkinLabel linkLabel1;
        CCWin.SkinControl.SkinButton nextButton;
        CCWin.SkinControl.SkinButton btn_cancel;
        CCWin.SkinControl.SkinPanel plPicHolder;
        /// <summary>
        /// Controls added first sit on top, so the 142-pixel plPicHolder artwork draws over the
        /// 148-pixel plFrame.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SkinDialogPanel));
            this.linkLabel1 = new CCWin.SkinControl.SkinLabel();
            this.plPicHolder = new CCWin.SkinControl.SkinPanel();
            this.plFrame = new CCWin.SkinControl.SkinPanel();
            this.btn_cancel = new CCWin.SkinControl.SkinButton();
            this.nextButton = new CCWin.SkinControl.SkinButton();
            (this as Control).SuspendLayout();
            this.linkLabel1.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            ((Control)this.linkLabel1).AutoSize = true;
            ((Control)this.linkLabel1).BackColor = System.Drawing.Color.Transparent;
            this.linkLabel1.BorderColor = System.Drawing.Color.White;//边框颜色
            ((Control)this.linkLabel1).Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            ((Control)this.linkLabel1).Location = new System.Drawing.Point(28, 166);
            ((Control)this.linkLabel1).Name = "linkLabel1";
            ((Control)this.linkLabel1).Size = new System.Drawing.Size(137, 17);
            this.linkLabel1.TabIndex = 0;
            ((Control)this.linkLabel1).Text = "欢迎使用唯心沃德网络电视系统";
            this.plPicHolder.BackColor = System.Drawing.Color.Transparent;
            this.plPicHolder.BackgroundImage = VeldeLia.Properties.Resources.GetBitmap160996();
            this.plPicHolder.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.plPicHolder.DownBack = null;
            ((Control)this.plPicHolder).Location = new System.Drawing.Point(25, 16);
            this.plPicHolder.MouseBack = null;
            ((Control)this.plPicHolder).Name = "plPicHolder";
            this.plPicHolder.NormlBack = null;
            ((Control)this.plPicHolder).Size = new System.Drawing.Size(142, 142);
            ((Control)this.plPicHolder).TabIndex = 129;
            this.plFrame.BackColor = Color.FromArgb(40, 255, 255, 255);
            this.plFrame.BackgroundImage = VeldeLia.Properties.Resources.Bitmap46;
            this.plFrame.BackgroundImageLayout = ImageLayout.Stretch;
            this.plFrame.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.plFrame.DownBack = null;
            ((Control)this.plFrame).Location = new System.Drawing.Point(22, 14);
            this.plFrame.MouseBack = null;
            ((Control)this.plFrame).Name = "plFrame";
            this.plFrame.NormlBack = null;
            ((Control)this.plFrame).Size = new System.Drawing.Size(148, 148);
            ((Control)this.plFrame).TabIndex = 129;
            ((Control)this.btn_cancel).Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_cancel.BackColor = System.Drawing.Color.Transparent;
            this.btn_cancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.DownBack = ((System.Drawing.Image)(resources.GetObject("btn_cancel.DownBack")));
            this.btn_cancel.DrawType = CCWin.SkinControl.DrawStyle.Img;
            ((Control)this.btn_cancel).Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_cancel.Image = VeldeLia.Properties.Resources.Bitmap45;
            ((Control)this.btn_cancel).Location = new System.Drawing.Point(62, 219);
            this.btn_cancel.MouseBack = ((System.Drawing.Image)(resources.GetObject("btn_cancel.MouseBack")));
            ((Control)this.btn_cancel).Name = "btn_cancel";
            this.btn_cancel.NormlBack = ((System.Drawing.Image)(resources.GetObject("btn_cancel.NormlBack")));
            ((Control)this.btn_cancel).Size = new System.Drawing.Size(69, 24);
            this.btn_cancel.TabIndex = 128;
            ((Control)this.btn_cancel).Text = "取消";
            this.btn_cancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            ((ButtonBase)this.btn_cancel).UseVisualStyleBackColor = false;
            this.btn_cancel.Click += new System.EventHandler(this.button1_Click);
            ((Control)this.nextButton).Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.nextButton.BackColor = System.Drawing.Color.Transparent;
            this.nextButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.nextButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.nextButton.DownBack = ((System.Drawing.Image)(resources.GetObject("nextButton.DownBack")));
            this.nextButton.DrawType = CCWin.SkinControl.DrawStyle.Img;
            ((Control)this.nextButton).Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nextButton.Image = VeldeLia.Properties.Resources.Bitmap42;
            ((Control)this.nextButton).Location = new System.Drawing.Point(62, 189);
            this.nextButton.MouseBack = ((System.Drawing.Image)(resources.GetObject("nextButton.MouseBack")));
            ((Control)this.nextButton).Name = "nextButton";
            this.nextButton.NormlBack = ((System.Drawing.Image)(resources.GetObject("nextButton.NormlBack")));
            ((Control)this.nextButton).Size = new System.Drawing.Size(69, 24);
            this.nextButton.TabIndex = 128;
            ((Control)this.nextButton).Text = "确    定";
            this.nextButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            ((ButtonBase)this.nextButton).UseVisualStyleBackColor = false;
            this.nextButton.Click += new System.EventHandler(this.button2_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            ((Control.ControlCollection)(this as Control).Controls).Add(this.plPicHolder);
            ((Control.ControlCollection)(this as Control).Controls).Add(this.plFrame);
            ((Control.ControlCollection)(this as Control).Controls).Add(this.btn_cancel);
            ((Control.ControlCollection)(this as Control).Controls).Add(this.nextButton);
            ((Control.ControlCollection)(this as Control).Controls).Add(this.linkLabel1);
            (this as Control).Name = "Captain";
            (this as Control).Size = new System.Drawing.Size(192, 419);
            (this as Control).ResumeLayout(false);
            (this as Control).PerformLayout();

        }
    }
}
