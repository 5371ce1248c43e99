using ESBasic.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SOLTADEX.Server
{
    public class ServerForm : Form
    {
        IMultimediaServer server;
        private System.Threading.Timer monitorTimer;
        private bool reallyExit;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
        private System.Windows.Forms.Label startTimeCaptionLabel;
        private System.Windows.Forms.Label startTimeLabel;
        private System.Windows.Forms.Label userCountCaptionLabel;
        private System.Windows.Forms.Label userCountLabel;
        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.Label portCaptionLabel;
        private System.Windows.Forms.Label portLabel;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripLabel statusCaptionLabel;
        private System.Windows.Forms.ToolStripLabel statusLabel;
        private System.Windows.Forms.CheckBox busyGuesserCheckBox;

        public ServerForm(IMultimediaServer server)
        {
            this.InitializeComponent();
            // Keeps the tray tooltip in step with the window title.
            this.TextChanged += new EventHandler(ServerForm_TextChanged);

            portLabel.Text =  server.Port.ToString();
            startTimeLabel.Text = DateTime.Now.ToString();

            reallyExit = false;

            this.server = server;
            server.UserConnected += new ESBasic.CbGeneric<string>(m_oMultimediaServer_UserConnected);
            server.UserDisconnected += new ESBasic.CbGeneric<string>(m_oMultimediaServer_UserDisconnected);


            // The thread-pool timer refreshes the online count every second, starting after one
            // second, so the label stays current between connect and disconnect events.
            monitorTimer = new System.Threading.Timer(new System.Threading.TimerCallback(MonitorTimerCallback), null, 1000, 1000);
        }

        void ServerForm_TextChanged(object sender, EventArgs e)
        {
            this.notifyIcon.Text = this.Text;       
        }

        void m_oMultimediaServer_UserDisconnected(string obj)
        {
            // Server events may arrive on another thread; BeginInvoke re-posts this handler to the
            // UI thread without blocking the caller.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ESBasic.CbGeneric<string>(m_oMultimediaServer_UserDisconnected), new object[] { obj });
                return;
            }

            userCountLabel.Text = this.server.UserCount.ToString();

            statusLabel.Text  = string.Format("用户退出: {0} {1}", obj, DateTime.Now.ToString());
        }

        void m_oMultimediaServer_UserConnected(string obj)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ESBasic.CbGeneric<string>(m_oMultimediaServer_UserConnected), new object[] { obj });
                return;
            }
            userCountLabel.Text = this.server.UserCount.ToString();

            statusLabel.Text = string.Format("用户登录: {0} {1}", obj, DateTime.Now.ToString());
        }

        private void MonitorTimerCallback(object state)
        {
            // Timer callbacks run off the UI thread, so the call is re-posted to the form and
            // returns at once.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ESBasic.CbGeneric<object>(MonitorTimerCallback), new object[] { state });
                return;
            }
            this.userCountLabel.Text = this.server.UserCount.ToString();
        }

        private void exitMenuItem_Click(object sender, EventArgs e)
        {
            if (!WindowsHelper.ShowQuery("确定要退出服务器吗?"))
            {
                return;
            }

            // Must be set before Close so FormClosing lets the close go through.
            this.reallyExit = true;
            this.Close();
        }

        /// <summary>
        /// Closing only hides the window and cancels, unless the tray exit set reallyExit; only
        /// then is the server closed.
        /// </summary>
        private void ServerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!reallyExit)
            {
                Visible = false;
                e.Cancel = true;
                return;
            }

            server.Close();
        }

        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The tray icon is the way back to the window once closing has hidden it.
            Visible = !Visible;
        }


        /// <summary>
        /// The designer sets Checked before attaching this handler, so the server is only updated
        /// on a user change, not at startup.
        /// </summary>
        private void busyGuesserCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            server.AgileChannelBusyGuesserEnabled = busyGuesserCheckBox.Checked;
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerForm));
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startTimeCaptionLabel = new System.Windows.Forms.Label();
            this.startTimeLabel = new System.Windows.Forms.Label();
            this.userCountCaptionLabel = new System.Windows.Forms.Label();
            this.userCountLabel = new System.Windows.Forms.Label();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.portCaptionLabel = new System.Windows.Forms.Label();
            this.portLabel = new System.Windows.Forms.Label();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.statusCaptionLabel = new System.Windows.Forms.ToolStripLabel();
            this.statusLabel = new System.Windows.Forms.ToolStripLabel();
            this.busyGuesserCheckBox = new System.Windows.Forms.CheckBox();
            this.contextMenuStrip.SuspendLayout();
            this.groupBox.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.contextMenuStrip;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "多媒体服务器";
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(101, 26);
            // 
            // exitMenuItem
            // 
            this.exitMenuItem.Name = "exitMenuItem";
            this.exitMenuItem.Size = new System.Drawing.Size(100, 22);
            this.exitMenuItem.Text = "退出";
            this.exitMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
            // 
            // startTimeCaptionLabel
            // 
            this.startTimeCaptionLabel.Location = new System.Drawing.Point(7, 45);
            this.startTimeCaptionLabel.Name = "startTimeCaptionLabel";
            this.startTimeCaptionLabel.Size = new System.Drawing.Size(71, 23);
            this.startTimeCaptionLabel.TabIndex = 1;
            this.startTimeCaptionLabel.Text = "启动时间:";
            this.startTimeCaptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // startTimeLabel
            // 
            this.startTimeLabel.Location = new System.Drawing.Point(84, 45);
            this.startTimeLabel.Name = "startTimeLabel";
            this.startTimeLabel.Size = new System.Drawing.Size(204, 23);
            this.startTimeLabel.TabIndex = 1;
            this.startTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // userCountCaptionLabel
            // 
            this.userCountCaptionLabel.Location = new System.Drawing.Point(7, 78);
            this.userCountCaptionLabel.Name = "userCountCaptionLabel";
            this.userCountCaptionLabel.Size = new System.Drawing.Size(71, 23);
            this.userCountCaptionLabel.TabIndex = 1;
            this.userCountCaptionLabel.Text = "在线用户:";
            this.userCountCaptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // userCountLabel
            // 
            this.userCountLabel.Location = new System.Drawing.Point(84, 78);
            this.userCountLabel.Name = "userCountLabel";
            this.userCountLabel.Size = new System.Drawing.Size(204, 23);
            this.userCountLabel.TabIndex = 1;
            this.userCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.userCountLabel);
            this.groupBox.Controls.Add(this.userCountCaptionLabel);
            this.groupBox.Controls.Add(this.portCaptionLabel);
            this.groupBox.Controls.Add(this.portLabel);
            this.groupBox.Controls.Add(this.startTimeCaptionLabel);
            this.groupBox.Controls.Add(this.startTimeLabel);
            this.groupBox.Location = new System.Drawing.Point(11, 12);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(309, 113);
            this.groupBox.TabIndex = 3;
            this.groupBox.TabStop = false;
            // 
            // portCaptionLabel
            // 
            this.portCaptionLabel.Location = new System.Drawing.Point(7, 15);
            this.portCaptionLabel.Name = "portCaptionLabel";
            this.portCaptionLabel.Size = new System.Drawing.Size(71, 23);
            this.portCaptionLabel.TabIndex = 1;
            this.portCaptionLabel.Text = "端口:";
            this.portCaptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // portLabel
            // 
            this.portLabel.Location = new System.Drawing.Point(84, 15);
            this.portLabel.Name = "portLabel";
            this.portLabel.Size = new System.Drawing.Size(204, 23);
            this.portLabel.TabIndex = 1;
            this.portLabel.Text = "0";
            this.portLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStrip
            // 
            this.toolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusCaptionLabel,
            this.statusLabel});
            this.toolStrip.Location = new System.Drawing.Point(0, 162);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(332, 25);
            this.toolStrip.TabIndex = 4;
            this.toolStrip.Text = "toolStrip";
            // 
            // statusCaptionLabel
            // 
            this.statusCaptionLabel.Name = "statusCaptionLabel";
            this.statusCaptionLabel.Size = new System.Drawing.Size(44, 22);
            this.statusCaptionLabel.Text = "状态:";
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(20, 22);
            this.statusLabel.Text = "-";
            // 
            // busyGuesserCheckBox
            // 
            this.busyGuesserCheckBox.AutoSize = true;
            this.busyGuesserCheckBox.Checked = true;
            this.busyGuesserCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.busyGuesserCheckBox.Location = new System.Drawing.Point(12, 135);
            this.busyGuesserCheckBox.Name = "busyGuesserCheckBox";
            this.busyGuesserCheckBox.Size = new System.Drawing.Size(120, 16);
            this.busyGuesserCheckBox.TabIndex = 5;
            this.busyGuesserCheckBox.Text = "启用通道繁忙检测";
            this.busyGuesserCheckBox.UseVisualStyleBackColor = true;
            this.busyGuesserCheckBox.CheckedChanged += new System.EventHandler(this.busyGuesserCheckBox_CheckedChanged);
            // 
            // ServerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(332, 187);
            this.Controls.Add(this.busyGuesserCheckBox);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.groupBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ServerForm";
            this.Text = "多媒体服务器";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ServerForm_FormClosing);
            this.contextMenuStrip.ResumeLayout(false);
            this.groupBox.ResumeLayout(false);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
