using System;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using ServiceHost;
using AudioPlayback;
using ObjectSerialization;
using Serialization3;

namespace SOLTADEX.Passive.Audio
{
    /// <summary>
    /// 被动连接（单向流）。用于接收对方的麦克风音频。
    /// </summary>
    public class MicrophoneConnector : BaseConnectorComponent, IMultimediaConnector
    {
        public MicrophoneConnector()
        {
            this.InitializeComponent();
        }

        public MicrophoneConnector(IContainer container) : base(container)
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 当接收到目标用户的麦克风的数据时，触发该事件。（解码后的数据，20ms）
        /// </summary>
        [Description("当接收到目标用户的麦克风的数据时，触发该事件。（解码后的数据，20ms）")]
        public event ESBasic.CbGeneric<byte[]> AudioDataReceived;

        /// <summary>
        /// 目标多媒体设备的类型。
        /// </summary>
        [Description("目标多媒体设备的类型。")]
        public override MultimediaDeviceType MultimediaDeviceType
        {
            get { return MultimediaDeviceType.Microphone; }
        }

        private bool springReceivedEventWhenMute = false;
        /// <summary>
        /// 当Mute属性设置为true时，不会播放接收到的数据，但是，此时需要触发AudioDataReceived事件吗？默认值为false。
        /// </summary>
        [Description("当Mute属性设置为true时，不会播放接收到的数据，但是，此时需要触发AudioDataReceived事件吗？默认值为false。")]
        public bool SpringReceivedEventWhenMute
        {
            get { return this.springReceivedEventWhenMute; }
            set
            {
                this.springReceivedEventWhenMute = value;
                this.ControlReceiving();
            }
        }
      

        private bool mute = false;
        /// <summary>
        /// 是否静音。
        /// </summary>
        [Description("是否静音。")]
        public bool Mute
        {
            get { return this.mute; }
            set 
            {
                this.mute = value;

                // Drops whatever the shared player already holds for the owner, so queued audio
                // stops at once instead of draining after mute. Skipped while no owner is set.
                if (this.mute && null != this.ownerUserId)
                {
                    GetPlayer().ClearEntry(this.ownerUserId);
                }

                this.ControlReceiving();
            }
        }

        /// <summary>
        /// 用于控制接收数据的阀门。
        /// </summary>
        private void ControlReceiving()
        {
            // Settings changed before connecting only take effect when OnConnectSucceed calls this
            // method.
            if (!this.Connected)
            {
                return;
            }

            // Three states: unmuted means receive and play; muted with the event wanted means
            // receive without playing; otherwise receiving stops.
            if (!this.mute)
            {
                GetPlayer().UpdateEntry(this.ownerUserId, IEntryListener.ReceivingAndPlaying);
                return;
            }

            if (this.springReceivedEventWhenMute)
            {
                GetPlayer().UpdateEntry(this.ownerUserId, IEntryListener.ReceivingButNoPlaying);
            }
            else
            {
                GetPlayer().UpdateEntry(this.ownerUserId, IEntryListener.NotReceiving);
            }
        }

        /// <summary>
        /// 获取本地的音频播放器。
        /// </summary>
        private static AudioPlayer GetPlayer()
        {
            // One player is shared by all connectors, so each one works only on the entry keyed by
            // its own owner's user ID.
            return SingletonHost.CurrentInstance().GetStore().SampleSource();
        }

        #region OwnerOutput
        private bool ownerOutput = false;
        /// <summary>
        /// Owner是否输出了音频。
        /// </summary>
        [Description("Owner是否输出了音频。")]
        public bool OwnerOutput
        {
            get { return this.ownerOutput; }
        }

        /// <summary>
        /// 当Owner音频输出控制改变时，触发此事件。
        /// </summary>
        [Description("当Owner音频输出控制改变时，触发此事件。")]
        public event ESBasic.CbGeneric OwnerOutputChanged;

        #endregion
        
