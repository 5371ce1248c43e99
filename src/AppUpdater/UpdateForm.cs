using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using VeldeLia;
using VeldeLia.Updater;

namespace AppUpdater
{
    internal partial class UpdateForm : Forms2.SkinFormBase
    {
        private UpdateClient.UpdateChecker updateChecker;

        private Actions.FormShowMode showMode;

        private System.Threading.Timer progressTimer;

        private bool allowClose;

        private System.ComponentModel.Container components;

        public CCWin.SkinControl.SkinPanel panelNewVersion;

        public CCWin.SkinControl.SkinButton btnNewVersionCancel;

        public CCWin.SkinControl.SkinButton btnUpdate;

        public System.Windows.Forms.WebBrowser webBrowserNotes;

        public CCWin.SkinControl.SkinPanel panelChecking;

        public CCWin.SkinControl.SkinButton btnCheckingCancel;

        public CCWin.SkinControl.SkinProgressBar progressChecking;

        public CCWin.SkinControl.SkinLabel lblChecking;

        public CCWin.SkinControl.SkinPanel panelMessage;

        public CCWin.SkinControl.SkinLabel lblMessage;

        public CCWin.SkinControl.SkinButton btnOk;

        public CCWin.SkinControl.SkinPanel panelDownloading;

        public CCWin.SkinControl.SkinLabel lblDownloadStatus;

        public CCWin.SkinControl.SkinProgressBar progressDownload;

        public CCWin.SkinControl.SkinButton btnDownloadCancel;

        private VeldeLia.Updater.UpdateHState updateState;

        // The MoveFileEx flags this form passes (Win32 MOVEFILE_REPLACE_EXISTING, MOVEFILE_DELAY_UNTIL_REBOOT).
        [System.Flags]
        public enum MoveFlags
        {
            ReplaceExisting = 1,
            DelayUntilReboot = 4
        }

