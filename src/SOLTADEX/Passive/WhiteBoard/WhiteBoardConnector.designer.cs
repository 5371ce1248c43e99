namespace SOLTADEX.Passive.WhiteBoard
{
    using PaintFramework.Application;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using SOLTADEX.Paint.Messages.Passive;

    public partial class WhiteBoardConnector
    {
        private System.ComponentModel.IContainer components;
        private ViewEditor viewEditor;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.viewEditor = new ViewEditor();
            base.SuspendLayout();
            this.viewEditor.ArrowKeyEnabled = true;
            this.viewEditor.DisplayBorder = false;
            this.viewEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewEditor.KeyMoveDistance = 1;
            this.viewEditor.Location = new System.Drawing.Point(0, 0);
            this.viewEditor.Name = "viewEditor";
            this.viewEditor.ReadOnly = false;
            this.viewEditor.Size = new System.Drawing.Size(0x2b8, 0xad);
            this.viewEditor.TabIndex = 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.viewEditor);
            base.Name = "WhiteBoardViewer";
            base.Size = new System.Drawing.Size(0x2b8, 0xad);
            base.ResumeLayout(false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public WhiteBoardConnector()
        {
            this.components = null;
            this.connectorState = ConnectionState.Disconnected;
            this.disconnectRequested = false;
            this.timeout4LoadContent = 0x78;
            this.work = null;
            this.autoReconnect = true;
            this.backImageOfPage = null;
            this.pageSize = new Size(800, 600);
            this.sendingParas = new WhitBoardDataSendingParas(0x800, 0);
            this.InitializeComponent();
            this.viewEditor.DisplayBorder = true;
            base.Disposed += new EventHandler(this.OnDisposed);
            this.viewEditor.Enabled = false;
            this.SetCursor(Cursors.No);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnDisposed(object sender, EventArgs e)
        {
            this.Disconnect();
            // A closed board is not loaded again when the session logs on again.
            if (this.channelSession != null)
            {
                this.channelSession.RemoveLogonCompleted(new ESBasic.CbGeneric<Channel.Session.ChannelSession>(this.OnChannelSessionLost));
                this.channelSession.RemoveRelogonCompleted(new ESBasic.CbGeneric<Channel.Session.ChannelSession>(this.OnRelogonCompleted));
            }
        }
    }
}