        internal override void OnConnectSucceed()
        {
            this.ControlReceiving();

            // Command 1 asks for the owner's current output state. The entry is enabled from the
            // reply before any remote command handler is attached.
            byte[] data = this.peer.QueryDevice(this.ownerUserId, this.MultimediaDeviceType, 1, null);
            MicResponseContract response = PropertySerializer.GetInstance().Deserialize<MicResponseContract>(data, 0);
            this.ownerOutput = response.OutputAudio;
            GetPlayer().SetEntryEnabled(this.ownerUserId, this.ownerOutput);//本地设置

            SingletonHost.CurrentInstance().SetActive(true);
            this.peer.AddCommandReceived(new ESBasic.CbGeneric<string, MultimediaDeviceType, int, byte[]>(this.muticastResult_ReadData));
            this.peer.AddAudioDataReceived(new ESBasic.CbGeneric<string, byte[]>(this.ConnectionUnit_GetOneAudio));
            GetPlayer().PositionChanged += new ESBasic.CbGeneric<int>(this.player_PositionChanged);
            GetPlayer().DataReceived += new ESBasic.CbGeneric<string, byte[]>(this.player_DataReceived);
        }

        private void player_DataReceived(string userID, byte[] audioData)
        {
            if (userID == this.OwnerID && null != this.AudioDataReceived)
            {
                this.AudioDataReceived(audioData);
            }
        }

        private void muticastResult_ReadData(string userID, MultimediaDeviceType multimediaDeviceType, int commandId, byte[] data)
        {
            // Only command 0 from this owner's microphone carries the owner's output flag.
            if (userID != this.ownerUserId || multimediaDeviceType != this.MultimediaDeviceType || commandId != 0)
            {
                return;
            }

            // The flag is the first byte of the payload; any nonzero value counts as true.
            this.ownerOutput = BitConverter.ToBoolean(data, 0);
            GetPlayer().SetEntryEnabled(this.ownerUserId, this.ownerOutput);//本地设置
            if (null != this.OwnerOutputChanged)
            {
                this.OwnerOutputChanged();
            }
        }

        private void player_PositionChanged(int position)
        {
            // No position is reported for the local user's own microphone, or while the owner is
            // not outputting or the local user has muted.
            if (this.ownerUserId == this.peer.GetUserId() || !this.ownerOutput || this.mute)
            {
                return;
            }

            this.peer.SendCommand(this.ownerUserId, MultimediaDeviceType.Microphone, 0, BitConverter.GetBytes(position));
        }

        private void ConnectionUnit_GetOneAudio(string userID, byte[] data)
        {
            // Frames are dropped while disconnected or reconnecting, and when they come from other
            // users.
            if (!this.Connected || this.peer.IsReconnecting() || userID != this.ownerUserId)
            {
                return;
            }

            // While muted, frames are still pushed when the event is wanted, matching the entry
            // state set in ControlReceiving.
            if (!this.mute || this.springReceivedEventWhenMute)
            {
                GetPlayer().PushFrames(userID, data);
            }
        }

        internal override void OnDisconnect()
        {
            // OwnerOutput reads false after disconnect. OwnerOutputChanged is not raised for this
            // reset.
            this.ownerOutput = false;
            this.peer.RemoveCommandReceived(new ESBasic.CbGeneric<string, MultimediaDeviceType, int, byte[]>(this.muticastResult_ReadData));
            this.peer.RemoveAudioDataReceived(new ESBasic.CbGeneric<string, byte[]>(this.ConnectionUnit_GetOneAudio));

            // If the host is already gone, player cleanup is skipped, but the peer handlers above
            // have already been removed.
            if (null == SingletonHost.CurrentInstance())
            {
                return;
            }

            GetPlayer().DeleteEntry(this.ownerUserId);
            SingletonHost.CurrentInstance().SetActive(false);
            GetPlayer().PositionChanged -= new ESBasic.CbGeneric<int>(this.player_PositionChanged);
            GetPlayer().DataReceived -= new ESBasic.CbGeneric<string, byte[]>(this.player_DataReceived);
        }

        /// <summary>
        /// 通知Owner改变其音频输出。
        /// </summary>
        /// <param name="output">是否输出音频。</param>
        public void ChangeOwnerOutput(bool output)
        {
            // Command 2 asks the owner to switch its output. The local state changes only when the
            // owner replies with command 0.
            this.peer.SendCommand(this.OwnerID, this.MultimediaDeviceType, 2, BitConverter.GetBytes(output));
        }

        #region IDisposable 成员
        /// <summary>
        /// 释放该对象占用的资源时，被调用。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (null != this.container)
                {
                    this.container.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer container=null;
        private void InitializeComponent()
        {
            this.container = new System.ComponentModel.Container();

        }

        #endregion

    }
}
