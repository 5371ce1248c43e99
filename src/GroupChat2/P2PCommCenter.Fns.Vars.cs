using System;
using System.Collections.Generic;
using System.Threading;
using Bj7joa3QEtsOnqr1PGi;
using Broadcasting;
using ESBasic;
using ESBasic.Collections;
using ESBasic.ObjectManagement.Managers;
using iq2Lyk3GttYKOvl8fGk;
using MessageSender;
using Messaging4;
using ObjectSerialization;
using SOLTADEX.Communication.Basic;
using SOLTADEX.Communication.Plus.Raid.DynamicGroup;
using Serialization3;
using vNmJZs9uftTRgPQjXLO;

namespace GroupChat2
{
    /// <summary>
    /// 群组会话：维护群成员列表，并通过P2P通道或服务器中转进行群广播
    /// </summary>
    internal class GroupSession : IGroupChat
    {
        private ObjectManager<string, SortedArray<string>> objMgr = new ObjectManager<string, SortedArray<string>>(); //groupID-> memberIDs的字典
        private GroupInfoTypes groupInfo = new GroupInfoTypes(); //群组协议定义

        private object connector;

        /// <summary>
        /// This starts as true. While true, newly seen members are handed to the P2P channel
        /// manager.
        /// </summary>
        private bool tryP2PWithGroupmates = true;

        private bool initialized = false;

        private object currentUserID = "";

        /// <summary>
        /// This is only ever increased through Interlocked, so pack IDs stay distinct across
        /// threads.
        /// </summary>
        private int packIDSeed = 0;

        #region 自定义自通用事件

        private event CbGeneric<string, string> groupmateOnline;

        private event CbGeneric<string, string> groupmateOfflineHandler;

        private event CbGeneric<string, string, byte[]> broadcastAudioReceived;

        /// <summary>
        /// 群成员下线了(userID)
        /// </summary>
        public event CbGeneric<string> GroupmateOffline;

        /// <summary>
        /// 收到广播消息了 (groupID， 对方用户,eventID,  消息的字节数组)
        /// </summary>
        public event CbGeneric<string, string, int, byte[]> BroadcastReceived;

        public void SetGroupInfo(GroupInfoTypes groupInfo)
        {
            this.groupInfo = groupInfo;
        }

        public GroupInfoTypes GetGroupInfo()
        {
            return this.groupInfo;
        }

        public void SetConnection(ConnectorHost connection)
        {
            this.connector = connection;
        }

        public bool IsTryingP2PWithGroupmates()
        {
            return this.tryP2PWithGroupmates;
        }

        public void SetTryP2PWithGroupmates(bool enabled)
        {
            this.tryP2PWithGroupmates = enabled;
        }

        public void AddGroupmateOnlineHandler(CbGeneric<string, string> handler)
        {
            this.groupmateOnline += handler;
        }

        public void RemoveGroupmateOnlineHandler(CbGeneric<string, string> handler)
        {
            this.groupmateOnline -= handler;
        }

        public void AddGroupmateOfflineHandler(CbGeneric<string, string> handler)
        {
            this.groupmateOfflineHandler += handler;
        }

        public void RemoveGroupmateOfflineHandler(CbGeneric<string, string> handler)
        {
            this.groupmateOfflineHandler -= handler;
        }

        /// <summary>
        /// 收到音频广播消息了 
        /// </summary>
        public void AddBroadcastAudioHandler(CbGeneric<string, string, byte[]> handler)
        {
            this.broadcastAudioReceived += handler;
        }

        public void RemoveBroadcastAudioHandler(CbGeneric<string, string, byte[]> handler)
        {
            this.broadcastAudioReceived -= handler;
        }

        /// <summary>
        /// The online event is raised even when the group is not cached locally. In that case the
        /// user is not added anywhere.
        /// </summary>
        internal void AddGroupmate(string groupID, string userID)
        {
            SortedArray<string> members = this.objMgr.Get(groupID);
            if (null != members)
            {
                members.Add(userID);
                // While tryP2PWithGroupmates is set, the new member is passed to the channel manager right after being
                // added locally.
                if (this.tryP2PWithGroupmates)
                {
                    StartP2PConnect(GetChannelManager(this.connector), userID);
                }
            }
            if (null != this.groupmateOnline)
            {
                this.groupmateOnline(groupID, userID);
            }
        }

