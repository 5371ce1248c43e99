// Stands in for the lost task notice of the task-management panel: a small window at the lower
// right of the screen that shows one task's account and state, raises Click when clicked and
// closes by itself after a while. Manager.Show puts it on screen, stacked above earlier notices.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace App.Designer
{
    internal class TaskNotice : Form
    {
        public static readonly NoticeManager Manager = new NoticeManager();

        private readonly Label textLabel = new Label();
        private VeldeLia.Task task;

        public TaskNotice()
        {
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.StartPosition = FormStartPosition.Manual;
            this.Size = new Size(240, 90);
            this.textLabel.Dock = DockStyle.Fill;
            this.textLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.textLabel.Click += new EventHandler(this.OnTextClick);
            this.Controls.Add(this.textLabel);
        }

        /// <summary>The task the notice is about; its account and state are shown.</summary>
        public VeldeLia.Task Task
        {
            get { return this.task; }
            set
            {
                this.task = value;
                this.textLabel.Text = value == null ? string.Empty : value.TBAccount + Environment.NewLine + value.GetTaskStateStr();
            }
        }

        private void OnTextClick(object sender, EventArgs e)
        {
            this.OnClick(e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            this.Close();
        }

        internal class NoticeManager
        {
            private readonly List<TaskNotice> shown = new List<TaskNotice>();

            /// <summary>Shows the notice on the UI thread and closes it after eight seconds.</summary>
            public void Show(TaskNotice notice)
            {
                Form owner = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
                if (owner != null && owner.InvokeRequired)
                {
                    owner.BeginInvoke(new Action<TaskNotice>(this.Show), notice);
                    return;
                }
                Rectangle area = Screen.PrimaryScreen.WorkingArea;
                notice.Location = new Point(area.Right - notice.Width, area.Bottom - notice.Height * (this.shown.Count + 1));
                this.shown.Add(notice);
                notice.FormClosed += new FormClosedEventHandler(this.OnNoticeClosed);
                Timer timer = new Timer();
                timer.Interval = 8000;
                timer.Tick += new EventHandler(delegate(object s, EventArgs e) { timer.Dispose(); if (!notice.IsDisposed) notice.Close(); });
                timer.Start();
                notice.Show();
            }

            private void OnNoticeClosed(object sender, FormClosedEventArgs e)
            {
                this.shown.Remove((TaskNotice)sender);
            }
        }
    }
}
