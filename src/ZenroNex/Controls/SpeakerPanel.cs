using System;
using System.Windows.Forms;

using SOLTADEX.Passive.Audio;
using SOLTADEX.Passive;
using SOLTADEX.Passive.MultiChat;

namespace ZenroNex.Controls
{
    public partial class SpeakerPanel : UserControl
    {
        public SpeakerPanel(): base()
        {
            InitializeComponent();
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            this.UpdateStyles();
        }

        private IChatUnit curUnit = null;
        public string MemberID
        {
            get 
            {
                if (this.curUnit == null)
                {
                    return null;
                }
                return this.curUnit.MemberID;
            }
        }

        public void Initialize(IChatUnit unit)
        {
            this.curUnit = unit;

            // The handlers are attached before BeginConnect so that an early ConnectEnded is not
            // missed.
            this.label_UserID.Text = unit.MemberID;

            ((MicrophoneConnector)this.curUnit.MicrophoneConnector).ConnectEnded += new ESBasic.CbGeneric<ConnectResult>(SpeakerPanel_ConnectEnded);
            this.curUnit.MicrophoneConnector.OwnerOutputChanged += new ESBasic.CbGeneric(Connector_OwnerOutputChanged);
            ((MicrophoneConnector)this.curUnit.MicrophoneConnector).AudioDataReceived += new ESBasic.CbGeneric<byte[]>(SpeakerPanel_AudioDataReceived);
            
            ((MicrophoneConnector)this.curUnit.MicrophoneConnector).BeginConnect(unit.MemberID);
        }

        /// <summary>
        /// This overload leaves curUnit null, so MemberID returns null and the microphone icon and
        /// meter are hidden.
        /// </summary>
        public void Initialize(string curUserID)
        {
            this.label_UserID.Text = curUserID;
            this.pictureBox_Mic.Visible = false;
            this.decibelDisplayer.Visible = false;
        }

        private void SpeakerPanel_AudioDataReceived(byte[] data)
        {
            this.decibelDisplayer.DisplayAudioData(data);
        }

        /// <summary>
        /// Connector events may arrive off the UI thread, so both handlers re-post themselves
        /// through BeginInvoke before touching controls.
        /// </summary>
        private void Connector_OwnerOutputChanged()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ESBasic.CbGeneric(Connector_OwnerOutputChanged));
                return;
            }

            this.DisplayIcon(); 
        }

        private ConnectResult connectResult;
        private void SpeakerPanel_ConnectEnded(ConnectResult result)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ESBasic.CbGeneric<ConnectResult>(SpeakerPanel_ConnectEnded), new object[] { result });
                return;
            }

            this.connectResult = result;
            this.DisplayIcon();
        }

        /// <summary>
        /// Icon indices follow the designer's image list: 0 speaking, 1 muted or not holding the
        /// microphone, 2 no connection. Any result other than ConnectSucceed shows icon 2 with the
        /// result name as the tooltip.
        /// </summary>
        private void DisplayIcon()
        {
            if (this.connectResult != ConnectResult.Succeed)
            {
                this.pictureBox_Mic.BackgroundImage = this.imageList_Mic.Images[2];
                this.toolTip.SetToolTip(this.pictureBox_Mic, this.connectResult.ToString());
                return;
            }

            // The meter runs only while the member holds the microphone unmuted, and is switched
            // back on at the end.
            this.decibelDisplayer.Working = false;
            if (!this.curUnit.MicrophoneConnector.OwnerOutput)
            {
                this.pictureBox_Mic.BackgroundImage = this.imageList_Mic.Images[1];
                this.toolTip.SetToolTip(this.pictureBox_Mic, "抢麦");
                return;
            }

            if (this.curUnit.MicrophoneConnector.Mute)
            {
                this.pictureBox_Mic.BackgroundImage = this.imageList_Mic.Images[1];
                this.toolTip.SetToolTip(this.pictureBox_Mic, "暂时放弃发言权");
                return;
            }

            this.pictureBox_Mic.BackgroundImage = this.imageList_Mic.Images[0];
            this.toolTip.SetToolTip(this.pictureBox_Mic, "正在发言");
            this.decibelDisplayer.Working = true;
        }

        private void pictureBox_Mic_Click(object sender, EventArgs e)
        {
            // Muting only applies while the member holds the microphone. Otherwise the click does
            // nothing.
            if (!this.curUnit.MicrophoneConnector.OwnerOutput)
            {
                return;
            }
            
            this.curUnit.MicrophoneConnector.Mute = !this.curUnit.MicrophoneConnector.Mute;
            // The icon is refreshed here because the handlers above only react to connection and
            // ownership changes.
            this.DisplayIcon();
        }
    }
}