        /// <summary>
        /// The offline handler runs even when the group is not cached and nothing was removed.
        /// </summary>
        internal void RemoveGroupmate(string groupID, string userID)
        {
            SortedArray<string> members = this.objMgr.Get(groupID);
            if (null != members)
            {
                members.Remove(userID);
            }
            if (null != this.groupmateOfflineHandler)
            {
                this.groupmateOfflineHandler(groupID, userID);
            }
        }

        /// <summary>
        /// The user is removed from every cached group, but GroupmateOffline is raised only once,
        /// without a group ID.
        /// </summary>
        internal void NotifyGroupmateOffline(string userID)
        {
            foreach (SortedArray<string> members in this.objMgr.GetAll())
            {
                members.Remove(userID);
            }

            if (null != this.GroupmateOffline)
            {
                this.GroupmateOffline(userID);
            }
        }

        internal void RaiseBroadcastReceived(string groupID, string userID, int eventID, byte[] data)
        {
            if (null != this.BroadcastReceived)
            {
                this.BroadcastReceived(groupID, userID, eventID, data);
            }
        }

        internal void RaiseBroadcastReceivedAlt(string groupID, string userID, int eventID, byte[] data)
        {
            if (null != this.BroadcastReceived)
            {
                this.BroadcastReceived(groupID, userID, eventID, data);
            }
        }

        /// <summary>
        /// The user ID comes before the group ID here, unlike BroadcastReceived.
        /// </summary>
        internal void RaiseBroadcastAudioReceived(string userID, string groupID, byte[] data)
        {
            if (null != this.broadcastAudioReceived)
            {
                this.broadcastAudioReceived(userID, groupID, data);
            }
        }

        /// <summary>
        /// 获取群成员ID，本地没有时向服务器请求
        /// </summary>
        private SortedArray<string> LoadGroupMembers(string groupID)
        {
            try
            {
                // Members are fetched from the server only on the first request for a group and
                // are cached afterwards. A null list from the server is not cached, so the next
                // call asks again. The cache is emptied when the connection is interrupted.
                if (false == this.objMgr.Contains(groupID))
                {
                    byte[] bytes = ((ConnectorHost)this.connector).GetMessageSender().Request(this.groupInfo.GetGroupMembers, PropertySerializer.GetInstance().Serialize222<GroupContract>(new GroupContract(groupID)));
                    List<string> ids = PropertySerializer.GetInstance().Deserialize<List<string>>(bytes, 0);
                    if (null == ids)
                    {
                        return null;
                    }
                    else
                    {
                        this.objMgr.Add(groupID, new SortedArray<string>(ids));
                    }

                    // Only while tryP2PWithGroupmates is set, each other member returned by the server is handed to the
                    // channel manager. The current user is skipped.
                    if (this.tryP2PWithGroupmates)
                    {
                        for (int i = 0; i < ids.Count; i++)
                        {
                            if (ids[i] != (string)this.currentUserID)
                            {
                                ((ConnectorHost)this.connector).GetP2PController().P2PConnectAsyn(ids[i]);
                            }
                        }
                    }
                }

                return this.objMgr.Get(groupID);
            }
            catch
            {
                return null;
            }
        }
        #endregion

        public bool IsInitialized()
        {
            return this.initialized;
        }

        /// <summary>
        /// This needs the connection set through SetConnection first, since every step casts the
        /// connector. initialized becomes true only after all handlers are attached.
        /// </summary>
        public void Initialize(string userID)
        {
            this.currentUserID = userID;
            AddConnectionInterruptedHandler(this.connector, new CbGeneric(this.OnClearGroupInfo));
            ((P2PChannelManager)GetChannelManager(this.connector)).P2PChannelOpened += new CbGeneric<RelayMessage>(this.OnP2PChannelOpened);
            ((P2PChannelManager)GetChannelManager(this.connector)).P2PChannelClosed += new CbGeneric<RelayMessage>(this.OnP2PChannelClosed);
            this.initialized = true;
        }

        /// <summary>
        /// 连接断开
        /// </summary>
        private void OnP2PChannelClosed(RelayMessage message)
        {
            this.ReportP2PChannel(false, (string)GetDestUserId(message));
        }

        /// <summary>
        /// 成功建立连接
        /// </summary>
        private void OnP2PChannelOpened(RelayMessage message)
        {
            this.ReportP2PChannel(true, (string)GetDestUserId(message));
        }

        /// <summary>
        /// Cached member lists are dropped on connection interruption, so the next lookup fetches
        /// them again from the server.
        /// </summary>
        private void OnClearGroupInfo()
        {
            ClearObjectManager(this.objMgr);
        }

