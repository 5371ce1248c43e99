using System;
using System.Text;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using ESBasic;
using ESBasic.Loggers;
using ESBasic.Helpers;
using MultimediaClient;
using Channel.Session;

/*
 * 更新历史：
 *          20130310
 *              1.错误处理：异常后的连接，执行断开。
 */
namespace SOLTADEX.Passive
{
    /// <summary>
    /// 媒体通信连接器组件基类。
    /// </summary>
    public class BaseConnectorComponent : System.ComponentModel.Component,IMultimediaConnector
    {
        private System.ComponentModel.IContainer components = null;
        private object lockObj = new object();
        /// <summary>
        /// Volatile because BeginConnect and Connected read it without taking lockObj.
        /// </summary>
        private volatile ConnectionState connectStatus = ConnectionState.Disconnected;
        internal ChannelSession peer;
        private bool isDisposed = false;
        internal string ownerUserId;
        /// <summary>
        /// Passed unchanged to ConnectChannel. The default is 0.
        /// </summary>
        private int waitOwnerOnlineSpanInSecs = 0;
        private volatile bool connectCanceled = false;

        #region Dispose
        /// <summary>
        /// 构造函数
        /// </summary>
        public BaseConnectorComponent()
        {
            this.InitializeComponent();
        }

        public BaseConnectorComponent(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Monitor locks are reentrant, so Disconnect can take lockObj again on this thread.
            lock (lockObj)
            {
                if (isDisposed)
                {
                    return;
                }

                // Set before disconnecting, so a BeginConnect or BeginTryConnect that runs later
                // returns at its isDisposed check.
                isDisposed = true ;

                this.Disconnect();

                if (disposing && (components != null))
                {
                    components.Dispose();
                }

                base.Dispose(disposing);
            }
        }

        public bool IsDisposed
        {
            get { return isDisposed; }
        }

        #endregion

        /// <summary>
        /// 设备主人的UserID。
        /// </summary>
         [Description("设备主人的UserID。")]
        public string OwnerID
        {
            get { return ownerUserId; }
        }

         /// <summary>
         /// 与目标设备是否已连接？
         /// </summary>
         [Description("与目标设备是否已连接？")]
        public bool Connected
        {
             get { return this.connectStatus == ConnectionState.Connected; }
        }

        /// <summary>
        /// 多媒体设备类型
        /// </summary>
         [Description("多媒体设备类型")]
        public virtual SOLTADEX.MultimediaDeviceType MultimediaDeviceType
         {
             // Subclasses override this to pick a different device channel and authorization
             // check.
             get { return SOLTADEX.MultimediaDeviceType.Camera; }
         }

         /// <summary>
         /// 当调用BeginConnect连接Owner的设备时，如果Owner不在线，则等待对方上线的最长时间。如果超过这个时间，owner还没连接上来，则BeginConnect的结果仍然为TargetUserOffline。单位：秒。
         /// </summary>
         [Description("当调用BeginConnect连接Owner的设备时，如果Owner不在线，则等待对方上线的最长时间。如果超过这个时间，owner还没连接上来，则BeginConnect的结果仍然为TargetUserOffline。单位：秒。")]
         public int WaitOwnerOnlineSpanInSecs
         {
             get { return this.waitOwnerOnlineSpanInSecs; }
             set { this.waitOwnerOnlineSpanInSecs = value; }
         }

        /// <summary>
        /// 当与目标设备的连接断开时，触发该事件。
        /// </summary>
        [Description("当与目标设备的连接断开时，触发该事件。")]
        public event CbGeneric<ConnectorDisconnectedType> Disconnected;

        /// <summary>
        /// 当连接对方设备的尝试结束时，触发此事件。事件参数说明了连接的结果。
        /// </summary>
        [Description("当连接对方设备的尝试结束时，触发此事件。事件参数说明了连接的结果。")]
        public event CbGeneric<ConnectResult> ConnectEnded;

