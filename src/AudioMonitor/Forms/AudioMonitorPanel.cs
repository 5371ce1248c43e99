// Stands in for the lost voice-chat panel the private chat window puts in its voice tab: once the
// chat has a multimedia manager it connects to the contact's microphone (the owner named by
// SetConnectionName) and shows how the connection stands; ReleaseMultimedia hangs up. Its accept,
// refuse and hang-up buttons report the user's choice to the chat window.
using System.Drawing;
using System.Windows.Forms;
using ESBasic;
using SOLTADEX.Passive;
using SOLTADEX.Passive.Audio;

namespace AudioMonitor.Forms
{
    internal class AudioMonitorPanel : UserControl
    {
        private Label stateLabel;
        private string connectionName;
        private IMultimediaManager multimediaManager;
        private MicrophoneConnector microphoneConnector;
        private CbGeneric<ZenroNex.mftguOUsrAEhuefYvW> choiceMade;

        public AudioMonitorPanel()
        {
            this.stateLabel = new Label();
            this.SuspendLayout();
            this.stateLabel.Dock = DockStyle.Fill;
            this.stateLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.Controls.Add(this.stateLabel);
            foreach (ZenroNex.mftguOUsrAEhuefYvW choice in new[] { ZenroNex.mftguOUsrAEhuefYvW.Accept, ZenroNex.mftguOUsrAEhuefYvW.Refuse, ZenroNex.mftguOUsrAEhuefYvW.HangUp })
            {
                Button button = new Button();
                button.Name = button.Text = choice.ToString();
                button.Dock = DockStyle.Bottom;
                button.Click += delegate { if (this.choiceMade != null) this.choiceMade(choice); };
                this.Controls.Add(button);
            }
            this.Name = "AudioMonitorPanel";
            this.Size = new Size(300, 120);
            this.ResumeLayout(false);
        }

        /// <summary>Set by the chat window while a voice chat is asked for or under way.</summary>
        public bool MediaEnabled { get; set; }

        /// <summary>True while the contact's microphone is connected.</summary>
        public bool MultimediaReady
        {
            get { return this.microphoneConnector != null && this.microphoneConnector.Connected; }
        }

        /// <summary>The contact whose microphone this panel connects to.</summary>
        public void SetConnectionName(string name)
        {
            this.connectionName = name;
        }

        /// <summary>Adds a handler for the user's choice on the panel's buttons.</summary>
        public void AddChoiceMadeListener(CbGeneric<ZenroNex.mftguOUsrAEhuefYvW> handler)
        {
            this.choiceMade = (CbGeneric<ZenroNex.mftguOUsrAEhuefYvW>)System.Delegate.Combine(this.choiceMade, handler);
        }

        public void AttachMultimediaManager(IMultimediaManager manager)
        {
            this.ReleaseMultimedia();
            this.multimediaManager = manager;
            if (manager == null || string.IsNullOrEmpty(this.connectionName))
            {
                return;
            }
            this.microphoneConnector = new MicrophoneConnector();
            this.microphoneConnector.ConnectEnded += new CbGeneric<ConnectResult>(this.OnConnectEnded);
            this.microphoneConnector.Disconnected += new CbGeneric<ConnectorDisconnectedType>(this.OnDisconnected);
            this.microphoneConnector.BeginConnect(this.connectionName);
        }

        public void ReleaseMultimedia()
        {
            if (this.microphoneConnector != null)
            {
                this.microphoneConnector.ConnectEnded -= new CbGeneric<ConnectResult>(this.OnConnectEnded);
                this.microphoneConnector.Disconnected -= new CbGeneric<ConnectorDisconnectedType>(this.OnDisconnected);
                this.microphoneConnector.Disconnect();
                this.microphoneConnector.Dispose();
                this.microphoneConnector = null;
            }
            if (this.multimediaManager != null && !string.IsNullOrEmpty(this.connectionName))
            {
                this.multimediaManager.DisconnectGuest(this.connectionName, SOLTADEX.MultimediaDeviceType.Microphone, false);
            }
            this.multimediaManager = null;
        }

        private void OnConnectEnded(ConnectResult result)
        {
            this.ShowState(result.ToString());
        }

        private void OnDisconnected(ConnectorDisconnectedType type)
        {
            this.ShowState(type.ToString());
        }

        private void ShowState(string text)
        {
            if (this.IsDisposed)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new CbGeneric<string>(this.ShowState), text);
                return;
            }
            this.stateLabel.Text = text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.ReleaseMultimedia();
            }
            base.Dispose(disposing);
        }
    }
}