        /// <summary>
        /// The server is told each time a P2P channel to a user opens or closes. The message type
        /// depends on the direction.
        /// </summary>
        private void ReportP2PChannel(bool opened, string userID)
        {
            P2PChannelReportContract contract = new P2PChannelReportContract(userID);
            int messageType = opened ? ReadP2PChannelOpenFlag(this.groupInfo) : ReadP2PChannelCloseFlag(this.groupInfo);
            SendRequest(GetNetworkService(this.connector), messageType, ((IObjectSerializer)GetSerializerInstance()).Serialize222<P2PChannelReportContract>(contract));
        }

        public void JoinGroup(string groupID)
        {
            SendRequest(GetNetworkService(this.connector), ReadJoinFlag(this.groupInfo), ((IObjectSerializer)GetSerializerInstance()).Serialize222<GroupContract>(new GroupContract(groupID)));
        }

        /// <summary>
        /// 招人进群
        /// </summary>
        public bool RecruitMember(string groupID, string userID)
        {
            byte[] bytes = (byte[])SendRequestWithResponse(GetNetworkService(this.connector), ReadRecruitFlag(this.groupInfo), ((IObjectSerializer)GetSerializerInstance()).Serialize222<RecruitOrFireContract>(new RecruitOrFireContract(groupID, userID)));

            // The first byte of the reply is read as a bool. A null or empty reply makes
            // BitConverter throw. The local list changes only on true, and only if the group is
            // already cached.
            bool flag = ReadBoolFromBytes(bytes, 0);
            if (flag)
            {
                SortedArray<string> members = this.objMgr.Get(groupID);
                if (null != members)
                {
                    members.Add(userID);
                }

                // This runs whenever the server answered true, even if the group was not cached.
                if (this.tryP2PWithGroupmates)
                {
                    StartP2PConnect(GetChannelManager(this.connector), userID);
                }
            }
            return flag;
        }

        /// <summary>
        /// 开除人
        /// </summary>
        public void FireMember(string groupID, string userID)
        {
            // The request is sent without waiting for a reply, and the member is removed from the
            // cached list right away.
            SendRequest(GetNetworkService(this.connector), ReadFireFlag(this.groupInfo), ((IObjectSerializer)GetSerializerInstance()).Serialize222<RecruitOrFireContract>(new RecruitOrFireContract(groupID, userID)));

            SortedArray<string> members = this.objMgr.Get(groupID);
            if (null != members)
            {
                members.Remove(userID);
            }
        }

        /// <summary>
        /// 客户退出群
        /// </summary>
        public void QuitGroup(string groupID)
        {
            SendRequest(GetNetworkService(this.connector), ReadQuitGroupFlag(this.groupInfo), ((IObjectSerializer)GetSerializerInstance()).Serialize222<GroupContract>(new GroupContract(groupID)));
        }

        /// <summary>
        /// 解散群组
        /// </summary>
        public void DeleteGroup(string groupID)
        {
            SendRequest(GetNetworkService(this.connector), ReadDestroyGroupFlag(this.groupInfo), ((IObjectSerializer)GetSerializerInstance()).Serialize222<GroupContract>(new GroupContract(groupID)));
        }

        /// <summary>
        /// 取群成员，取不到则返回null
        /// </summary>
        public List<string> GetGroupMembers(string groupID)
        {
            SortedArray<string> array = this.LoadGroupMembers(groupID);
            return null == array ? null : array.GetAll();
        }

        /// <summary>
        /// This always asks the server and never reads or fills the local cache. Unlike
        /// GetGroupMembers, exceptions from the request propagate to the caller.
        /// </summary>
        public List<string> GetGroupMembersFromServer(string groupID)
        {
            byte[] bytes = ((ConnectorHost)this.connector).GetMessageSender().Request(this.groupInfo.GetGroupMembers, PropertySerializer.GetInstance().Serialize222<GroupContract>(new GroupContract(groupID)));
            List<string> ids = PropertySerializer.GetInstance().Deserialize<List<string>>(bytes, 0);

            return ids;
        }

        /// <summary>
        /// 使用服务器消息中转广播
        /// </summary>
        private void BroadcastByServer(string groupID, int eventID, byte[] data, ActionTypeOnChannelIsBusy actionType, bool recordMessage)
        {
            BroadcastContract contract = new BroadcastContract((string)this.currentUserID, groupID, eventID, data, actionType, recordMessage);
            SendRequest(GetNetworkService(this.connector), ReadBroadcastByServerFlag(this.groupInfo), ((IObjectSerializer)GetSerializerInstance()).Serialize222<BroadcastContract>(contract));
        }