        public UpdateForm(UpdateClient.UpdateChecker checker)
        {
            InitializeComponent();
            updateChecker = checker;
            progressTimer = new System.Threading.Timer(new System.Threading.TimerCallback(OnProgressTimer), null, -1, -1);
        }

        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "MoveFileEx", CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true)]
        public static extern bool MoveFileEx(string existingFileName, string newFileName, UpdateForm.MoveFlags flags);

        internal VeldeLia.Updater.UpdateHState UpdateState
        {
            get
            {
                return updateState;
            }
            set
            {
                updateState = value;
            }
        }

        internal Actions.FormShowMode ShowMode
        {
            get
            {
                return showMode;
            }
            set
            {
                showMode = value;
                panelChecking.Visible = false;
                panelMessage.Visible = false;
                panelNewVersion.Visible = false;
                panelDownloading.Visible = false;
                if (showMode != Actions.FormShowMode.Checking)
                {
                    progressTimer.Change(-1, -1);
                }
                switch (showMode)
                {
                    case Actions.FormShowMode.Checking:
                        progressChecking.Value = 0;
                        panelChecking.Visible = true;
                        progressTimer.Change(100, 100);
                        break;
                    case Actions.FormShowMode.Message:
                        panelMessage.Visible = true;
                        break;
                    case Actions.FormShowMode.NewVersion:
                        panelNewVersion.Visible = true;
                        break;
                    case Actions.FormShowMode.Downloading:
                        allowClose = false;
                        panelDownloading.Visible = true;
                        progressChecking.Value = 0;
                        lblDownloadStatus.Text = Resources3.StringTable.GetString(13638);
                        break;
                }
            }
        }

        private void ProgressTick(object sender, System.EventArgs e)
        {
            if (progressChecking.Value >= 20)
            {
                progressChecking.Value += (100 - progressChecking.Value) / 5;
            }
            else
            {
                progressChecking.Value += 2;
            }
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (UpdateState == VeldeLia.Updater.UpdateHState.MustUpdate)
            {
                if (MessageBox.Show(Resources3.StringTable.GetString(151360), Resources3.StringTable.GetString(7726), System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    e.Cancel = true;
                }
                else
                {
                    Application.Exit();
                }
            }
            else if (!allowClose)
            {
                e.Cancel = true;
                btnDownloadCancel_Click(null, new System.EventArgs());
            }
            base.OnClosing(e);
        }

        protected override void OnClosed(System.EventArgs e)
        {
            updateChecker.CancelDownload();
            base.OnClosed(e);
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            allowClose = true;
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void btnDownloadCancel_Click(object sender, System.EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show(Resources3.StringTable.GetString(151452), Resources3.StringTable.GetString(7726), System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                allowClose = true;
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
        }

        private void btnUpdate_Click(object sender, System.EventArgs e)
        {
            ShowMode = Actions.FormShowMode.Downloading;
            bool alreadyDownloaded = false;
            try
            {
                System.Version newestVersion = new System.Version(updateChecker.GetResponse().NewestVersion);
                alreadyDownloaded = newestVersion <= SystemSettings.Singleton.LastCheckVersion;
            }
            catch
            {
                alreadyDownloaded = updateChecker.GetResponse().NewestVersion.CompareTo(SystemSettings.Singleton.LastCheckVersion.ToString()) <= 0;
            }
            if (File.Exists(SystemSettings.Singleton.LastDownloadFile) && alreadyDownloaded)
            {
                SimulateDownloadProgress();
                updateChecker.SetFileName(SystemSettings.Singleton.LastDownloadFile);
                OnDownloadCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(null, false, null));
                return;
            }
            updateChecker.DownloadUpdate(new System.Net.DownloadProgressChangedEventHandler(OnDownloadProgressChanged), new System.ComponentModel.AsyncCompletedEventHandler(OnDownloadCompleted));
        }

        public static string FormatSize(long size)
        {
            if (size < 1024)
            {
                return size.ToString(Resources3.StringTable.GetString(13710)) + Resources3.StringTable.GetString(13718);
            }
            if (size < 1048576L)
            {
                double kilobytes = size / 1024d;
                return kilobytes.ToString(Resources3.StringTable.GetString(13710)) + Resources3.StringTable.GetString(13732);
            }
            if (size >= 1073741824L)
            {
                double gigabytes = size / 1024d / 1024d / 1024d;
                return gigabytes.ToString(Resources3.StringTable.GetString(13710)) + Resources3.StringTable.GetString(13748);
            }
            double megabytes = size / 1024d / 1024d;
            return megabytes.ToString(Resources3.StringTable.GetString(13710)) + Resources3.StringTable.GetString(13740);
        }

        private void SimulateDownloadProgress()
        {
            string downloadFile = SystemSettings.Singleton.LastDownloadFile;
            FileInfo fileInfo = new System.IO.FileInfo(downloadFile);
            for (int percent = 0; percent <= 100; percent++)
            {
                progressChecking.Value = percent;
                lblDownloadStatus.Text = Resources3.StringTable.GetString(151470) + string.Format(Resources3.StringTable.GetString(151500), FormatSize(percent * fileInfo.Length / 100L), FormatSize(fileInfo.Length));
            }
        }

        private void OnDownloadProgressChanged(object sender, System.Net.DownloadProgressChangedEventArgs e)
        {
            lblDownloadStatus.Text = Resources3.StringTable.GetString(13638) + string.Format(Resources3.StringTable.GetString(13670), FormatSize(e.BytesReceived), FormatSize(e.TotalBytesToReceive));
            if (e.TotalBytesToReceive > 0)
            {
                progressDownload.Value = (int) ((double) e.BytesReceived / (double) e.TotalBytesToReceive * 100.0);
            }
        }

        private void OnDownloadCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            UpdateState = VeldeLia.Updater.UpdateHState.LastVersion;
            if (e.Error != null || e.Cancelled)
            {
                ShowMode = Actions.FormShowMode.Message;
                if (File.Exists(updateChecker.GetFileName()))
                {
                    File.Delete(updateChecker.GetFileName());
                }
                return;
            }
            SystemSettings.Singleton.LastDownloadFile = updateChecker.GetFileName();
            try
            {
                SystemSettings.Singleton.LastCheckVersion = new System.Version(updateChecker.GetResponse().NewestVersion);
            }
            catch
            {
            }
            string helperPath = Path.Combine(Application.StartupPath, Resources3.StringTable.GetString(151544));
            if (updateChecker.GetResponse().PackageType.ToLower() == Resources3.StringTable.GetString(151576) && !File.Exists(helperPath))
            {
                string packageFile = updateChecker.GetFileName();
                if (!File.Exists(packageFile))
                {
                    return;
                }
                ExtractZip(packageFile, Environment.GetFolderPath(System.Environment.SpecialFolder.Templates), Application.StartupPath);
                MessageBox.Show(Resources3.StringTable.GetString(151586));
                allowClose = true;
                this.Close();
                return;
            }
            if (updateChecker.GetResponse().PackageType.ToLower() == Resources3.StringTable.GetString(151576))
            {
                MessageBox.Show(Resources3.StringTable.GetString(151626));
                Application.ApplicationExit += new System.EventHandler(OnApplicationExit);
                Application.Exit();
                return;
            }
            if (MessageBox.Show(Resources3.StringTable.GetString(151672), Resources3.StringTable.GetString(7726), System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                Application.ApplicationExit += new System.EventHandler(OnApplicationExit);
                Application.Exit();
            }
            else
            {
                allowClose = true;
                this.Close();
            }
        }

        private void OnApplicationExit(object sender, System.EventArgs e)
        {
            StartUpdate();
        }

        private void StartUpdate()
        {
            string packageFile = updateChecker.GetFileName();
            if (!File.Exists(packageFile))
            {
                return;
            }
            MoveFileEx(packageFile, null, MoveFlags.DelayUntilReboot);
            string packageType = updateChecker.GetResponse().PackageType.ToLower();
            if (packageType == Resources3.StringTable.GetString(151576))
            {
                string helperPath = Path.Combine(Application.StartupPath, Resources3.StringTable.GetString(151544));
                if (!File.Exists(helperPath))
                {
                    return;
                }
                string helperOption = Resources3.StringTable.GetString(151752);
                string helperFile = Path.Combine(Application.StartupPath, Resources3.StringTable.GetString(151772));
                string arguments = string.Format(Resources3.StringTable.GetString(151800), new object[] {
                    packageFile, Application.StartupPath, helperOption, helperFile
                });
                ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(helperPath, arguments);
                Process.Start(startInfo);
            }
            else if (packageType == Resources3.StringTable.GetString(151742))
            {
                string arguments = string.Format(Resources3.StringTable.GetString(151866), Application.StartupPath);
                Process.Start(packageFile, arguments);
            }
        }

        public static bool ExtractZip(object zipFile, object extractDirectory, object targetDirectory)
        {
            bool isSuccess = true;
            System.IO.FileStream fileStream = null;
            try
            {
                ZipInputStream zipInputStream = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(File.OpenRead((string) zipFile));
                ZipEntry theEntry = zipInputStream.GetNextEntry();
                Directory.CreateDirectory((string) extractDirectory);
                while (theEntry != null)
                {
                    if (theEntry.IsFile)
                    {
                        string extractedPath = Path.Combine((string) extractDirectory, theEntry.Name);
                        string targetPath = Path.Combine((string) targetDirectory, theEntry.Name);
                        if (!IsInsideFolder((string) extractDirectory, extractedPath) || !IsInsideFolder((string) targetDirectory, targetPath))
                        {
                            theEntry = zipInputStream.GetNextEntry();
                            continue;
                        }
                        string directory = Path.GetDirectoryName(extractedPath);
                        if (!Directory.Exists(directory))
                        {
                            Directory.CreateDirectory(directory);
                        }
                        fileStream = new System.IO.FileStream(extractedPath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                        byte[] buffer = new byte[1024];
                        int count = zipInputStream.Read(buffer, 0, buffer.Length);
                        while (count > 0)
                        {
                            fileStream.Write(buffer, 0, count);
                            count = zipInputStream.Read(buffer, 0, buffer.Length);
                        }
                        fileStream.Flush();
                        fileStream.Close();
                        directory = Path.GetDirectoryName(targetPath);
                        if (!Directory.Exists(directory))
                        {
                            Directory.CreateDirectory(directory);
                        }
                        MoveFileEx(extractedPath, targetPath, MoveFlags.ReplaceExisting | MoveFlags.DelayUntilReboot);
                    }
                    theEntry = zipInputStream.GetNextEntry();
                }
            }
            catch (System.Exception)
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                }
                isSuccess = false;
            }
            return isSuccess;
        }

        private static bool IsInsideFolder(string baseFolder, string path)
        {
            string fullBase = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
            if (!fullBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                fullBase += Path.DirectorySeparatorChar;
            }
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(fullBase, System.StringComparison.OrdinalIgnoreCase);
        }

        private void OnStartUpdateClick(object sender, System.EventArgs e)
        {
            StartUpdate();
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelNewVersion = new CCWin.SkinControl.SkinPanel();
            this.btnNewVersionCancel = new CCWin.SkinControl.SkinButton();
            this.btnUpdate = new CCWin.SkinControl.SkinButton();
            this.webBrowserNotes = new System.Windows.Forms.WebBrowser();
            this.panelChecking = new CCWin.SkinControl.SkinPanel();
            this.lblChecking = new CCWin.SkinControl.SkinLabel();
            this.progressChecking = new CCWin.SkinControl.SkinProgressBar();
            this.btnCheckingCancel = new CCWin.SkinControl.SkinButton();
            this.panelMessage = new CCWin.SkinControl.SkinPanel();
            this.lblMessage = new CCWin.SkinControl.SkinLabel();
            this.btnOk = new CCWin.SkinControl.SkinButton();
            this.panelDownloading = new CCWin.SkinControl.SkinPanel();
            this.lblDownloadStatus = new CCWin.SkinControl.SkinLabel();
            this.progressDownload = new CCWin.SkinControl.SkinProgressBar();
            this.btnDownloadCancel = new CCWin.SkinControl.SkinButton();
            this.panelNewVersion.SuspendLayout();
            this.panelChecking.SuspendLayout();
            this.panelMessage.SuspendLayout();
            this.panelDownloading.SuspendLayout();
            this.SuspendLayout();

            this.panelNewVersion.BackColor = System.Drawing.Color.Transparent;
            this.panelNewVersion.Controls.Add(this.btnNewVersionCancel);
            this.panelNewVersion.Controls.Add(this.btnUpdate);
            this.panelNewVersion.Controls.Add(this.webBrowserNotes);
            this.panelNewVersion.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.panelNewVersion.DownBack = null;
            this.panelNewVersion.Location = new System.Drawing.Point(7, 49);
            this.panelNewVersion.MouseBack = null;
            this.panelNewVersion.Name = Resources3.StringTable.GetString(151944);
            this.panelNewVersion.NormlBack = null;
            this.panelNewVersion.Size = new System.Drawing.Size(481, 359);
            this.panelNewVersion.TabIndex = 0;

            this.btnNewVersionCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnNewVersionCancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnNewVersionCancel.DownBack = null;
            this.btnNewVersionCancel.InheritColor = false;
            this.btnNewVersionCancel.Location = new System.Drawing.Point(392, 330);
            this.btnNewVersionCancel.MouseBack = null;
            this.btnNewVersionCancel.Name = Resources3.StringTable.GetString(10762);
            this.btnNewVersionCancel.NormlBack = null;
            this.btnNewVersionCancel.Size = new System.Drawing.Size(75, 23);
            this.btnNewVersionCancel.TabIndex = 1;
            this.btnNewVersionCancel.Text = Resources3.StringTable.GetString(4516);
            this.btnNewVersionCancel.UseVisualStyleBackColor = false;
            this.btnNewVersionCancel.Click += new System.EventHandler(this.btnCancel_Click);

            this.btnUpdate.BackColor = System.Drawing.Color.Transparent;
            this.btnUpdate.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnUpdate.DownBack = null;
            this.btnUpdate.InheritColor = false;
            this.btnUpdate.Location = new System.Drawing.Point(305, 330);
            this.btnUpdate.MouseBack = null;
            this.btnUpdate.Name = Resources3.StringTable.GetString(151972);
            this.btnUpdate.NormlBack = null;
            this.btnUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnUpdate.TabIndex = 1;
            this.btnUpdate.Text = Resources3.StringTable.GetString(152000);
            this.btnUpdate.UseVisualStyleBackColor = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);

            this.webBrowserNotes.Location = new System.Drawing.Point(3, 3);
            this.webBrowserNotes.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserNotes.Name = Resources3.StringTable.GetString(116380);
            this.webBrowserNotes.Size = new System.Drawing.Size(475, 321);
            this.webBrowserNotes.TabIndex = 0;

            this.panelChecking.BackColor = System.Drawing.Color.Transparent;
            this.panelChecking.Controls.Add(this.lblChecking);
            this.panelChecking.Controls.Add(this.progressChecking);
            this.panelChecking.Controls.Add(this.btnCheckingCancel);
            this.panelChecking.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.panelChecking.DownBack = null;
            this.panelChecking.Location = new System.Drawing.Point(7, 49);
            this.panelChecking.MouseBack = null;
            this.panelChecking.Name = Resources3.StringTable.GetString(152008);
            this.panelChecking.NormlBack = null;
            this.panelChecking.Size = new System.Drawing.Size(481, 359);
            this.panelChecking.TabIndex = 0;

            this.lblChecking.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lblChecking.AutoSize = true;
            this.lblChecking.BackColor = System.Drawing.Color.Transparent;
            this.lblChecking.BorderColor = System.Drawing.Color.White;
            this.lblChecking.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (134)));
            this.lblChecking.Location = new System.Drawing.Point(21, 61);
            this.lblChecking.Name = Resources3.StringTable.GetString(1026);
            this.lblChecking.Size = new System.Drawing.Size(113, 17);
            this.lblChecking.TabIndex = 3;
            this.lblChecking.Text = Resources3.StringTable.GetString(152030);

            this.progressChecking.Back = null;
            this.progressChecking.BackColor = System.Drawing.Color.Transparent;
            this.progressChecking.BarBack = null;
            this.progressChecking.ForeColor = System.Drawing.Color.Red;
            this.progressChecking.Location = new System.Drawing.Point(18, 86);
            this.progressChecking.Name = Resources3.StringTable.GetString(152056);
            this.progressChecking.Size = new System.Drawing.Size(449, 23);
            this.progressChecking.TabIndex = 2;

            this.btnCheckingCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCheckingCancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnCheckingCancel.DownBack = null;
            this.btnCheckingCancel.InheritColor = false;
            this.btnCheckingCancel.Location = new System.Drawing.Point(392, 330);
            this.btnCheckingCancel.MouseBack = null;
            this.btnCheckingCancel.Name = Resources3.StringTable.GetString(152082);
            this.btnCheckingCancel.NormlBack = null;
            this.btnCheckingCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCheckingCancel.TabIndex = 1;
            this.btnCheckingCancel.Text = Resources3.StringTable.GetString(4516);
            this.btnCheckingCancel.UseVisualStyleBackColor = false;
            this.btnCheckingCancel.Click += new System.EventHandler(this.btnCancel_Click);

            this.panelMessage.BackColor = System.Drawing.Color.Transparent;
            this.panelMessage.Controls.Add(this.lblMessage);
            this.panelMessage.Controls.Add(this.btnOk);
            this.panelMessage.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.panelMessage.DownBack = null;
            this.panelMessage.Location = new System.Drawing.Point(7, 49);
            this.panelMessage.MouseBack = null;
            this.panelMessage.Name = Resources3.StringTable.GetString(152114);
            this.panelMessage.NormlBack = null;
            this.panelMessage.Size = new System.Drawing.Size(481, 359);
            this.panelMessage.TabIndex = 0;

            this.lblMessage.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lblMessage.AutoSize = true;
            this.lblMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage.BorderColor = System.Drawing.Color.White;
            this.lblMessage.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (134)));
            this.lblMessage.Location = new System.Drawing.Point(60, 108);
            this.lblMessage.Name = Resources3.StringTable.GetString(148460);
            this.lblMessage.Size = new System.Drawing.Size(236, 17);
            this.lblMessage.TabIndex = 3;
            this.lblMessage.Text = Resources3.StringTable.GetString(152134);

            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnOk.DownBack = null;
            this.btnOk.InheritColor = false;
            this.btnOk.Location = new System.Drawing.Point(392, 330);
            this.btnOk.MouseBack = null;
            this.btnOk.Name = Resources3.StringTable.GetString(15966);
            this.btnOk.NormlBack = null;
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = Resources3.StringTable.GetString(11226);
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);

            this.panelDownloading.BackColor = System.Drawing.Color.Transparent;
            this.panelDownloading.Controls.Add(this.lblDownloadStatus);
            this.panelDownloading.Controls.Add(this.progressDownload);
            this.panelDownloading.Controls.Add(this.btnDownloadCancel);
            this.panelDownloading.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.panelDownloading.DownBack = null;
            this.panelDownloading.Location = new System.Drawing.Point(7, 49);
            this.panelDownloading.MouseBack = null;
            this.panelDownloading.Name = Resources3.StringTable.GetString(152176);
            this.panelDownloading.NormlBack = null;
            this.panelDownloading.Size = new System.Drawing.Size(481, 359);
            this.panelDownloading.TabIndex = 0;

            this.lblDownloadStatus.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lblDownloadStatus.AutoSize = true;
            this.lblDownloadStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblDownloadStatus.BorderColor = System.Drawing.Color.White;
            this.lblDownloadStatus.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (134)));
            this.lblDownloadStatus.Location = new System.Drawing.Point(21, 61);
            this.lblDownloadStatus.Name = Resources3.StringTable.GetString(13756);
            this.lblDownloadStatus.Size = new System.Drawing.Size(113, 17);
            this.lblDownloadStatus.TabIndex = 3;
            this.lblDownloadStatus.Text = Resources3.StringTable.GetString(152204);

            this.progressDownload.Back = null;
            this.progressDownload.BackColor = System.Drawing.Color.Transparent;
            this.progressDownload.BarBack = null;
            this.progressDownload.ForeColor = System.Drawing.Color.Red;
            this.progressDownload.Location = new System.Drawing.Point(18, 86);
            this.progressDownload.Name = Resources3.StringTable.GetString(13826);
            this.progressDownload.Size = new System.Drawing.Size(449, 23);
            this.progressDownload.TabIndex = 2;

            this.btnDownloadCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnDownloadCancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnDownloadCancel.DownBack = null;
            this.btnDownloadCancel.InheritColor = false;
            this.btnDownloadCancel.Location = new System.Drawing.Point(392, 330);
            this.btnDownloadCancel.MouseBack = null;
            this.btnDownloadCancel.Name = Resources3.StringTable.GetString(11504);
            this.btnDownloadCancel.NormlBack = null;
            this.btnDownloadCancel.Size = new System.Drawing.Size(75, 23);
            this.btnDownloadCancel.TabIndex = 1;
            this.btnDownloadCancel.Text = Resources3.StringTable.GetString(4516);
            this.btnDownloadCancel.UseVisualStyleBackColor = false;
            this.btnDownloadCancel.Click += new System.EventHandler(this.btnDownloadCancel_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(495, 416);
            this.Controls.Add(this.panelMessage);
            this.Controls.Add(this.panelDownloading);
            this.Controls.Add(this.panelChecking);
            this.Controls.Add(this.panelNewVersion);
            this.Name = Resources3.StringTable.GetString(152230);
            this.Text = Resources3.StringTable.GetString(152258);
            this.panelNewVersion.ResumeLayout(false);
            this.panelChecking.ResumeLayout(false);
            this.panelChecking.PerformLayout();
            this.panelMessage.ResumeLayout(false);
            this.panelMessage.PerformLayout();
            this.panelDownloading.ResumeLayout(false);
            this.panelDownloading.PerformLayout();
            this.ResumeLayout(false);
        }

        private void OnProgressTimer(object state)
        {
            if (!this.Created) {
                return;
            }
            this.BeginInvoke(new System.Threading.ThreadStart(AdvanceCheckingProgress), null);
        }

        private void AdvanceCheckingProgress()
        {
            try {
                if (progressChecking.Value < 50) {
                    progressChecking.Value += 2;
                    if (progressChecking.Value >= 50) {
                        progressTimer.Change(300, 300);
                    }
                } else
                    progressChecking.Value += (100 - progressChecking.Value) / 10;
            } catch {
            }
        }
    }
}
