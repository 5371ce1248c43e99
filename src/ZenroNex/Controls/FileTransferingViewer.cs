// Stands in for the lost panel of a chat window that lists its file transfers: it follows the
// engine's transfer events, lists each project its filter lets through (one row: the file and how
// much of it has gone), drops the row when the project ends, and raises AllTaskFinished when the
// last one has ended.
using System;
using System.IO;
using System.Windows.Forms;
using ESBasic;
using ESPlus.FileTransceiver;

namespace ZenroNex.Controls
{
    public class FileTransferingViewer : UserControl
    {
        private readonly ListView list = new ListView();
        private IFileTransferingEvents events;
        private Predicate<TransferingProject> filter;

        public event CbSimple AllTaskFinished;

        public FileTransferingViewer()
        {
            this.list.View = View.Details;
            this.list.Dock = DockStyle.Fill;
            this.list.Columns.Add(string.Empty, 160);
            this.list.Columns.Add(string.Empty, 60);
            this.Controls.Add(this.list);
        }

        /// <summary>Follows the engine's transfer events for the projects the filter accepts.</summary>
        public void Initialize(IFileTransferingEvents fileEvents, Predicate<TransferingProject> projectFilter)
        {
            this.events = fileEvents;
            this.filter = projectFilter;
            this.events.FileTransStarted += this.OnTransStarted;
            this.events.FileResumedTransStarted += this.OnTransStarted;
            this.events.FileTransProgress += this.OnTransProgress;
            this.events.FileTransCompleted += this.OnTransCompleted;
            this.events.FileTransDisruptted += this.OnTransDisruptted;
        }

        protected void OnAllTaskFinished()
        {
            if (this.AllTaskFinished != null)
            {
                this.AllTaskFinished();
            }
        }

        // The engine raises its events on its own threads; the list is changed on the UI thread.
        private void OnUi(MethodInvoker action)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(action);
                return;
            }
            action();
        }

        private void OnTransStarted(TransferingProject project)
        {
            if (!this.filter(project))
            {
                return;
            }
            this.OnUi(delegate
            {
                if (!this.list.Items.ContainsKey(project.ProjectID))
                {
                    this.list.Items.Add(project.ProjectID, Path.GetFileName(project.OriginPath), 0).SubItems.Add("0%");
                }
            });
        }

        private void OnTransProgress(string projectID, ulong total, ulong transfered)
        {
            this.OnUi(delegate
            {
                ListViewItem item = this.list.Items[projectID];
                if (item != null)
                {
                    item.SubItems[1].Text = (total == 0 ? 100 : transfered * 100 / total) + "%";
                }
            });
        }

        private void OnTransCompleted(TransferingProject project)
        {
            this.OnUi(delegate { this.RemoveProject(project.ProjectID); });
        }

        private void OnTransDisruptted(TransferingProject project, FileTransDisrupttedType disrupttedType)
        {
            this.OnUi(delegate { this.RemoveProject(project.ProjectID); });
        }

        private void RemoveProject(string projectID)
        {
            if (!this.list.Items.ContainsKey(projectID))
            {
                return;
            }
            this.list.Items.RemoveByKey(projectID);
            if (this.list.Items.Count == 0)
            {
                this.OnAllTaskFinished();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.events != null)
            {
                this.events.FileTransStarted -= this.OnTransStarted;
                this.events.FileResumedTransStarted -= this.OnTransStarted;
                this.events.FileTransProgress -= this.OnTransProgress;
                this.events.FileTransCompleted -= this.OnTransCompleted;
                this.events.FileTransDisruptted -= this.OnTransDisruptted;
                this.events = null;
            }
            base.Dispose(disposing);
        }
    }
}
