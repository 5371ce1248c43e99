using System;
using System.Collections.Generic;
using System.Threading;
using ESBasic;
using ESBasic.Loggers;
using ESBasic.ObjectManagement;
using ESBasic.Threading.Engines;
using SOLTADEX.Communication.Basic;
using SOLTADEX.Communication.Plus.Raid.DynamicGroup;
using BlobAssembly;
using ChannelGuessing;
using Closing;
using GroupBroadcast;
using Groups;
using Groups.Members;
using Handlers3;
using InformationHandling;
using CTYNoQ3Deio7eapSpvL;
using InformationTransmit;
using NES1BfUyCM84TPxKS3r;
using ObjectSerialization;
using PeerSessions;
using Resources3;
using Subscriptions2;
using UserPresence;

namespace GroupNotification
{
    class GroupNotifier : IRequestHandler, IInformationHandler, IEngineActor, IGroupBroadcast
    {
        SubscriptionRegistry m_subscriptionRegistry = new SubscriptionRegistry();
        BlobAssembler m_blobAssembler = new BlobAssembler();
        bool m_ownerControlled = false;
        HHBUgYw30BcMLIXyDgn.ChatClient6 m_userManager = null;
        ChannelGuessCache m_channelGuessCache = new ChannelGuessCache(10, 0.4f, 120);
        GroupInfoTypes m_assignedValidInformationTypes = new GroupInfoTypes();
        bool m_groupNotifyEnabled = true;
        bool m_useGroupNotifyThread = false;
        IAgileLogger m_logger = new EmptyAgileLogger();
        CircleQueue<string> m_otherClientWaitedToHandle = new CircleQueue<string>(10000);

        AgileCycleEngine m_cycleEngineOtherClientWaitedToHandle;
        IInformationSender m_waitedAckSender;
        IGroupmateNotifier m_groupContainer;
        IMemberSink m_memberSink;

        public event CbGeneric<string, string, int, byte[]> BroadcastReceived;

        #region 公开方法

        public GroupInfoTypes GetGroupInfo()
        {
            return m_assignedValidInformationTypes;
        }

        public void SetGroupInfo(GroupInfoTypes types)
        {
            m_assignedValidInformationTypes = types;
        }

        public bool IsChannelReady()
        {
            return m_channelGuessCache.IsPaused;
        }

        public void ApplyGroupNotifyEnabled(bool enabled)
        {
            if (enabled == m_channelGuessCache.IsPaused)
            {
                return;
            }

            m_logger.LogWithTime(StringTable.GetString(204644) + (enabled ? StringTable.GetString(204708) : StringTable.GetString(204698)));
            m_channelGuessCache.IsPaused = enabled;
        }

        public bool GroupNotifyEnabled
        {
            get { return m_groupNotifyEnabled; }
            set { m_groupNotifyEnabled = value; }
        }

        public void SetMemberSink(IMemberSink sink)
        {
            m_memberSink = sink;
            m_ownerControlled = !(m_memberSink is UserListProxy);
        }

        public bool UseGroupNotifyThread
        {
            get { return m_useGroupNotifyThread; }
            set 
            {
                if (m_useGroupNotifyThread == value)
                {
                    return;
                }

                if (value && !m_groupNotifyEnabled)
                {
                    throw new InvalidOperationException(StringTable.GetString(204718));
                }
                m_useGroupNotifyThread = value; 

                if (m_useGroupNotifyThread)
                {
                    m_cycleEngineOtherClientWaitedToHandle.Start();
                }
                else
                {
                    m_cycleEngineOtherClientWaitedToHandle.Stop();
                }
            }
        }

        public void SetLogger(IAgileLogger logger)
        {
            m_logger = logger == null ? new EmptyAgileLogger() : logger;
        }

        #endregion

        #region 构造方法

