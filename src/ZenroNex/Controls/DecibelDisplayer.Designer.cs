namespace ZenroNex.Controls
{
    partial class DecibelDisplayer
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private CCWin.SkinControl.SkinProgressBar progressBar;
        private System.Windows.Forms.Label labProgress;
        private System.Windows.Forms.Timer timer1;

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.progressBar = new CCWin.SkinControl.SkinProgressBar();
            this.labProgress = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Back = null;
            this.progressBar.BackColor = System.Drawing.Color.Transparent;
            this.progressBar.BarBack = null;
            this.progressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBar.ForeColor = System.Drawing.Color.Red;
            this.progressBar.FormatString = "";
            this.progressBar.Location = new System.Drawing.Point(0, 0);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(132, 22);
            this.progressBar.TabIndex = 0;
            this.progressBar.TrackBack = System.Drawing.Color.White;
            // 
            // labProgress
            // 
            this.labProgress.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labProgress.AutoSize = true;
            this.labProgress.Location = new System.Drawing.Point(115, 5);
            this.labProgress.Name = "labProgress";
            this.labProgress.Size = new System.Drawing.Size(11, 12);
            this.labProgress.TabIndex = 1;
            this.labProgress.Text = "0";
            this.labProgress.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // DecibelDisplayer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.labProgress);
            this.Controls.Add(this.progressBar);
            this.Name = "DecibelDisplayer";
            this.Size = new System.Drawing.Size(132, 22);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
