using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using CCWin.SkinControl;

namespace ImageViewer
{
    internal class ImageViewerForm : Forms2.SkinFormBase
    {
        private IContainer components;
        private PictureBox pictureBox1;
        
        public ImageViewerForm()
        {
            InitializeComponent();
        }

        public System.Drawing.Image Image
        {
            get
            {
                return (System.Drawing.Image)GetPictureImage(pictureBox1);
            }
            set
            {
                // The previous image is not disposed here, so whoever supplied it stays
                // responsible for disposing it.
                SetPictureImage(pictureBox1, value);
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                DisposeObject(components);
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// BeginInit before the property sets and EndInit after let the picture box apply them as
        /// one batch; layout stays suspended until every control is added.
        /// </summary>
        private void InitializeComponent()
        {
            pictureBox1 = new SkinPictureBox();
            BeginInitialize(pictureBox1);
            this.SuspendLayout();
            pictureBox1.BackColor = Color.Transparent;
            pictureBox1.BackgroundImageLayout = ImageLayout.Zoom;
            pictureBox1.Location = new System.Drawing.Point(8,  44);
            pictureBox1.Name = Resources3.StringTable.GetString(14276);
            pictureBox1.Size = new System.Drawing.Size(500,  500);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(516, 553);
            this.Controls.Add(pictureBox1);
            this.Name = Resources3.StringTable.GetString(39332);
            this.Text = Resources3.StringTable.GetString(39332);
            ((ISupportInitialize)pictureBox1).EndInit();
            this.ResumeLayout(false);
        }
        internal static void RunStartupTasks()
        {
            Bootstrap5.StartupHelper.Run2();
        }
        internal static object GetPictureImage(object control)
        {
            return ((PictureBox)control).Image;
        }
        internal static void SetPictureImage(object control, object val)
        {
            ((PictureBox)control).Image=(System.Drawing.Image)val;
        }
        internal static void DisposeObject(object obj)
        {
            ((IDisposable)obj).Dispose();
        }
        internal static void BeginInitialize(object obj)
        {
            ((System.ComponentModel.ISupportInitialize)obj).BeginInit();
        }
    }
}