        /// <summary>
        /// 只通过已建立的P2P通道广播
        /// </summary>
        private void BroadcastByP2P(string groupID, int eventID, byte[] data, ActionTypeOnChannelIsBusy actionType, bool recordMessage)
        {
            BroadcastContract contract = new BroadcastContract((string)this.currentUserID, groupID, eventID, data, actionType, recordMessage);
            byte[] sendBytes = ((IObjectSerializer)GetSerializerInstance()).Serialize222<BroadcastContract>(contract);
            SortedArray<string> members = this.LoadGroupMembers(groupID);
            if (null == members)
            {
                return;
            }

            // Members without an existing P2P channel are skipped, and nothing is relayed through
            // the server for them.
            foreach (string someOne in members.GetAll())
            {
                if (!IsSameUser(someOne, this.currentUserID))//不需要向自己发
                {
                    if (HasP2PChannel(GetChannelManager(this.connector), someOne))
                    {
                        SendP2PBroadcast(GetNetworkService(this.connector), someOne, ReadBroadcastFlag(this.groupInfo), sendBytes, SendMode.P2P, true, actionType);
                    }
                }
            }
        }

        /// <summary>
        /// recordMessage is always false on this path.
        /// </summary>
        public void Broadcast(string groupID, int eventID, byte[] data, ActionTypeOnChannelIsBusy actionType, BroadcastMode mode)
        {
            this.BroadcastCore(groupID, eventID, data, actionType, false, mode);
        }

        /// <summary>
        /// Data broadcasts always use Discard when the channel is busy. Only the recordMessage flag
        /// is passed through.
        /// </summary>
        public void BroadcastData(string groupID, int eventID, byte[] data, bool recordMessage, BroadcastMode mode)
        {
            this.BroadcastCore(groupID, eventID, data, ActionTypeOnChannelIsBusy.Discard, recordMessage, mode);
        }

        private void BroadcastCore(string groupID, int eventID, byte[] data, ActionTypeOnChannelIsBusy actionType, bool recordMessage, BroadcastMode mode)
        {
            if (mode == BroadcastMode.ServerOnly)
            {
                this.BroadcastByServer(groupID, eventID, data, actionType, recordMessage);
                return;
            }

            if (mode == BroadcastMode.P2POnly)
            {
                this.BroadcastByP2P(groupID, eventID, data, actionType, recordMessage);
                return;
            }

            BroadcastContract contract = new BroadcastContract((string)this.currentUserID, groupID, eventID, data, actionType, recordMessage);
            byte[] sendBytes = ((IObjectSerializer)GetSerializerInstance()).Serialize222<BroadcastContract>(contract);
            SortedArray<string> members = this.LoadGroupMembers(groupID);
            if (null == members)
            {
                return;
            }

            // This is the path for every mode other than ServerOnly and P2POnly. Members with a
            // P2P channel get a direct copy, and the rest are left to the single server send
            // below.
            bool allConnected = true;
            foreach (string someOne in members.GetAll())
            {
                if (IsSameUser(someOne, this.currentUserID))
                {
                    continue;
                }

                if (!HasP2PChannel(GetChannelManager(this.connector), someOne))
                {
                    allConnected = false;
                    continue;
                }

                SendP2PBroadcast(GetNetworkService(this.connector), someOne, ReadBroadcastFlag(this.groupInfo), sendBytes, SendMode.P2P, true, actionType);
            }

            // One relay send with a null destination covers every member that had no P2P channel.
            // It is sent at most once, no matter how many members were unreachable.
            if (!allConnected)
            {
                SendBroadcastMessage(GetNetworkService(this.connector), null, ReadBroadcastFlag(this.groupInfo), sendBytes, true, actionType);
            }
        }

