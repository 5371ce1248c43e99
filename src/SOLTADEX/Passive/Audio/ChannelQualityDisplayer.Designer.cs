namespace SOLTADEX.Passive.Audio
{
    partial class ChannelQualityDisplayer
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ledLabel1 = new System.Windows.Forms.Label();
            this.ledLabel2 = new System.Windows.Forms.Label();
            this.ledLabel3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.BackColor = System.Drawing.Color.LightGray;
            this.label1.Location = new System.Drawing.Point(3, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(6, 6);
            this.label1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.BackColor = System.Drawing.Color.LightGray;
            this.label2.Location = new System.Drawing.Point(11, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(6, 6);
            this.label2.TabIndex = 1;
            // 
            // ledLabel1
            // 
            this.ledLabel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ledLabel1.BackColor = System.Drawing.Color.LightGray;
            this.ledLabel1.Location = new System.Drawing.Point(19, 5);
            this.ledLabel1.Name = "ledLabel1";
            this.ledLabel1.Size = new System.Drawing.Size(6, 6);
            this.ledLabel1.TabIndex = 2;
            // 
            // ledLabel2
            // 
            this.ledLabel2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ledLabel2.BackColor = System.Drawing.Color.LightGray;
            this.ledLabel2.Location = new System.Drawing.Point(27, 5);
            this.ledLabel2.Name = "ledLabel2";
            this.ledLabel2.Size = new System.Drawing.Size(6, 6);
            this.ledLabel2.TabIndex = 3;
            // 
            // ledLabel3
            // 
            this.ledLabel3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ledLabel3.BackColor = System.Drawing.Color.LightGray;
            this.ledLabel3.Location = new System.Drawing.Point(35, 5);
            this.ledLabel3.Name = "ledLabel3";
            this.ledLabel3.Size = new System.Drawing.Size(6, 6);
            this.ledLabel3.TabIndex = 4;
            // 
            // ChannelQualityDisplayer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ledLabel3);
            this.Controls.Add(this.ledLabel2);
            this.Controls.Add(this.ledLabel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "ChannelQualityDisplayer";
            this.Size = new System.Drawing.Size(44, 15);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label ledLabel1;
        private System.Windows.Forms.Label ledLabel2;
        private System.Windows.Forms.Label ledLabel3;
    }
}