        public GroupNotifier()
        {
            m_cycleEngineOtherClientWaitedToHandle = new AgileCycleEngine(this);
            m_cycleEngineOtherClientWaitedToHandle.DetectSpanInSecs = 0;
            m_channelGuessCache.GuessRejected += new CbGeneric<string>(OnGuessRejected);
            m_channelGuessCache.ChannelTimedOut += new CbGeneric<string>(OnChannelTimedOut);
        }

        #endregion

        private void OnChannelTimedOut(string userID)
        {
            m_logger.LogWithTime(string.Format(StringTable.GetString(204854), userID));
        }

        private void OnGuessRejected(string userID)
        {
            m_logger.LogWithTime(string.Format(StringTable.GetString(204896), userID));
        }

        public void InitializeServices(HHBUgYw30BcMLIXyDgn.ChatClient6 userManager, IInformationSender sender, IGroupmateNotifier groupContainer)
        {
            m_userManager = userManager;
            m_waitedAckSender = sender;
            m_groupContainer = groupContainer;
            m_subscriptionRegistry.SubscribeDisconnect(m_userManager);
            if (m_groupContainer == null)
            {
                return;
            }

            m_userManager.SomeOneDisconnected += new CbGeneric<PeerSession, CloseReason>(SomeOneDisconnected);
            m_groupContainer.AddPairNotifier(new CbGeneric<string, string>(OnSomeoneJoinGroup));
            m_groupContainer.AddPairObserver(new CbGeneric<string, string>(OnSomeoneQuitGroup));
            m_groupContainer.GroupmateOffline += new CbGeneric<string, List<string>>(UserNotOnlineNotify_);
        }

        void SomeOneDisconnected(PeerSession session, CloseReason reason)
        {
            m_blobAssembler.RemoveUserBlobs(session.UserID);
            m_groupContainer.RemoveGroupmate(session.UserID);
        }

        private void UserNotOnlineNotify_(string p, List<string> arg2)
        {
            if (m_groupNotifyEnabled)
            {
                if (m_useGroupNotifyThread)
                {
                    m_otherClientWaitedToHandle.Enqueue(p);
                }
                else
                {
                    byte[] bts = PropertySerializer.GetInstance().Serialize222<UserContract>(new UserContract(p));
                    foreach (string dest in arg2)
                    {
                        if (dest != p)
                        {
                            m_waitedAckSender.Send(dest, m_assignedValidInformationTypes.GroupmateOfflineNotify, bts, true, ActionTypeOnChannelIsBusy.Continue);
                        }
                    }
                }
            }
        }

        private void OnSomeoneQuitGroup(string groupID, string userID)
        {
            if (!m_groupNotifyEnabled)
            {
                return;
            }

            List<string> list = m_groupContainer.GetGroupOnlineList(groupID);
            byte[] notifyContent = PropertySerializer.GetInstance().Serialize222<GroupNotifyContract>(new GroupNotifyContract(groupID, userID));
            foreach (string dest in list)
            {
                if (dest != userID)
                {
                    m_waitedAckSender.Send(dest, m_assignedValidInformationTypes.SomeoneQuitGroupNotify, notifyContent, true, ActionTypeOnChannelIsBusy.Continue);
                }
            }
        }

        private void OnSomeoneJoinGroup(string groupID, string userID)
        {
            if (!m_groupNotifyEnabled)
            {
                return;
            }

            List<string> list = m_groupContainer.GetGroupOnlineList(groupID);
            byte[] notifyContent = PropertySerializer.GetInstance().Serialize222<GroupNotifyContract>(new GroupNotifyContract(groupID, userID));
            foreach (string dest in list)
            {
                if (dest != userID)
                {
                    m_waitedAckSender.Send(dest, m_assignedValidInformationTypes.SomeoneJoinGroupNotify, notifyContent, true, ActionTypeOnChannelIsBusy.Continue);
                }
            }
        }

        public bool EngineAction()
        {
            try
            {
                if (m_otherClientWaitedToHandle.Count > 0)
                {
                    string userID = m_otherClientWaitedToHandle.Dequeue();
                    this.BroadcastNotifyFor(false, userID);
                }
                else
                {
                    Thread.Sleep(10);
                }

            }
            catch
            {

            }

            return true;
        }

