using System;
using System.Collections.Generic;

using ESBasic;
using ESBasic.ObjectManagement.Managers;
using ESBasic.Threading.Engines;

using SOLTADEX.Communication.Basic;

using MessageSender;
using Messaging4;
using Client.Connection.Management;
using iq2Lyk3GttYKOvl8fGk;
using Qh8Oit9th4om7qjcZvA;

namespace App.PeerChannels
{
    /// <summary>
    /// 辅助类，定时检测各P2P通道是否可用，并据此选择直连或经服务器中转发送。
    /// </summary>
    internal class PeerChannelSyncActor : IEngineActor
    {
        #region 类变量

        /// <summary>
        /// Value true sends directly over P2P, false relays via the server. Keys are the users
        /// whose P2P channel is currently open.
        /// </summary>
        private ObjectManager<string, bool> onlineUsers;                //key=userID，value=Up Or Down。
        private IMessageSender messageSender;
        private P2PChannelManager channelManager;
        private IConnectionManager connectionManager;
        private AgileCycleEngine engine;

        private int engineSpanInSecs;

        #endregion

        #region 构造函数
 
        public PeerChannelSyncActor()
        {
            onlineUsers = new ObjectManager<string, bool>();

            // Read only in AttachChannel, so set DetectSpanInSecs before attaching. A value of
            // zero or less disables the periodic recheck.
            engineSpanInSecs = 60;
        }

        public int DetectSpanInSecs
        {
            get { return engineSpanInSecs; }
            set { engineSpanInSecs = value; }
        }

        public void AttachChannel(IMessageSender sender, P2PChannelManager pManager, IConnectionManager connManager)
        {
            messageSender = sender;
            channelManager = pManager;
            connectionManager = connManager;

            // Handlers are attached before taking the snapshot so a channel opened in between is
            // not missed.
            pManager.P2PChannelOpened += new CbGeneric<RelayMessage>(pManager_P2PChannelOpened);
            pManager.P2PChannelClosed += new CbGeneric<RelayMessage>(pManager_P2PChannelClosed);
            pManager.AllP2PChannelClosed += new CbGeneric(pManager_AllP2PChannelClosed);

            Dictionary<string, RelayMessage> channels = pManager.GetP2PChannels();
            foreach (RelayMessage info in channels.Values)
            {
                bool isOnline = this.IsUnderDetected(info.DestUserID);
                onlineUsers.Add(info.DestUserID, isOnline);
            }

            if (engineSpanInSecs > 0)
            {
                engine = new AgileCycleEngine(this);
                engine.DetectSpanInSecs = engineSpanInSecs;
                engine.Start();
            }
        }


        #endregion

        #region IEngineActor 成员

        /// <summary>
        /// 主循环。
        /// </summary>
        public bool EngineAction()
        {
            // Refreshes every tracked user. A state set by ToggleState lasts only until this pass
            // overwrites it.
            foreach (string userID in this.onlineUsers.GetKeyList())
            {
                bool isOnline = this.IsUnderDetected(userID);

                this.onlineUsers.Add(userID, isOnline);
            }

            return true;
        }

        #endregion

        #region 事件处理

        /// <summary>
        /// With no channels left, nothing is tracked.
        /// </summary>
        private void pManager_AllP2PChannelClosed()
        {
            this.onlineUsers.Clear();
        }

        private void pManager_P2PChannelClosed(RelayMessage info)
        {
            this.onlineUsers.Remove(info.DestUserID);
        }

        private void pManager_P2PChannelOpened(RelayMessage info)
        {
             bool isOnline = this.IsUnderDetected(info.DestUserID);
             this.onlineUsers.Add(info.DestUserID, isOnline);
        }
        #endregion 

        #region 外联接口

        /// <summary>
        /// Direct delivery is usable while retries do not exceed the level. For example, level 3
        /// with 3 retries gives true and with 4 gives false. Any exception counts as unusable, so
        /// sending falls back to the server.
        /// </summary>
        private bool IsUnderDetected(string userID)
        {
            try
            {
                int count1 = connectionManager.GetUserLevel(userID);
                int count2 = connectionManager.GetRetryCount(userID);

                return count2 <= count1;
            }
            catch (Exception)
            {
                return false;
            }            
        }

        public void ToggleState(string userID)
        {
            // Untracked users are ignored, never added.
            if (this.onlineUsers.Contains(userID))
            {
                bool isOnline = this.onlineUsers.Get(userID);
                this.onlineUsers.Add(userID, !isOnline);
            }
        }

        public bool GetState(string userID)
        {
            return this.onlineUsers.Get(userID);
        }

        public bool Contains(string userID)
        {
            return this.onlineUsers.Contains(userID);
        }

        public void SendMessage(string userID, int informationType, byte[] info, bool post, ActionTypeOnChannelIsBusy action)
        {
            // Uses the last recorded state, which can be up to one detection span old.
            DeliveryMode mode = this.onlineUsers.Get(userID) ? DeliveryMode.Relay : DeliveryMode.Direct;
            this.messageSender.Send(userID, informationType, info, post, action, mode);
        }

        public void SendData(string userID, int informationType, byte[] info, int fragmentSize)
        {
            DeliveryMode mode = this.onlineUsers.Get(userID) ? DeliveryMode.Relay : DeliveryMode.Direct;
            this.messageSender.SendFragmentedWithCallback(userID, informationType, info, fragmentSize, mode);
        }


        #endregion
    }
}
