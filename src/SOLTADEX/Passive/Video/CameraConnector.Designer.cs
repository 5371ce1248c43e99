namespace SOLTADEX.Passive.Video
{
    partial class CameraConnector
    {
        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        private DynamicCameraConnector core;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.core = new DynamicCameraConnector(this.components);
            this.SuspendLayout();
            // 
            // CameraConnector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "CameraConnector";
            this.Size = new System.Drawing.Size(138, 130);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