        private void BroadcastNotifyFor(bool checkCompleted, string p)
        {
            if (m_userManager.IsUserOnLine(p))
            {
                return;
            }

            List<string> list = m_groupContainer.GetGroupMemberList(p);
            if (m_ownerControlled)
            {
                m_memberSink.FilterOnline(list);
            }

            byte[] bts = PropertySerializer.GetInstance().Serialize222<UserContract>(new UserContract(p));
            foreach (string dest in list)
            {
                if (dest != p)
                {
                    m_waitedAckSender.Send(dest, m_assignedValidInformationTypes.GroupmateOfflineNotify, bts, checkCompleted, ActionTypeOnChannelIsBusy.Continue);
                }
            }
        }

        public bool SupportsInformationType(int informationType)
        {
            return m_assignedValidInformationTypes.Contains(informationType);
        }

        public void HandleInformation(string source, int informationType, byte[] content)
        {
            if (informationType == m_assignedValidInformationTypes.P2PChannelOpen)
            {
                P2PChannelReportContract c = PropertySerializer.GetInstance().Deserialize<P2PChannelReportContract>(content, 0);
                m_subscriptionRegistry.AddSubscriber(source, c.DestUserID);
            }
            else if (informationType == m_assignedValidInformationTypes.P2PChannelClose)
            {
                P2PChannelReportContract c = PropertySerializer.GetInstance().Deserialize<P2PChannelReportContract>(content, 0);
                m_subscriptionRegistry.RemoveSubscriber(source, c.DestUserID);
            }
            else if (informationType == m_assignedValidInformationTypes.Join)
            {
                GroupContract gc = PropertySerializer.GetInstance().Deserialize<GroupContract>(content, 0);
                m_groupContainer.NotifyJoin(gc.GroupID, source);
            }
            else if (informationType == m_assignedValidInformationTypes.DestroyGroup)
            {
                GroupContract gc = PropertySerializer.GetInstance().Deserialize<GroupContract>(content, 0);
                m_groupContainer.NotifyKick(source, gc.GroupID);
            }
            else if (informationType == m_assignedValidInformationTypes.QuitGroup)
            {
                GroupContract gc = PropertySerializer.GetInstance().Deserialize<GroupContract>(content, 0);
                m_groupContainer.NotifyLeave(gc.GroupID, source);
            }
            else if (informationType == m_assignedValidInformationTypes.Fire)
            {
                RecruitOrFireContract c = PropertySerializer.GetInstance().Deserialize<RecruitOrFireContract>(content, 0);
                m_groupContainer.NotifyLeave(c.GroupID, c.MemberID);
            }
            else if (informationType == m_assignedValidInformationTypes.BroadcastAudioByServer)
            {
                BroadcastAudioContract bac = PropertySerializer.GetInstance().Deserialize<BroadcastAudioContract>(content, 0);
                List<string> destList = m_groupContainer.GetGroupOnlineList(bac.GroupID);
                if (destList == null)
                {
                    return;
                }

                foreach (string groupMate in destList)
                {
                    if (groupMate != source)
                    {
                        m_waitedAckSender.Send(groupMate, informationType, content, true, ActionTypeOnChannelIsBusy.Continue);
                    }
                }
            }
            else if (informationType == m_assignedValidInformationTypes.Broadcast || informationType == m_assignedValidInformationTypes.BroadcastByServer)
            {
                bool byServer = informationType == m_assignedValidInformationTypes.BroadcastByServer;
                BroadcastContract c = PropertySerializer.GetInstance().Deserialize<BroadcastContract>(content, 0);
                string groupID = c.GroupID;
                if (this.BroadcastReceived != null)
                {
                    this.BroadcastReceived(source, groupID, c.InformationType, c.Content);
                }

                List<string> destList = m_groupContainer.GetGroupOnlineList(groupID);
                if (destList == null)
                {
                    return;
                }

                foreach (string groupMate in destList)
                {
                    bool subscribed = !byServer && m_subscriptionRegistry.HasSubscriber(source, groupMate);
                    if (groupMate == source || subscribed)
                    {
                        continue;
                    }

                    if (c.ActionTypeOnChannelIsBusy == ActionTypeOnChannelIsBusy.Discard)
                    {
                        ChannelGuessState channelState = m_channelGuessCache.GetGuessState(groupMate);
                        if (channelState == ChannelGuessState.GuessedBusy)
                        {
                            continue;
                        }
                        if (channelState == ChannelGuessState.ToBeRejudge && c.DiscardOnToBeRejudge)
                        {
                            continue;
                        }
                    }

                    bool requestResult = m_waitedAckSender.Send(groupMate, informationType, content, true, c.ActionTypeOnChannelIsBusy);
                    if (c.ActionTypeOnChannelIsBusy == ActionTypeOnChannelIsBusy.Discard)
                    {
                        m_channelGuessCache.RecordGuess(groupMate, !requestResult);
                    }
                }
            }
            else if (informationType == m_assignedValidInformationTypes.BroadcastBlob || informationType == m_assignedValidInformationTypes.BroadcastBlobByServer)
            {
                BlobFragmentContract bfc = PropertySerializer.GetInstance().Deserialize<BlobFragmentContract>(content, 0);
                if (this.BroadcastReceived != null)
                {
                    Information information = m_blobAssembler.AssembleBlob(source, bfc.DestUserID, bfc);
                    if (information != null)
                    {
                        this.BroadcastReceived(source, bfc.DestUserID, information.InformationType, information.Content);
                    }
                }

                bool byServer = informationType == m_assignedValidInformationTypes.BroadcastBlobByServer;
                List<string> destList = m_groupContainer.GetGroupOnlineList(bfc.DestUserID);
                if (destList == null)
                {
                    return;
                }

                foreach (string groupMate in destList)
                {
                    bool subscribed = !byServer && m_subscriptionRegistry.HasSubscriber(source, groupMate);
                    if (groupMate == source || subscribed)
                    {
                        continue;
                    }

                    m_waitedAckSender.Send(groupMate, informationType, content, true, ActionTypeOnChannelIsBusy.Continue);
                }
            }
        }

