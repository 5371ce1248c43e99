using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using ESBasic;

using PaintFramework.Application;

using SOLTADEX.Paint.Messages.Passive;
using Channel.Session;
using MultimediaClient;


namespace SOLTADEX.Passive.WhiteBoard
{
    /// <summary>
    /// 用于白板的连接器。
    /// </summary>
    public partial class WhiteBoardConnector : UserControl, IMultimediaConnector
    {
        private WBOutter outter;
        private ChannelSession channelSession;
        internal string ownerId;
        private volatile ConnectionState connectorState;
        private volatile bool disconnectRequested;
        private int timeout4LoadContent;
        private Work work;
        private bool autoReconnect;
        private Image backImageOfPage;
        private Size pageSize;
        private WhitBoardDataSendingParas sendingParas;

        /// <summary>
        /// 当连接目标多媒体设备的尝试（由BeginConnect发起）结束时，触发此事件。事件参数说明了连接的结果。
        /// </summary>
        [Description("当连接目标多媒体设备的尝试（由BeginConnect发起）结束时，触发此事件。事件参数说明了连接的结果。")]
        public event CbGeneric<ConnectResult> ConnectEnded;

        /// <summary>
        /// 当与目标多媒体设备的连接断开时，触发该事件。
        /// </summary>
        [Description("当与目标多媒体设备的连接断开时，触发该事件。")]
        public event CbGeneric<ConnectorDisconnectedType> Disconnected;       
                 

        /// <summary>
        /// 设备主人的UserID
        /// </summary>
        [Description("设备主人的UserID")]
        public string OwnerID
        {
            get
            {
                return this.ownerId;
            }
        }
        /// <summary>
        /// 目标多媒体设备的类型。
        /// </summary>
        [Description("目标多媒体设备的类型。")]
        public MultimediaDeviceType MultimediaDeviceType
        {
            get
            {
                return MultimediaDeviceType.WhiteBoard;
            }
        }
        /// <summary>
        /// 与目标设备是否已连接？
        /// </summary>  
        [Description("与目标设备是否已连接？")]
        public bool Connected
        {
            get
            {
                return this.connectorState == ConnectionState.Connected;
            }
        }


        /// <summary>
        /// 当调用BeginConnect连接Owner的设备时，如果Owner不在线，则等待对方上线的最长时间。如果超过这个时间，owner还没连接上来，则BeginConnect的结果仍然为TargetUserOffline。单位：秒。
        /// </summary>
        [Description("当调用BeginConnect连接Owner的设备时，如果Owner不在线，则等待对方上线的最长时间。如果超过这个时间，owner还没连接上来，则BeginConnect的结果仍然为TargetUserOffline。单位：秒。")]
        public int WaitOwnerOnlineSpanInSecs
        {
            get
            {
                return 0; //白板不存在owner不在线的情形，永远处于online的状态。
            }
            // The value is ignored, so the getter always returns 0.
            set
            {
                //do nothing
            }
        }          

                      
        /// <summary>
        /// 发起对目标设备的连接。通过连接完成事件以及连接断开事件追踪结果。
        /// </summary>       
        /// <param name="destUserID">目标USERID。即目标多媒体设备的持有者。</param>    
        public void BeginConnect(string destUserID)
        {            
            MultimediaManager manager = (MultimediaManager)MultimediaManagerFactory.GetSingleton();
            ChannelSession session = manager.GetDeviceChannel(this.MultimediaDeviceType);
            // A missing whiteboard channel is reported through ConnectEnded as TargetUserOffline
            // instead of being thrown, unlike the checks below.
            if (session == null)
            {
                if (this.ConnectEnded != null)
                {
                    this.ConnectEnded(ConnectResult.TargetUserOffline);
                }
                return;
            }
            this.channelSession = session;

            // These checks run before any state changes, so a thrown exception leaves the
            // connector state and owner unchanged.
            if (this.channelSession.GetAuthorization().Authorized(this.MultimediaDeviceType) == false)
            {
                throw new Exception(string.Format("Not authorized to use {0}.", this.MultimediaDeviceType));
            }

            if (this.channelSession.Connected == false)
            {
                throw new Exception("The channel session is not connected.");
            }

            if (this.channelSession.HasDeviceId(this.MultimediaDeviceType, destUserID))
            {
                bool connectingSelf = this.MultimediaDeviceType == MultimediaDeviceType.WhiteBoard && destUserID == this.channelSession.GetUserId();
                if (!connectingSelf)
                {
                    throw new Exception(string.Format("Only support connecting self ({0}) in version {1}, used to WhiteBoardViewer and WhiteBoardSignIn and WhiteBoardRTDetail.", destUserID, this.MultimediaDeviceType));
                }
            }

            // One owner at a time. A second call while Connected throws. A call while Connecting
            // is ignored, and the running attempt keeps its original owner.
            if (this.connectorState == ConnectionState.Connected)
            {
                throw new Exception("The connector is busying in another connection.");
            }

            if (this.connectorState == ConnectionState.Connecting)
            {
                return;
            }

            // Removed first, so a board connected again keeps one handler of each.
            this.channelSession.RemoveLogonCompleted(new CbGeneric<ChannelSession>(this.OnChannelSessionLost));
            this.channelSession.RemoveRelogonCompleted(new CbGeneric<ChannelSession>(this.OnRelogonCompleted));
            this.channelSession.AddLogonCompleted(new CbGeneric<ChannelSession>(this.OnChannelSessionLost));
            this.channelSession.AddRelogonCompleted(new CbGeneric<ChannelSession>(this.OnRelogonCompleted));
            this.ownerId = destUserID;
            // Clears a Disconnect request left over from an earlier attempt.
            this.disconnectRequested = false;
            // The state must be Connecting before the worker starts, so that a Disconnect arriving
            // during loading is deferred rather than dropped.
            this.connectorState = ConnectionState.Connecting;
            // Loading runs on a thread-pool thread through delegate BeginInvoke, so this call
            // returns at once and ConnectEnded fires on that worker thread.
            CbGeneric thread = new CbGeneric(BeginConnectCore);
            thread.BeginInvoke(null, null);
        }

        /// <summary>
        /// Only when AutoReconnect is on, the board for the last ownerId is reloaded on a worker
        /// thread. This reuses the stored session and skips the checks in BeginConnect.
        /// </summary>
        private void OnRelogonCompleted(ChannelSession session)
        {
            if (this.autoReconnect)
            {
                CbGeneric thread = new CbGeneric(BeginConnectCore);
                thread.BeginInvoke(null, null);
            }
        }
    }
}
