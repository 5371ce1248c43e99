// Stands in for the lost skinned yes/no dialog the room commands show before deleting a sub-room:
// OK answers DialogResult.OK, Cancel or closing answers DialogResult.Cancel.
using System.Drawing;
using System.Windows.Forms;

namespace SkinDialogs2
{
    internal class ConfirmDialog : Forms2.SkinFormBase
    {
        private Label promptLabel;
        private Button okButton;
        private Button cancelButton;

        public ConfirmDialog()
        {
            this.promptLabel = new Label();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            // The prompt's text is not known; the label keeps its name.
            this.promptLabel.Name = "promptLabel";
            this.promptLabel.Text = this.promptLabel.Name;
            this.promptLabel.Location = new Point(20, 44);
            this.promptLabel.Size = new Size(260, 40);
            this.okButton.Name = "okButton";
            this.okButton.Text = Resources3.StringTable.GetString(11226);
            this.okButton.Location = new Point(110, 100);
            this.okButton.Size = new Size(75, 25);
            this.okButton.DialogResult = DialogResult.OK;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Text = Resources3.StringTable.GetString(4516);
            this.cancelButton.Location = new Point(200, 100);
            this.cancelButton.Size = new Size(75, 25);
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(300, 140);
            this.Controls.Add(this.promptLabel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Name = "ConfirmDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