        public void Broadcast(string groupID, int informationType, byte[] content, ActionTypeOnChannelIsBusy action)
        {
            List<string> destList = m_groupContainer.GetGroupOnlineList(groupID);
            if (destList == null)
            {
                return;
            }

            byte[] data = PropertySerializer.GetInstance().Serialize222<BroadcastContract>(new BroadcastContract(StringTable.GetString(152308), groupID, informationType, content, action, false));
            foreach (string dest in destList)
            {
                m_waitedAckSender.Send(dest, m_assignedValidInformationTypes.BroadcastByServer, data, true, action);
            }
        }

        public bool CanHandle(int informationType)
        {
            return m_assignedValidInformationTypes.Contains(informationType);
        }

        public byte[] HandleQuery(string source, int informationType, byte[] content)
        {
            if (informationType == m_assignedValidInformationTypes.Recruit)
            {
                RecruitOrFireContract c = PropertySerializer.GetInstance().Deserialize<RecruitOrFireContract>(content, 0);
                if (!m_userManager.IsUserOnLine(c.MemberID))
                {
                    return BitConverter.GetBytes(false);
                }

                m_groupContainer.NotifyJoin(c.GroupID, c.MemberID);
                return BitConverter.GetBytes(true);
            }
            else if (informationType == m_assignedValidInformationTypes.GetGroupMembers)
            {
                GroupContract c = PropertySerializer.GetInstance().Deserialize<GroupContract>(content, 0);
                string groupID = c.GroupID;
                List<string> list = m_groupContainer.GetGroupOnlineList(groupID);
                return PropertySerializer.GetInstance().Serialize222<List<string>>(list);
            }
            else 
            {
                return null;
            }
        }
    }
}
