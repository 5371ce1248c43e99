// Stands in for the lost size dialog of the screenshot viewer: it edits a width and a height and
// returns them as ImageSize when closed with OK.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace _SCREEN_CAPTURE
{
    public class FrmSize : Form
    {
        private readonly NumericUpDown widthBox = new NumericUpDown();
        private readonly NumericUpDown heightBox = new NumericUpDown();

        public FrmSize(Size size)
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.ClientSize = new Size(220, 80);
            foreach (NumericUpDown box in new NumericUpDown[] { widthBox, heightBox })
            {
                box.Minimum = 1;
                box.Maximum = 10000;
                box.Size = new Size(90, 21);
            }
            widthBox.Location = new Point(12, 12);
            heightBox.Location = new Point(118, 12);
            widthBox.Value = Math.Max(1, Math.Min(10000, size.Width));
            heightBox.Value = Math.Max(1, Math.Min(10000, size.Height));
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.Location = new Point(52, 46);
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Location = new Point(133, 46);
            this.AcceptButton = ok;
            this.CancelButton = cancel;
            this.Controls.AddRange(new Control[] { widthBox, heightBox, ok, cancel });
        }

        /// <summary>The size entered in the dialog.</summary>
        public Size ImageSize
        {
            get { return new Size((int)widthBox.Value, (int)heightBox.Value); }
        }
    }
}
