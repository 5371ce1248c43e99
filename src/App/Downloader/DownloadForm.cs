// Stands in for the lost download window the game lobby opens when the game is not installed:
// it downloads the file at the given address into the temp folder, showing progress, then opens it.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace App.Downloader
{
    internal class DownloadForm : Forms2.SkinFormBase
    {
        private ProgressBar progressBar;
        private WebClient client;
        private string sourceUrl;
        private string targetFile;

        public DownloadForm()
        {
            this.progressBar = new ProgressBar();
            this.progressBar.Dock = DockStyle.Bottom;
            this.ClientSize = new System.Drawing.Size(360, 90);
            this.Controls.Add(this.progressBar);
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        public void SetSourceUrl(string url)
        {
            this.sourceUrl = url;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            string name = Path.GetFileName(new Uri(this.sourceUrl).LocalPath);
            this.targetFile = Path.Combine(Path.GetTempPath(), string.IsNullOrEmpty(name) ? Path.GetRandomFileName() : name);
            this.Text = name;
            this.client = new WebClient();
            this.client.DownloadProgressChanged += (s, a) => this.progressBar.Value = a.ProgressPercentage;
            this.client.DownloadFileCompleted += new AsyncCompletedEventHandler(this.OnDownloadCompleted);
            this.client.DownloadFileAsync(new Uri(this.sourceUrl), this.targetFile);
        }

        private void OnDownloadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // A cancelled download comes from closing the window, so there is nothing left to do.
            if (e.Cancelled || this.IsDisposed)
            {
                return;
            }
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
            }
            else
            {
                Process.Start(this.targetFile);
            }
            this.Close();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (this.client != null && this.client.IsBusy)
            {
                this.client.CancelAsync();
            }
            base.OnFormClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.client != null)
            {
                this.client.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