        /// <summary>
        /// 分片广播大数据，interval为每片之间的间隔(毫秒)
        /// </summary>
        public void BroadcastDataToGroup(string groupID, int eventID, byte[] data, int fragmentSize, int interval, BroadcastMode mode)
        {
            // Null or empty data is ignored without sending anything. A fragmentSize of zero
            // throws before any message type or pack ID is taken.
            if (null == data || data.Length == 0)
            {
                return;
            }

            if (fragmentSize == 0)
            {
                throw new ArgumentException(Resources3.StringTable.GetString(186336));
            }

            // Data that fits in one fragment goes out as a normal Broadcast with the Broadcast
            // message type. It carries no pack ID or fragment index and always uses Continue.
            if (data.Length <= fragmentSize)
            {
                this.Broadcast(groupID, eventID, data, ActionTypeOnChannelIsBusy.Continue, mode);
                return;
            }

            // The message type is chosen once for the whole blob. Only ServerOnly uses the
            // blob-by-server type. The P2PFirst server fallback still sends with the plain blob
            // type.
            int messageType = (mode == BroadcastMode.ServerOnly) ? ReadBroadcastBlobByServerFlag(this.groupInfo) : ReadBroadcastBlobFlag(this.groupInfo);
            // All fragments of this call share one pack ID, and each call gets a new one, so a
            // receiver can tell interleaved blobs apart. Interlocked keeps concurrent callers from
            // getting the same value. The first ID is 1, and after int.MaxValue the value wraps to
            // int.MinValue.
            int packID = Interlocked.Increment(ref this.packIDSeed);
            // Ceiling division. 10 bytes with fragmentSize 4 gives 10 / 4 = 2, and the remainder 2
            // raises count to 3. If the length divides evenly, no partial fragment is added.
            int count = data.Length / fragmentSize;
            if (data.Length % fragmentSize > 0)
            {
                count++;
            }

            // Members are loaded once per blob, and ServerOnly never loads them. If the list
            // cannot be obtained, nothing is sent at all.
            SortedArray<string> members = null;
            if (mode != BroadcastMode.ServerOnly)
            {
                members = this.LoadGroupMembers(groupID);
                if (null == members)
                {
                    return;
                }
            }

            for (int i = 0; i < count; i++)
            {
                // Every fragment except the last is exactly fragmentSize bytes, and the last one
                // takes the remainder. For example, 10 bytes with fragmentSize 4 gives fragments
                // of 4, 4 and 2 bytes, each starting at offset i * fragmentSize.
                byte[] fragment = (i < count - 1) ? new byte[fragmentSize] : new byte[data.Length - i * fragmentSize];
                CopyBytes(data, i * fragmentSize, fragment, 0, fragment.Length);

                BlobFragmentContract contract = new BlobFragmentContract((string)this.currentUserID, packID, eventID, i, fragment, i == count - 1, groupID);
                byte[] bytes = ((IObjectSerializer)GetSerializerInstance()).Serialize222<BlobFragmentContract>(contract);

                if (mode == BroadcastMode.ServerOnly)
                {
                    SendBroadcastMessage(GetNetworkService(this.connector), null, messageType, bytes, true, ActionTypeOnChannelIsBusy.Continue);
                }
                else
                {
                    bool allConnected = true;
                    foreach (string someOne in members.GetAll())
                    {
                        if (IsSameUser(someOne, this.currentUserID))
                        {
                            continue;
                        }

                        if (!HasP2PChannel(GetChannelManager(this.connector), someOne))
                        {
                            allConnected = false;
                            continue;
                        }

                        SendP2PBroadcast(GetNetworkService(this.connector), someOne, messageType, bytes, SendMode.P2P, true, ActionTypeOnChannelIsBusy.Continue);
                    }

                    // Here only P2PFirst falls back to the server for members without a P2P
                    // channel. Any other non-ServerOnly mode sends fragments only over existing
                    // channels. BroadcastCore differs: there, every mode except ServerOnly and
                    // P2POnly falls back.
                    if (mode == BroadcastMode.P2PFirst && !allConnected)
                    {
                        SendBroadcastMessage(GetNetworkService(this.connector), null, messageType, bytes, true, ActionTypeOnChannelIsBusy.Continue);
                    }
                }

                // No pause follows the last fragment. Pause blocks the calling thread, so 3
                // fragments with interval 100 block for about 200 ms in total. An interval of 0 or
                // less sends without pausing.
                if (interval > 0 && i < count - 1)
                {
                    Pause(interval);
                }
            }
        }

        /// <summary>
        /// 通过服务器发送声音
        /// </summary>
        public void SendGroupData(string groupID, byte[] data)
        {
            BroadcastAudioContract contract = new BroadcastAudioContract((string)this.currentUserID, groupID, data);
            SendBroadcastMessage(GetNetworkService(this.connector), null, ReadBroadcastAudioByServerFlag(this.groupInfo), ((IObjectSerializer)GetSerializerInstance()).Serialize222<BroadcastAudioContract>(contract), true, ActionTypeOnChannelIsBusy.Continue);
        }

        internal static object GetChannelManager(object connection)
        {
            return ((ConnectorHost)connection).GetP2PController();
        }