        /// <summary>
        /// 开始连接指定客户的。
        /// </summary>
        public void BeginConnect(string destUserID)
        {
            MultimediaManager manager = (MultimediaManager)SOLTADEX.Passive.MultimediaManagerFactory.GetSingleton();
            ChannelSession channel = manager.GetDeviceChannel(this.MultimediaDeviceType);

            if (this.isDisposed)
            {
                return;
            }

            if (channel == null)
            {
                if (this.ConnectEnded != null)
                {
                    this.ConnectEnded(ConnectResult.ChannelUnavailable);
                }
                return;
            }

            this.peer = channel;

            //modify by 20121107
            if (!this.peer.GetAuthorization().Authorized(this.MultimediaDeviceType))
            {
                if (this.ConnectEnded != null)
                {
                    this.ConnectEnded(ConnectResult.DeviceUnauthorized);
                }
                return;
            }

            if (!this.peer.Connected)
            {
                if (this.ConnectEnded != null)
                {
                    this.ConnectEnded(ConnectResult.ChannelUnavailable);
                }
                return;
            }

            if (this.peer.HasDeviceId(this.MultimediaDeviceType, destUserID))
            {
                // Viewing one's own camera is not reported as a repeated connection.
                bool isOwnCamera = this.MultimediaDeviceType == SOLTADEX.MultimediaDeviceType.Camera && destUserID == this.peer.GetUserId();
                if (!isOwnCamera)
                {
                    if (this.ConnectEnded != null)
                    {
                        this.ConnectEnded(ConnectResult.CantConnectRepeatly);
                    }
                    return;
                }
            }

            // Connecting again to the current owner reports Succeed without reconnecting.
            // Connecting to a different owner while connected throws.
            if (this.connectStatus == ConnectionState.Connected)
            {
                if (this.ownerUserId != destUserID)
                {
                    throw new Exception(Resources3.StringTable.GetString(186996));
                }

                if (this.ConnectEnded != null)
                {
                    this.ConnectEnded(ConnectResult.Succeed);
                }
                return;
            }

            // An attempt is already running and will raise ConnectEnded itself.
            if (this.connectStatus == ConnectionState.ConnectingTarget)
            {
                return;
            }

            // Owner, cancel flag and status are all set before the background call starts, so a
            // Disconnect made in between sees ConnectingTarget and cancels.
            this.ownerUserId = destUserID;
            this.connectCanceled = false;
            this.connectStatus = ConnectionState.ConnectingTarget;
           
            CbGeneric cb = new CbGeneric(BeginTryConnect);
            // Runs on a thread-pool thread and BeginConnect returns at once. The outcome arrives
            // only through ConnectEnded.
            cb.BeginInvoke(null, null);
        }

        /// <summary>
        /// 开始连接。
        /// </summary>
        private void BeginTryConnect()
        {
            ConnectResult result = ConnectResult.ExceptionOccured;
            bool isSucceed = false;            

            lock (this.lockObj)
            {
                try
                {
                    // These early returns skip the ConnectEnded raised at the end of the lock.
                    if (this.isDisposed)
                    {
                        return;
                    }

                    if (this.connectCanceled)
                    {
                        this.connectStatus = ConnectionState.Disconnected;
                        return;
                    }

                    if (this.Connected)
                    {
                        return;
                    }

                    this.OnConnecting();

                    // This blocks while holding lockObj, so a Disconnect or owner event arriving
                    // meanwhile waits until the attempt ends. It then finds Connected or
                    // Disconnected and never sets connectCanceled.
                    result = this.peer.ConnectChannel(this.ownerUserId, this.MultimediaDeviceType, this.waitOwnerOnlineSpanInSecs);

                    this.connectStatus = (isSucceed = ( result == ConnectResult.Succeed )) ? ConnectionState.Connected : ConnectionState.Disconnected;

                    if (isSucceed)
                    {
                        // Handlers are attached only after a successful connect, so owner and
                        // channel events cannot tear down a half-made connection.
                        this.peer.AddFriendOffline(new CbGeneric<ChannelSession, string>(Target_Offline));
                        this.peer.AddLogonCompleted(new CbGeneric<ChannelSession>(UserOnlineWatch));
                        this.peer.AddDeviceStatusChanged(new CbGeneric<string, SOLTADEX.MultimediaDeviceType>(OwnerOnlineWatch));
                        this.peer.AddDeviceId(this.MultimediaDeviceType, this.ownerUserId);
                        this.OnConnectSucceed();
                    }
                }
                catch (Exception err)
                {
                    result = ConnectResult.ExceptionOccured;
                    if (err is TimeoutException)
                    {
                        result = ConnectResult.Timeout;
                    }
                    else if (!this.peer.Connected)
                    {
                        result = ConnectResult.SelfOffline;
                    }
                    else
                    {
                        if (this.peer.IsSecureChannel())
                        {
                            this.peer.GetLogger().Log(err, String.Format(Resources3.StringTable.GetString(187134), this.ownerUserId, this.MultimediaDeviceType), ErrorLevel.Standard);
                        }
                    }

                    // If the exception came after the status became Connected, the status is left
                    // alone so the Disconnect below tears the connection down.
                    if (this.connectStatus == ConnectionState.ConnectingTarget)
                    {
                        this.connectStatus = ConnectionState.Disconnected;
                    }

                    this.Disconnect();
                }

                // Reached on success, on a failed result and after an exception, with result
                // defaulting to ExceptionOccured.
                EventHelper.SpringEventSafelyAsyn(this.peer.GetLogger(), Resources3.StringTable.GetString(187060), this.ConnectEnded, result);
            }
        }

