using System.Collections.Generic;
using VeldeLia.Models;            
using ESBasic;
using VeldeLia;
using ESPlus.Serialization;
using MemberModels;

namespace RoomCommands
{
    internal partial class RoomCommandHandler:ModelEntity<RoomCommandHandler>
    {
        #region 通讯协议的响应方法

        void HandleQueueSettingPacket(string peerName, string reqID, int rspIndex, byte[] packet)
        {
            // A packet that does not deserialize, or names an unknown sub-room, changes nothing.
            QueueSetting ack = ((ICompactSerializer)GetDefaultSerializer()).Deserialize<QueueSetting>(packet, 0);
            if (ack != null)
            {
                TaskNode node = FindSubRoom((string)GetQueueSubRoomId(ack));
                if (node != null)
                {
                    SubRoom subRoom = GetNodeValue(node) as SubRoom;
                    SetSubRoomQueueState(subRoom, GetQueueSpeekState(ack));
                }
            }
        }

        void HandleTalkModePacket(string peerName, string reqID, int rspIndex, byte[] packet)
        {
            TalkModeSet ack = ((ICompactSerializer)GetDefaultSerializer()).Deserialize<TalkModeSet>(packet, 0);
            if (ack != null)
            {
                TaskNode node = FindSubRoom((string)GetTalkModeSubRoomId(ack));
                if (node != null)
                {
                    SubRoom subRoom = GetNodeValue(node) as SubRoom;
                    SetSubRoomTalkMode(subRoom, GetTalkMode(ack));
                }
            }
        }
        void HandleMicrophonePacket(string peerName, string reqID, int rspIndex, byte[] packet)
        {
            Microphone ack = ((ICompactSerializer)GetDefaultSerializer()).Deserialize<Microphone>(packet, 0);
            if (ack != null)
            {
                TaskNode node = FindSubRoom((string)GetMicrophoneSubRoomId(ack));
                if (node != null)
                {
                    SubRoom subRoom = GetNodeValue(node) as SubRoom;
                    SetSubRoomMicroState(subRoom, GetMicroState(ack));
                }
            }
        }

        void HandleExitRoomPacket(string peerName, string reqID, int rspIndex, byte[] packet)
        {
            // Packets that arrive before the sub-room list exists are dropped before
            // deserializing.
            if (SubRoomItems() == null)
            {
                return;
            }
            ExitRoomPacket ack = ((ICompactSerializer)GetDefaultSerializer()).Deserialize<ExitRoomPacket>(packet, 0);
            TaskNode node = FindItem((string)GetExitRoomUserId(ack));
            if (node != null)
            {
                ClearMicQueue(node);
            }
        }

        void HandleNewSubRoomPacket(string peerName, string reqID, int rspIndex, byte[] packet)
        {
            if (SubRoomItems() == null)
            {
                return;
            }
            SubRoom ack = ((ICompactSerializer)GetDefaultSerializer()).Deserialize<SubRoom>(packet, 0);
            TaskNode node = BuildSubRoomInfo(ack);
            // The sub-room goes at the top level when its parent id is empty or equals its own id.
            // Otherwise it goes under its parent, and is not placed at all when the parent is not
            // found.
            if (IsTextEmpty(GetSubRoomParentId(ack)) || !IsTextNotEqual(GetSubRoomParentId(ack), GetSubRoomId(ack)))
            {
                BindRoomNode(GetItemCollection(SubRoomItems()), node);
            }
            else
            {
                TaskNode parent = FindSubRoom((string)GetSubRoomParentId(ack));
                if (parent != null)
                {
                    AddRoomNodeToList(GetRoomNodeValue(parent), node);
                }
            }
            // Refreshes even when no node was added.
            RefreshPanel(SubRoomItems());
        }

        void HandleSubRoomUpdate(string peerName, string reqID, int rspIndex, byte[] packet)
        {
            if (SubRoomItems() == null)
            {
                return;
            }
            SubRoom ack = ((ICompactSerializer)GetDefaultSerializer()).Deserialize<SubRoom>(packet, 0);
            TaskNode node = FindSubRoom((string)GetSubRoomId2(ack));
            if (node != null)
            {
                ClearMicQueue(node);
            }
        }

