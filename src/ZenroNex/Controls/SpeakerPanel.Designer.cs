namespace ZenroNex.Controls
{
    partial class SpeakerPanel
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpeakerPanel));
            this.pictureBox_Mic = new System.Windows.Forms.PictureBox();
            this.label_UserID = new CCWin.SkinControl.SkinLabel();
            this.skinPictureBox_User = new CCWin.SkinControl.SkinPictureBox();
            this.decibelDisplayer = new ZenroNex.Controls.DecibelDisplayer();
            this.imageList_Mic = new System.Windows.Forms.ImageList(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Mic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.skinPictureBox_User)).BeginInit();
            this.SuspendLayout();
            // 
            // label_UserID
            // 
            this.label_UserID.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.label_UserID.AutoSize = true;
            this.label_UserID.BackColor = System.Drawing.Color.Transparent;
            this.label_UserID.BorderColor = System.Drawing.Color.White;
            this.label_UserID.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_UserID.Location = new System.Drawing.Point(24, 12);
            this.label_UserID.Name = "label_UserID";
            this.label_UserID.Size = new System.Drawing.Size(129, 17);
            this.label_UserID.TabIndex = 6;
            this.label_UserID.Text = "梅西爱丁巴拉";
            // 
            // pictureBox_Mic
            // 
            this.pictureBox_Mic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_Mic.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_Mic.BackgroundImage")));
            this.pictureBox_Mic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_Mic.Location = new System.Drawing.Point(220, 8);
            this.pictureBox_Mic.Name = "pictureBox_Mic";
            this.pictureBox_Mic.Size = new System.Drawing.Size(24, 24);
            this.pictureBox_Mic.TabIndex = 7;
            this.pictureBox_Mic.TabStop = false;
            this.pictureBox_Mic.Click += new System.EventHandler(this.pictureBox_Mic_Click);
            // 
            // imageList_Mic
            // 
            this.imageList_Mic.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Mic.ImageStream")));
            this.imageList_Mic.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_Mic.Images.SetKeyName(0, "volume.ico");
            this.imageList_Mic.Images.SetKeyName(1, "volume mute.ico");
            this.imageList_Mic.Images.SetKeyName(2, "no speaker.ico");
            // 
            // decibelDisplayer
            // 
            this.decibelDisplayer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.decibelDisplayer.BackColor = System.Drawing.Color.White;
            this.decibelDisplayer.Location = new System.Drawing.Point(195, 16);
            this.decibelDisplayer.Name = "decibelDisplayer";
            this.decibelDisplayer.Size = new System.Drawing.Size(20, 8);
            this.decibelDisplayer.TabIndex = 9;
            this.toolTip.SetToolTip(this.decibelDisplayer, "当前未能发言");
            this.decibelDisplayer.ValueVisialbe = false;
            this.decibelDisplayer.Working = true;
            // 
            // skinPictureBox_User
            // 
            this.skinPictureBox_User.BackColor = System.Drawing.Color.Transparent;
            this.skinPictureBox_User.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("skinPictureBox_User.BackgroundImage")));
            this.skinPictureBox_User.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.skinPictureBox_User.Location = new System.Drawing.Point(0, 8);
            this.skinPictureBox_User.Name = "skinPictureBox_User";
            this.skinPictureBox_User.Size = new System.Drawing.Size(24, 24);
            this.skinPictureBox_User.TabIndex = 11;
            this.skinPictureBox_User.TabStop = false;
            // 
            // SpeakerPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.skinPictureBox_User);
            this.Controls.Add(this.decibelDisplayer);
            this.Controls.Add(this.pictureBox_Mic);
            this.Controls.Add(this.label_UserID);
            this.Name = "SpeakerPanel";
            this.Size = new System.Drawing.Size(247, 39);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Mic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.skinPictureBox_User)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox_Mic;
        private CCWin.SkinControl.SkinLabel label_UserID;
        private CCWin.SkinControl.SkinPictureBox skinPictureBox_User;
        private ZenroNex.Controls.DecibelDisplayer decibelDisplayer;
        private System.Windows.Forms.ImageList imageList_Mic;
        private System.Windows.Forms.ToolTip toolTip;

    }
}
