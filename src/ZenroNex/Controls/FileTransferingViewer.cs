// Stands in for the lost panel of a chat window that lists its file transfers: it follows the
// engine's transfer events, lists each project its filter lets through (one row: the file and how
// much of it has gone), drops the row when the project ends, and raises AllTaskFinished when the
// last one has ended. A project sent or offered is listed at once; an offer's row menu accepts it
// (saving where the user picks) or rejects it. Each start, end and break is raised for the chat.
using System;
using System.IO;
using System.Windows.Forms;
using ESBasic;
using ESPlus.Application.FileTransfering;
using ESPlus.FileTransceiver;

namespace ZenroNex.Controls
{
    public class FileTransferingViewer : UserControl
    {
        private readonly ListView list = new ListView();
        private IBaseFileController outter;
        private IFileTransferingEvents events;
        private Predicate<TransferingProject> filter;

        public event CbSimple AllTaskFinished;

        /// <summary>A listed transfer began: its file, whether this end sends it, its comment, whether it is a folder.</summary>
        public event CbGeneric<string, bool, string, bool> FileTransStarted;

        /// <summary>A listed transfer completed: its file and whether this end sent it.</summary>
        public event CbGeneric<string, bool> FileTransCompleted;

        /// <summary>A listed transfer broke off: its file, whether this end sent it, and why.</summary>
        public event CbGeneric<string, bool, FileTransDisrupttedType> FileTransDisruptted;

        public FileTransferingViewer()
        {
            this.list.View = View.Details;
            this.list.Dock = DockStyle.Fill;
            this.list.Columns.Add(string.Empty, 160);
            this.list.Columns.Add(string.Empty, 60);
            this.list.ContextMenuStrip = new ContextMenuStrip();
            this.list.ContextMenuStrip.Items.Add("accept", null, this.OnAccept).Name = "accept";
            this.list.ContextMenuStrip.Items.Add("reject", null, this.OnReject).Name = "reject";
            this.Controls.Add(this.list);
        }

        /// <summary>Follows the engine's transfer events for the projects the filter accepts.</summary>
        public void Initialize(IBaseFileController fileOutter, Predicate<TransferingProject> projectFilter)
        {
            this.outter = fileOutter;
            this.events = fileOutter.FileTransferingEvents;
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

        /// <summary>Lists a project the chat window sent or was offered; an offer's row keeps it for the menu.</summary>
        public void AddProject(string projectID)
        {
            TransferingProject project = this.outter.GetTransferingProject(projectID);
            if (project != null)
            {
                this.AddRow(project).Tag = project.IsSender ? null : project;
            }
        }

        private ListViewItem AddRow(TransferingProject project)
        {
            ListViewItem item = this.list.Items[project.ProjectID];
            if (item == null)
            {
                item = this.list.Items.Add(project.ProjectID, Path.GetFileName(project.OriginPath), 0);
                item.SubItems.Add("0%");
            }
            return item;
        }

        /// <summary>The offer on the selected row (the engine's start or break takes it off); null when there is none.</summary>
        private TransferingProject SelectedOffer()
        {
            return this.list.SelectedItems.Count == 0 ? null : (TransferingProject)this.list.SelectedItems[0].Tag;
        }

        private void OnAccept(object sender, EventArgs e)
        {
            TransferingProject offer = this.SelectedOffer();
            string savePath = offer == null ? null : PickSavePath(offer);
            if (savePath != null)
            {
                this.outter.BeginReceiveFile(offer.ProjectID, savePath);
            }
        }

        private void OnReject(object sender, EventArgs e)
        {
            TransferingProject offer = this.SelectedOffer();
            if (offer != null)
            {
                this.outter.RejectFile(offer.ProjectID, null);
            }
        }

        /// <summary>Where an offer is saved: the folder it goes into, or the file; null when cancelled.</summary>
        private static string PickSavePath(TransferingProject offer)
        {
            if (offer.IsFolder)
            {
                using (FolderBrowserDialog folder = new FolderBrowserDialog())
                {
                    return folder.ShowDialog() == DialogResult.OK ? folder.SelectedPath : null;
                }
            }
            using (SaveFileDialog file = new SaveFileDialog())
            {
                file.FileName = Path.GetFileName(offer.OriginPath);
                return file.ShowDialog() == DialogResult.OK ? file.FileName : null;
            }
        }

        private void OnTransStarted(TransferingProject project)
        {
            if (!this.filter(project))
            {
                return;
            }
            this.OnUi(delegate
            {
                this.AddRow(project).Tag = null;
                if (this.FileTransStarted != null)
                {
                    this.FileTransStarted(Path.GetFileName(project.OriginPath), project.IsSender, project.Comment, project.IsFolder);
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
            this.OnTransEnded(project, delegate
            {
                if (this.FileTransCompleted != null)
                {
                    this.FileTransCompleted(Path.GetFileName(project.OriginPath), project.IsSender);
                }
            });
        }

        private void OnTransDisruptted(TransferingProject project, FileTransDisrupttedType disrupttedType)
        {
            this.OnTransEnded(project, delegate
            {
                if (this.FileTransDisruptted != null)
                {
                    this.FileTransDisruptted(Path.GetFileName(project.OriginPath), project.IsSender, disrupttedType);
                }
            });
        }

        /// <summary>A listed project ended: its end is raised, its row goes, and with the last row AllTaskFinished.</summary>
        private void OnTransEnded(TransferingProject project, MethodInvoker raise)
        {
            if (!this.filter(project))
            {
                return;
            }
            this.OnUi(delegate
            {
                raise();
                if (!this.list.Items.ContainsKey(project.ProjectID))
                {
                    return;
                }
                this.list.Items.RemoveByKey(project.ProjectID);
                if (this.list.Items.Count == 0)
                {
                    this.OnAllTaskFinished();
                }
            });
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