        void ApplyUserBelongRooms(List<UserBelongRoom> ack)
        {
            SubRoomItems().SuspendUpdate();
            try
            {
                try
                {
                    // An empty list throws here, and the empty catch below swallows it. Every
                    // entry is placed into the sub-room named by the first entry only.
                    TaskNode subRoom = FindSubRoom(ack[0].GetCurSubRoomID());
                    if (subRoom != null)
                    {
                        TaskNode state, user;
                        foreach (UserBelongRoom belongRoom in ack)
                        {
                            if (belongRoom != null)
                            {
                                state = this.RegisterUser(belongRoom);
                                user = FindItem(belongRoom.UserID);
                                if (user != null)
                                {
                                    user.RegisterWithParent();
                                }

                                if (subRoom != null)
                                {
                                    // The current user's own entry also records the belong room
                                    // and the sub-room settings, and attaches the sub-room node.
                                    if (belongRoom.UserID == GetCurrentUser().UserID)	//自己的
                                    {
                                        GetCurrentUser().CurrentBelongRoom = belongRoom;
                                        SubRoomSeting = subRoom.GetTag() as SubRoom;
                                        subRoom.AttachNode(subRoom);
                                    }
                                    subRoom.Children.AddNode(state);
                                }
                            }
                        }
                        // Sorting once after all users are added avoids re-sorting on every
                        // insert.
                        subRoom.Children.SortAndNotify();
                    }
                }
                catch
                {
                }
            }           
            finally
            {
                // Runs in finally, so the list always leaves update mode even when the body throws
                // or the sub-room is not found.
                SubRoomItems().ResumeUpdate();
            }
        }

        #endregion

        #region 供外界使用的方法
        public void AddStatusCallback(CbGeneric<string, string> cb)
        {
            onConnectionOpened += cb;
        }
        public void RemoveStatusCallback(CbGeneric<string, string> cb)
        {
            onConnectionOpened -= cb;
        }
        /// <summary>
        /// Unlike RaiseError, exceptions from a listener reach the caller, so one would stop
        /// SendJoinRoomRequest before it sends.
        /// </summary>
        protected void RaiseStatus(string roomID, string subRoomID)
        {
            if (onConnectionOpened != null)
            {
                onConnectionOpened(roomID, subRoomID);
            }
        }

        public void ReqAccountInfoByPhone(string phoneNumber)
        {
            // Same code 501 as SendTextRequest, so the server gets both the phone number and the
            // login name as plain UTF-8 text.
            SendPacket((byte[])GetEncodedBytes(GetUtf8Encoding(), phoneNumber), 501);
        }

        public void SendTextRequest(string loginName)
        {
            SendPacket((byte[])GetEncodedBytes(GetUtf8Encoding(), loginName), 501);
        }

        public void JoinRoom(string roomID, string subRoomID)
        {
            lastMessage = subRoomID;
            // Joining through this method always sends an empty password.
            SendJoinRoomRequest(roomID, subRoomID, string.Empty);
        }
        #region 登陆
        public void SendJoinRoomRequest(string roomID, string subRoomID, string passwordEncode)
        {
            // The previous connection and media config are cleared before joining. Dispose
            // failures are ignored so the join request is still sent.
            multimediaConfigCache = null;
            try
            {
                if (this.connection != null)
                {
                    DisposeObject(this.connection);
                }
            }
            catch
            {
            }
            this.connection = null;
            ((RoomCommandHandler)GetSharedInstance()).ClearUserPowerInfo(null);
            // Listeners are told of the join attempt before the request goes out, not of its
            // result.
            this.RaiseStatus(roomID, subRoomID);
            JionRoomReq req = new JionRoomReq();
            SetJoinRoomId(req, roomID);
            SetJoinSubRoomId(req, subRoomID);
            SetJoinUserId(req, GetUserId(GetCurrentUser()));
            SetJoinPassword(req, passwordEncode);
            SendSerialized(typeof(JionRoomReq), req, 420);
        }
        #endregion

