using System.ComponentModel;
using System.Windows.Forms;
using PaintFramework.Application;

namespace SOLTADEX.Tools
{
	public class HandwritingPanel : HandWritingBoard
	{
		private IContainer components = null;
		public HandwritingPanel()
		{
			this.InitializeComponent();
		}
		/// <summary>
		/// Managed components are released only when disposing is true; base disposal always runs
		/// last.
		/// </summary>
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
			base.SuspendLayout();
			// 
			// HandwritingPanel
			// 
			base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Name = "HandwritingPanel";
			this.Size = new System.Drawing.Size(200, 200);
			base.ResumeLayout(false);
		}
	}
}
