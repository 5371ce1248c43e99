// Stands in for the lost memo dialog of the task grid: it edits the remark of one task and calls the
// save handlers when the user confirms.
using System;
using System.Windows.Forms;

namespace App.Designer
{
    internal class TaskMemoForm : Forms2.SkinFormBase
    {
        private readonly TextBox memoBox = new TextBox();
        private readonly Button saveButton = new Button();
        private VeldeLia.Task task;
        private EventHandler saveHandlers;

        public TaskMemoForm()
        {
            this.memoBox.Multiline = true;
            this.memoBox.Dock = DockStyle.Fill;
            this.saveButton.Dock = DockStyle.Bottom;
            this.saveButton.Click += new EventHandler(this.OnSaveClick);
            this.Controls.Add(this.memoBox);
            this.Controls.Add(this.saveButton);
        }

        public void SetCurrentTask(VeldeLia.Task value)
        {
            this.task = value;
            this.memoBox.Text = value == null ? string.Empty : value.Remark;
        }

        public void AddSaveHandler(EventHandler handler)
        {
            this.saveHandlers += handler;
        }

        private void OnSaveClick(object sender, EventArgs e)
        {
            if (this.task != null)
            {
                this.task.Remark = this.memoBox.Text;
            }
            if (this.saveHandlers != null)
            {
                this.saveHandlers(this, e);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