        internal static void StartP2PConnect(object channelManager, object userID)
        {
            ((P2PChannelManager)channelManager).P2PConnectAsyn((string)userID);
        }

        internal static void AddConnectionInterruptedHandler(object connection, object handler)
        {
            ((ConnectorHost)connection).ConnectionInterrupted += (CbGeneric)handler;
        }

        internal static object GetDestUserId(object message)
        {
            return ((RelayMessage)message).DestUserID;
        }

        internal static void ClearObjectManager(object manager)
        {
            ((ObjectManager<string, SortedArray<string>>)manager).Clear();
        }

        internal static int ReadP2PChannelCloseFlag(object groupInfo)
        {
            return ((GroupInfoTypes)groupInfo).P2PChannelClose;
        }

        internal static int ReadP2PChannelOpenFlag(object groupInfo)
        {
            return ((GroupInfoTypes)groupInfo).P2PChannelOpen;
        }

        internal static object GetNetworkService(object connection)
        {
            return ((ConnectorHost)connection).GetMessageSender();
        }

        internal static object GetSerializerInstance()
        {
            return PropertySerializer.GetInstance();
        }

        internal static void SendRequest(object sender, int messageType, object data)
        {
            ((IMessageSender)sender).Send(messageType, (byte[])data);
        }

        internal static int ReadJoinFlag(object groupInfo)
        {
            return ((GroupInfoTypes)groupInfo).Join;
        }

        internal static int ReadRecruitFlag(object groupInfo)
        {
            return ((GroupInfoTypes)groupInfo).Recruit;
        }

        internal static object SendRequestWithResponse(object sender, int messageType, object data)
        {
            return ((IMessageSender)sender).Request(messageType, (byte[])data);
        }

        internal static bool ReadBoolFromBytes(object bytes, int offset)
        {
            return BitConverter.ToBoolean((byte[])bytes, offset);
        }

        internal static int ReadFireFlag(object groupInfo)
        {
            return ((GroupInfoTypes)groupInfo).Fire;
        }

        internal static int ReadQuitGroupFlag(object groupInfo)
        {
            return ((GroupInfoTypes)groupInfo).QuitGroup;
        }

        internal static int ReadDestroyGroupFlag(object groupInfo)
        {
            return ((GroupInfoTypes)groupInfo).DestroyGroup;
        }

        internal static int ReadBroadcastByServerFlag(object groupInfo)
        {
            return ((GroupInfoTypes)groupInfo).BroadcastByServer;
        }

        /// <summary>
        /// Ordinal string equality. Both arguments must be strings or null, or the cast throws.
        /// </summary>
        internal static bool IsSameUser(object userID, object otherUserID)
        {
            return (string)userID == (string)otherUserID;
        }

        internal static bool HasP2PChannel(object channelManager, object userID)
        {
            return ((P2PChannelManager)channelManager).IsP2PChannelExist((string)userID);
        }

        internal static int ReadBroadcastFlag(object groupInfo)
        {
            return ((GroupInfoTypes)groupInfo).Broadcast;
        }

        internal static void SendP2PBroadcast(object sender, object destUserID, int messageType, object data, SendMode sendMode, bool flag, ActionTypeOnChannelIsBusy actionType)
        {
            ((IMessageSender)sender).SendWithPriority((string)destUserID, messageType, (byte[])data, sendMode, flag, actionType);
        }

        internal static void SendBroadcastMessage(object sender, object destUserID, int messageType, object data, bool flag, ActionTypeOnChannelIsBusy actionType)
        {
            ((IMessageSender)sender).Send((string)destUserID, messageType, (byte[])data, flag, actionType);
        }

        internal static int ReadBroadcastBlobFlag(object groupInfo)
        {
            return ((GroupInfoTypes)groupInfo).BroadcastBlob;
        }

        internal static int ReadBroadcastBlobByServerFlag(object groupInfo)
        {
            return ((GroupInfoTypes)groupInfo).BroadcastBlobByServer;
        }

        internal static void CopyBytes(object source, int sourceOffset, object destination, int destinationOffset, int count)
        {
            Buffer.BlockCopy((Array)source, sourceOffset, (Array)destination, destinationOffset, count);
        }

        internal static void Pause(int milliseconds)
        {
            Thread.Sleep(milliseconds);
        }

        internal static int ReadBroadcastAudioByServerFlag(object groupInfo)
        {
            return ((GroupInfoTypes)groupInfo).BroadcastAudioByServer;
        }
    }
}
