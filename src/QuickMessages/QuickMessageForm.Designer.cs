namespace QuickMessages
{
    partial class QuickMessageForm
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
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            extendWebBrowser = new CCWin.SkinControl.SkinTextBox();
            extendSkinLabel = new CCWin.SkinControl.SkinLabel();
            submitSkinButton = new CCWin.SkinControl.SkinButton();
            deleteSkinButton = new CCWin.SkinControl.SkinButton();
            extendSkinComboBox = new CCWin.SkinControl.SkinComboBox();
            updateSkinButton = new CCWin.SkinControl.SkinButton();
            extendWebBrowser.SuspendLayout();
            SuspendLayout();
            // 
            // extendWebBrowser
            // 
            extendWebBrowser.BackColor = System.Drawing.Color.Transparent;
            extendWebBrowser.Icon = null;
            extendWebBrowser.IconIsButton = false;
            extendWebBrowser.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            extendWebBrowser.Location = new System.Drawing.Point(16, 65);
            extendWebBrowser.Margin = new System.Windows.Forms.Padding(0);
            extendWebBrowser.MinimumSize = new System.Drawing.Size(28, 28);
            extendWebBrowser.MouseBack = null;
            extendWebBrowser.MouseState = CCWin.SkinClass.ControlState.Normal;
            extendWebBrowser.Name = Resources3.StringTable.GetString(20298);
            extendWebBrowser.NormlBack = null;
            extendWebBrowser.Padding = new System.Windows.Forms.Padding(5);
            extendWebBrowser.Size = new System.Drawing.Size(352, 112);
            // 
            // extendWebBrowser.SkinTxt
            // 
            extendWebBrowser.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            extendWebBrowser.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            extendWebBrowser.SkinTxt.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9.75F);
            extendWebBrowser.SkinTxt.Location = new System.Drawing.Point(5, 5);
            extendWebBrowser.SkinTxt.Multiline = true;
            extendWebBrowser.SkinTxt.Name = Resources3.StringTable.GetString(7378);
            extendWebBrowser.SkinTxt.Size = new System.Drawing.Size(342, 102);
            extendWebBrowser.SkinTxt.TabIndex = 0;
            extendWebBrowser.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            extendWebBrowser.SkinTxt.WaterText = "";
            extendWebBrowser.TabIndex = 11;
            // 
            // extendSkinLabel
            // 
            extendSkinLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            extendSkinLabel.AutoSize = true;
            extendSkinLabel.BackColor = System.Drawing.Color.Transparent;
            extendSkinLabel.BorderColor = System.Drawing.Color.White;
            extendSkinLabel.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            extendSkinLabel.Location = new System.Drawing.Point(13, 38);
            extendSkinLabel.Name = Resources3.StringTable.GetString(1060);
            extendSkinLabel.Size = new System.Drawing.Size(154, 17);
            extendSkinLabel.TabIndex = 12;
            extendSkinLabel.Text = Resources3.StringTable.GetString(20326);
            // 
            // submitSkinButton
            // 
            submitSkinButton.BackColor = System.Drawing.Color.FromArgb(51, 161, 224);
            submitSkinButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            submitSkinButton.DownBack = null;
            submitSkinButton.InheritColor = false;
            submitSkinButton.Location = new System.Drawing.Point(371, 78);
            submitSkinButton.MouseBack = null;
            submitSkinButton.Name = Resources3.StringTable.GetString(20356);
            submitSkinButton.NormlBack = null;
            submitSkinButton.Size = new System.Drawing.Size(75, 27);
            submitSkinButton.TabIndex = 13;
            submitSkinButton.Text = Resources3.StringTable.GetString(20372);
            submitSkinButton.UseVisualStyleBackColor = false;
            submitSkinButton.Click += new System.EventHandler(SubmitBtn_Click);
            // 
            // deleteSkinButton
            // 
            deleteSkinButton.BackColor = System.Drawing.Color.FromArgb(51, 161, 224);
            deleteSkinButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            deleteSkinButton.DownBack = null;
            deleteSkinButton.InheritColor = false;
            deleteSkinButton.Location = new System.Drawing.Point(371, 146);
            deleteSkinButton.MouseBack = null;
            deleteSkinButton.Name = Resources3.StringTable.GetString(11504);
            deleteSkinButton.NormlBack = null;
            deleteSkinButton.Size = new System.Drawing.Size(75, 27);
            deleteSkinButton.TabIndex = 13;
            deleteSkinButton.Text = Resources3.StringTable.GetString(15362);
            deleteSkinButton.UseVisualStyleBackColor = false;
            deleteSkinButton.Click += new System.EventHandler(DeleteBtn_Click);
            // 
            // extendSkinComboBox
            // 
            extendSkinComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            extendSkinComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            extendSkinComboBox.FormattingEnabled = true;
            extendSkinComboBox.Location = new System.Drawing.Point(303, 35);
            extendSkinComboBox.Name = Resources3.StringTable.GetString(20380);
            extendSkinComboBox.Size = new System.Drawing.Size(133, 22);
            extendSkinComboBox.TabIndex = 144;
            extendSkinComboBox.WaterText = "";
            extendSkinComboBox.SelectedIndexChanged += new System.EventHandler(extendSkinComboBox_SelectedIndexChanged);
            // 
            // updateSkinButton
            // 
            updateSkinButton.BackColor = System.Drawing.Color.FromArgb(51, 161, 224);
            updateSkinButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            updateSkinButton.DownBack = null;
            updateSkinButton.InheritColor = false;
            updateSkinButton.Location = new System.Drawing.Point(371, 113);
            updateSkinButton.MouseBack = null;
            updateSkinButton.Name = Resources3.StringTable.GetString(20398);
            updateSkinButton.NormlBack = null;
            updateSkinButton.Size = new System.Drawing.Size(75, 27);
            updateSkinButton.TabIndex = 13;
            updateSkinButton.Text = Resources3.StringTable.GetString(20416);
            updateSkinButton.UseVisualStyleBackColor = false;
            updateSkinButton.Click += new System.EventHandler(UpdateBtn_Click);
            // 
            // QuickMessageForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(462, 200);
            Controls.Add(extendSkinComboBox);
            Controls.Add(updateSkinButton);
            Controls.Add(deleteSkinButton);
            Controls.Add(submitSkinButton);
            Controls.Add(extendSkinLabel);
            Controls.Add(extendWebBrowser);
            Name = Resources3.StringTable.GetString(20424);
            Text = Resources3.StringTable.GetString(20454);
            extendWebBrowser.ResumeLayout(false);
            extendWebBrowser.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private CCWin.SkinControl.SkinTextBox extendWebBrowser;
        private CCWin.SkinControl.SkinComboBox extendSkinComboBox;
        private CCWin.SkinControl.SkinButton submitSkinButton;
        private CCWin.SkinControl.SkinLabel extendSkinLabel;
        private CCWin.SkinControl.SkinButton deleteSkinButton;
        private CCWin.SkinControl.SkinButton updateSkinButton;
    }
}