        #region 退出系统
        public void Logout()
        {
            try
            {
                if (GetCurrentUser() != null && GetCurrentBelongRoom(GetCurrentUser()) != null)
                {
                    ExitRoomPacket req = new ExitRoomPacket();
                    SetExitUserId(req, GetUserId(GetCurrentUser()));
                    SetExitRoomId(req, GetUserBelongRoomId(GetUserBelongRoom2()));
                    SetExitSubRoomId(req, GetCurrentSubRoomId(GetUserBelongRoom2()));
                    SendSerialized(typeof(ExitRoomPacket), req, 502);
                    // Error listeners get the ids of the room being left. These are read from the
                    // request because the belong room is cleared next.
                    this.RaiseError((string)GetExitRoomId(req), (string)GetExitSubRoomId(req));
                    // Clearing the belong room makes a second Logout send nothing, since the check
                    // above then fails.
                    SetCurrentBelongRoom(GetCurrentUser(), null);
                    try
                    {
                        this.multimediaConfigCache = null;
                        try
                        {
                            DisposeObject(this.connection);
                        }
                        catch
                        {
                        }
                        this.connection = null;
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }

        #endregion
        public void AddErrorCallback(CbGeneric<string, string> cb)
        {
            errorCallback += cb;
        }
        public void RemoveErrorCallback(CbGeneric<string, string> cb)
        {
            errorCallback -= cb;
        }
        /// <summary>
        /// Listener exceptions are swallowed. A throwing handler still stops the later handlers in
        /// the same delegate chain.
        /// </summary>
        protected void RaiseError(string roomID, string subRoomID)
        {
            try
            {
                if (this.errorCallback != null)
                {
                    this.errorCallback(roomID, subRoomID);
                }
            }
            catch
            { }
        }

        public void RequestAccountInfo()
        {
            SendPassiveBytes(GetCustomizeOutter(GetRapidEngine()), 31, GetEncodedBytes(GetUtf8Encoding(), GetUserId(GetCurrentUser())));
        }

        public void RequestSeatChange()
        {
            SendPassiveBytes(GetCustomizeOutter(GetRapidEngine()), 270, GetEncodedBytes(GetUtf8Encoding(), GetUserId(GetCurrentUser())));
        }

        public AccountInfo GetAccountInfo(string userID)
        {
            // Uses the same code 31 as RequestAccountInfo, but as a blocking query. Returns null
            // when no bytes come back.
            byte[] ret = (byte[])QueryCustomizeOutter(GetCustomizeOutter(accountStore), 31, GetEncodedBytes(GetUtf8Encoding(), userID));
            if (ret != null)
            {
                return ((ICompactSerializer)GetDefaultSerializer()).Deserialize<AccountInfo>(ret, 0);
            }
            return null;
        }

        public void RequestLeaveQueue()
        {
            SendPassiveBytes(GetCustomizeOutter(GetRapidEngine()), 30, GetEncodedBytes(GetUtf8Encoding(), GetUserId(GetCurrentUser())));
        }

        public void SaveTaskDraft()
        {
            ReleasedTaskTempPage req = new ReleasedTaskTempPage();
            SetReleasedTaskUserId(req, GetUserId(GetCurrentUser()));
            // The start is 500 years before the current time, so the range takes in every draft
            // saved up to now.
            SetTempPageStartTime(req, GetCurrentTime().AddYears(-500));
            SetTempPageEndTime(req, GetCurrentTime());

            SendSerialized(typeof(ReleasedTaskTempPage), req, 568);
        }
        #region 执行查询--任务广场
        /// <summary>
        /// Sends a paged query with the given filters under code 566. pageIndex is passed as given.
        /// </summary>
        public void PublishTask(int pageIndex, AccountLevel bidderType, TaskEquipment equipment, TaskPayMethods payMethod, TaskPlatform platform)
        {
            ReleasedTaskPage req = new ReleasedTaskPage();
            SetReleasedPageUserId(req, GetUserId(GetCurrentUser()));
            SetReleasedPageAccountLevel(req, bidderType);
            SetReleasedPageTaskEquipment(req, equipment);
            SetReleasedPagePayMethods(req, payMethod);
            SetReleasedPagePageIndex(req, pageIndex);
            SetReleasedPageTaskPlatform(req, platform);
            SendSerialized(typeof(ReleasedTaskPage), req, 566);
        }

        public void PublishOtherTask(int pageIndex, TaskEquipment equipment)
        {
            OtherReleasedTaskPage req = new OtherReleasedTaskPage();
            SetOtherReleasedPageUserId(req, GetUserId(GetCurrentUser()));
            SetOtherReleasedPageTaskEquipment(req, equipment);
            SetOtherReleasedPagePageIndex(req, pageIndex);
            SendSerialized(typeof(OtherReleasedTaskPage), req, 276);
        }
        #endregion
        #endregion

    }
}
