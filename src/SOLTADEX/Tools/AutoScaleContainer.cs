using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace SOLTADEX.Tools
{
    /// <summary>
    /// Hosts one control and keeps it at the aspect ratio of standardSize. The control fills one
    /// dimension and is centred in the other.
    /// </summary>
    public class AutoScaleContainer:UserControl
    {
        private Size standardSize;
        private Control ctrl = null;
        private System.ComponentModel.IContainer components = null;

        public AutoScaleContainer()
        {
            this.InitializeComponent();
            this.SizeChanged += new EventHandler(AutoScaleContainer_SizeChanged);
        }

        /// <summary>
        /// Example: standard 400x300 in an 800x400 container gives scaleW 2 and scaleH 1.33. Height
        /// limits, so the width becomes 533 and the x offset is (800-533)/2 = 133.
        /// </summary>
        void AutoScaleContainer_SizeChanged(object sender, EventArgs e)
        {
            // Until Initialize runs, no control is hosted and resizes are ignored.
            if (null == ctrl)
            {
                return;
            }
            float scaleW = (float)this.Width / standardSize.Width;
            float scaleH = (float)this.Height / standardSize.Height;
            if (scaleW == scaleH)
            {
                ctrl.Location = new Point(0, 0);
                ctrl.Size = this.Size;
            }
            else if (scaleW < scaleH)
            {
                int newH = (int)(scaleW * standardSize.Height);
                ctrl.Location = new Point(0, (this.Height - newH) / 2);
                ctrl.Size = new Size(this.Width, newH);
            }
            else
            {
                int newW = (int)(scaleH * standardSize.Width);
                ctrl.Location = new Point((this.Width - newW) / 2, 0);
                ctrl.Size = new Size(newW, this.Height);
            }
        }

        public void Initialize(Control targetCtrl, Size _standardSize)
        {
            // Detaches the control from any previous parent so it is hosted only here.
            if (targetCtrl.Parent != this)
            {
                if (targetCtrl.Parent != null)
                {
                    targetCtrl.Parent.Controls.Remove(targetCtrl);
                }
                this.Controls.Add(targetCtrl);
            }
            ctrl = targetCtrl;
            standardSize = _standardSize;
            // Docking would override the Location and Size set on resize.
            ctrl.Dock = DockStyle.None;
            // Lays out now instead of waiting for the next size change.
            AutoScaleContainer_SizeChanged(this, new EventArgs()); 
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AutoScaleContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "AutoScaleContainer";
            this.Size = new System.Drawing.Size(312, 217);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