        /// <summary>
        /// 保持监听
        /// </summary>
        /// <param name="channel"></param>
        private void UserOnlineWatch(ChannelSession channel)
        { 
            // A logon completing again on this same channel ends the current connection as
            // GuestOffline.
            if(this.peer == channel)
            {
                this.onlUser_Offline( ConnectorDisconnectedType.GuestOffline );
            }
        }


        /// <summary>
        /// 监听的目标设备状态变化，则执行断开操作。
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="deviceType"></param>
        private void OwnerOnlineWatch(string userID, SOLTADEX.MultimediaDeviceType deviceType)
        {
            // Any status change of this device type for the owner counts as the owner
            // disconnecting.
            if (this.MultimediaDeviceType == deviceType && userID == this.ownerUserId)
            {
                this.onlUser_Offline( ConnectorDisconnectedType.OwnerActiveDisconnect );
            }
        }

        /// <summary>
        /// 监听的目标离线。
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="userID"></param>
        private void Target_Offline(ChannelSession channel, string userID)
        {
            if (userID == this.ownerUserId)
            {
                this.onlUser_Offline(ConnectorDisconnectedType.OwnerOffline);
            }
        }

        /// <summary>
        /// 断开与目标连接。（正常断开）
        /// </summary>
        public void Disconnect()
        {
            this.onlUser_Offline(ConnectorDisconnectedType.GuestActiveDisconnect);
        }

        /// <summary>
        /// 执行与目标断开的操作。
        /// </summary>
        private void onlUser_Offline(ConnectorDisconnectedType type)
        {
            try
            {
                lock (this.lockObj)
                {
                    // Cancelling only works in the window after BeginConnect set ConnectingTarget
                    // and before BeginTryConnect took the lock. In that window the background
                    // attempt returns without connecting.
                    if (this.connectStatus == ConnectionState.ConnectingTarget)
                    {
                        this.connectCanceled = true;
                        return;
                    }

                    if (this.connectStatus != ConnectionState.Connected)
                    {
                        return;
                    }

                    // Status changes first, so a second call (for example from both the offline
                    // and the device-status events) returns above, and Disconnected is raised once
                    // per connection.
                    this.connectStatus = ConnectionState.Disconnected;
                    this.peer.RemoveDeviceId(this.MultimediaDeviceType, this.ownerUserId);
                    this.peer.RemoveFriendOffline(new CbGeneric<ChannelSession, string>(Target_Offline));
                    this.peer.RemoveLogonCompleted(new CbGeneric<ChannelSession>(UserOnlineWatch));
                    this.peer.RemoveDeviceStatusChanged(new CbGeneric<string, SOLTADEX.MultimediaDeviceType>(OwnerOnlineWatch));
                    this.peer.DisconnectDevice(this.ownerUserId, this.MultimediaDeviceType);
                    this.OnDisconnect();
                    (MultimediaManagerFactory.GetSingleton() as MultimediaManager).RaiseConnectorDisconnected(this, type);
                    EventHelper.SpringEventSafelyAsyn(this.peer.GetLogger(), Resources3.StringTable.GetString(187282), this.Disconnected, type);
                }      
            }
            catch (Exception err)
            {
                if (this.peer.IsSecureChannel())
                {
                    this.peer.GetLogger().Log(err, String.Format(Resources3.StringTable.GetString(187356), this.ownerUserId, this.MultimediaDeviceType), ErrorLevel.Standard);
                }
            }
        }

        /// <summary>
        /// Subclass hooks. OnConnecting and OnConnectSucceed run on the background thread, and
        /// OnDisconnect runs on the caller's thread, all while holding lockObj.
        /// </summary>
        internal virtual void OnConnecting()
        {
        }

        internal virtual void OnConnectSucceed()
        {
        }

        internal virtual void OnDisconnect()
        {
        }
    }
}
