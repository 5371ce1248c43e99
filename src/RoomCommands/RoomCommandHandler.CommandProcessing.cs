using VeldeLia;
using System.Collections.Generic;
using VeldeLia.Models;
using ESBasic.Loggers;
using ESBasic.Helpers;
using ESPlus.Serialization;
using System.Windows.Forms;
using ESBasic;
using ESBasic.ObjectManagement.Managers;
using MemberModels;

namespace RoomCommands
{
    internal partial class RoomCommandHandler : ModelEntity<RoomCommandHandler>
    {

        #region 全局定制的处理器

        /// <summary>
        /// 处理SetUserStateBool
        /// </summary>
        /// <param name="fromUserIp"></param>
        /// <param name="fromUserId"></param>
        /// <param name="commandType"></param>
        /// <param name="cmdBytes"></param>
        private void ProcessCommand(string fromUserIp, string fromUserId, int commandType, byte[] cmdBytes)
        {
            // A payload that does not deserialize is dropped here, before the panel refresh and
            // the listener call at the end, so listeners never see a null command.
            SetUserStateBool cmd = ((ICompactSerializer)GetDefaultSerializer()).Deserialize<SetUserStateBool>(cmdBytes, 0);
            if (cmd == null)
            {
                return;
            }

            TaskNode room = null;
            UserBelongRoom user;

            switch (GetUserStateCommand(cmd))
            {

                case UserStateInRoomCmd.Speek://来发言。
                    room = FindItem((string)GetStateRecvId(cmd));
                    if (room != null)
                    {
                        user = GetNodeValue(room) as UserBelongRoom;
                        SetUserNoSpeek(user, GetStateStatus(cmd));
                        // When the target is the current user, the current user's own room state
                        // is updated too, so its permissions match the tree node.
                        if (AreStringsEqual(GetUserId2(user), GetUserId(GetCurrentUser())))
                        {
                            SetCurrentBelongRoom(GetCurrentUser(), user);
                        }
                        // The queue flag is recomputed from all three restrictions, not just the
                        // one changed. Lifting one restriction leaves the queue enabled while
                        // another still holds.
                        SetQueueEnabled(room, GetUserNoSpeek(user) || GetUserNoSendText(user) || GetUserNoSendPic(user));
                        ResetQueue(room);
                    }
                    break;
                case UserStateInRoomCmd.TalkMode:
                    // TalkMode sets a handler flag only. The receiver id is ignored and no node is
                    // looked up.
                    IsF2 = true;
                    break;
                case UserStateInRoomCmd.MemberVip:
                    room = FindItem((string)GetStateRecvId(cmd));
                    if (room != null)
                    {
                        SetRoomNodeMemberVip(room, GetStateMemberVip(cmd));
                        user = GetNodeValue(room) as UserBelongRoom;
                        SetUserMemberVip(user, GetStateMemberVip(cmd));
                        if (AreStringsEqual(GetUserId2(user), GetUserId(GetCurrentUser())))
                        {
                            SetCurrentBelongRoom(GetCurrentUser(), user);
                        }
                    }
                    break;
                case UserStateInRoomCmd.IsLook:
                    room = FindItem((string)GetStateRecvId(cmd));
                    if (room != null)
                    {
                        // The node's display text is replaced with the command's nickname along
                        // with the look state.
                        SetRoomNodeText(room, GetStateUserNick(cmd));
                        user = GetNodeValue(room) as UserBelongRoom;
                        SetUserIsLook(user, GetStateStatus(cmd));
                        if (AreStringsEqual(GetUserId2(user), GetUserId(GetCurrentUser())))
                        {
                            SetCurrentBelongRoom(GetCurrentUser(), user);
                        }
                    }
                    break;
                case UserStateInRoomCmd.UserGener:
                    room = FindItem((string)GetStateRecvId(cmd));
                    if (room != null)
                    {
                        // The gender value doubles as the node's image index, matching
                        // RegisterUser.
                        SetRoomNodeIndex(room, GetStateGender(cmd));
                        user = GetNodeValue(room) as UserBelongRoom;
                        SetUserGender(user, GetStateGender(cmd));
                        if (AreStringsEqual(GetUserId2(user), GetUserId(GetCurrentUser())))
                        {
                            SetCurrentBelongRoom(GetCurrentUser(), user);
                        }
                    }
                    break;
                case UserStateInRoomCmd.UserNick:
                    room = FindItem((string)GetStateRecvId(cmd));
                    if (room != null)
                    {
                        SetRoomNodeText(room, GetStateUserNick(cmd));
                        user = GetNodeValue(room) as UserBelongRoom;
                        SetUserNick(user, GetStateUserNick(cmd));
                        if (AreStringsEqual(GetUserId2(user), GetUserId(GetCurrentUser())))
                        {
                            SetCurrentBelongRoom(GetCurrentUser(), user);
                        }
                    }
                    break;
                case UserStateInRoomCmd.SendText:
                case UserStateInRoomCmd.SendPic:
                    // The scope follows whichever id is set. A receiver id targets one user node.
                    // A sub-room id targets one sub-room node. With neither set, every sub-room in
                    // the tree is changed.
                    if (!IsTextEmpty(GetStateRecvId(cmd)))
                    {
                        //针对单个用户。
                        room = FindItem((string)GetStateRecvId(cmd));
                        if (room != null)
                        {
                            user = GetNodeValue(room) as UserBelongRoom;
                            // Only SendPic and SendText reach this point, so the inner switch
                            // covers every case.
                            switch (GetUserStateCommand(cmd))
                            {
                                case UserStateInRoomCmd.SendPic:
                                    SetUserNoSendPic(user, GetStateStatus(cmd));
                                    break;
                                case UserStateInRoomCmd.SendText:
                                    SetUserNoSendText(user, GetStateStatus(cmd));
                                    break;
                            }
                            if (AreStringsEqual(GetUserId2(user), GetUserId(GetCurrentUser())))
                            {
                                SetCurrentBelongRoom(GetCurrentUser(), user);
                            }
                            // Speaking rights are not changed in this branch but still count
                            // toward the queue flag, as in the Speek case.
                            SetQueueEnabled(room, GetUserNoSpeek(user) || GetUserNoSendText(user) || GetUserNoSendPic(user));
                            ResetQueue(room);
                        }
                    }
                    else if (!IsTextEmpty(GetStateSubRoomId(cmd)))
                    {
                        //针对单个从表节点。
                        room = FindSubRoom((string)GetStateSubRoomId(cmd));
                        if (room != null)
                        {
                            // Sub-room changes touch neither the queue state nor the current
                            // user's room state.
                            SubRoom subRoom = GetNodeValue(room) as SubRoom;
                            switch (GetUserStateCommand(cmd))
                            {
                                case UserStateInRoomCmd.SendPic:
                                    SetSubRoomNoSendPic(subRoom, GetStateStatus(cmd));
                                    break;
                                case UserStateInRoomCmd.SendText:
                                    SetSubRoomNoSendText(subRoom, GetStateStatus(cmd));
                                    break;
                            }
                        }
                    }
                    else
                    {
                        //针对所有从表节点。
                        for (int i = 0; i < GetRoomNodeCount(GetItemCollection(SubRoomItems())); i++)
                        {
                            TaskNode parentNode = (TaskNode)GetItemAt(GetItemCollection(SubRoomItems()), i);
                            SubRoom parentRoom = GetNodeValue(parentNode) as SubRoom;
                            switch (GetUserStateCommand(cmd))
                            {
                                case UserStateInRoomCmd.SendPic:
                                    SetSubRoomNoSendPic(parentRoom, GetStateStatus(cmd));
                                    break;
                                case UserStateInRoomCmd.SendText:
                                    SetSubRoomNoSendText(parentRoom, GetStateStatus(cmd));
                                    break;
                            }

                            for (int j = 0; j < GetNodeListCount(GetRoomNodeValue(parentNode)); j++)
                            {
                                TaskNode childNode = (TaskNode)GetNodeListItem(GetRoomNodeValue(parentNode), j);
                                // Children passing this check are skipped here and in FindSubRoom
                                // alike. Top-level nodes are never checked.
                                if (CheckRoomNodeFlag(childNode))
                                {
                                    continue;
                                }
                                SubRoom childRoom = GetNodeValue(childNode) as SubRoom;
                                switch (GetUserStateCommand(cmd))
                                {
                                    case UserStateInRoomCmd.SendPic:
                                        SetSubRoomNoSendPic(childRoom, GetStateStatus(cmd));
                                        break;
                                    case UserStateInRoomCmd.SendText:
                                        SetSubRoomNoSendText(childRoom, GetStateStatus(cmd));
                                        break;
                                }
                            }
                        }
                    }
                    break;
                default:
                    break;
            }

            // This runs for every command that deserialized, including unknown types and ids with
            // no matching node. The panel is therefore refreshed and listeners are notified even
            // when nothing in the tree changed.
            RefreshPanel(SubRoomItems());
            if (this.onUserStateChanged != null)
            {
                this.onUserStateChanged(cmd);
            }
        }

        #endregion

        #region 对Loader的同步

        /// <summary>
        /// 按从表节点的id查找节点。
        /// </summary>
        private TaskNode FindSubRoom(string subRoomId)
        {
            // The search is depth-first over the same two levels, and the first match wins. A
            // top-level node is matched before its children. The result is null when nothing
            // matches.
            for (int i = 0; i < GetRoomNodeCount(GetItemCollection(SubRoomItems())); i++)
            {
                TaskNode parentNode = (TaskNode)GetItemAt(GetItemCollection(SubRoomItems()), i);
                if (AreStringsEqual(GetRoomNodeSubItems(parentNode), subRoomId))
                {
                    return parentNode;
                }

                for (int j = 0; j < GetNodeListCount(GetRoomNodeValue(parentNode)); j++)
                {
                    TaskNode childNode = (TaskNode)GetNodeListItem(GetRoomNodeValue(parentNode), j);
                    if (!CheckRoomNodeFlag(childNode) && AreStringsEqual(GetRoomNodeSubItems(childNode), subRoomId))
                    {
                        return childNode;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 按用户id查找用户节点。
        /// </summary>
        public TaskNode FindItem(string userId)
        {
            if (SubRoomItems() == null)
            {
                return null;
            }
            for (int i = 0; i < GetRoomNodeCount(GetItemCollection(SubRoomItems())); i++)
            {
                TaskNode node = FindItem((TaskNode)GetItemAt(GetItemCollection(SubRoomItems()), i), userId);
                if (node != null)
                {
                    return node;
                }
            }
            return null;
        }

        // Members hang under a sub-room node or under one of its child sub-rooms.
        private TaskNode FindItem(TaskNode parentNode, string userId)
        {
            for (int j = 0; j < GetNodeListCount(GetRoomNodeValue(parentNode)); j++)
            {
                TaskNode childNode = (TaskNode)GetNodeListItem(GetRoomNodeValue(parentNode), j);
                if (!CheckRoomNodeFlag(childNode))
                {
                    childNode = FindItem(childNode, userId);
                }
                else if (!AreStringsEqual(GetRoomNodeSubItems(childNode), userId))
                {
                    childNode = null;
                }
                if (childNode != null)
                {
                    return childNode;
                }
            }
            return null;
        }

        /// <summary>
        /// 处理 命令：加载用户节点。
        /// </summary>
        private TaskNode RegisterUser(UserBelongRoom user)
        {
            TaskNode room = new TaskNode();
            // User nodes are session-locked, while sub-room nodes from BuildSubRoomInfo are not.
            SetSessionLocked(room, true);
            SetRoomNodeKey(room, GetUserId2(user));
            // This guard covers only the VIP level and the display text.
            if (user != null)
            {
                SetRoomNodeMemberVip(room, GetUserMemberVip(user));
                if (IsTextEmpty(GetUserNick(user)))
                {
                    // An empty or missing nickname becomes an empty string, so the node text is
                    // never null.
                    SetRoomNodeText(room, "");
                }
                else
                {
                    SetRoomNodeText(room, GetUserNick(user));
                }
            }

            // Virtual users get a tree node but no entry in UserRooms.
            if (!user.IsVirtualPeople)
            {
                // Any earlier entry under the same id is removed first, so registering a user
                // again keeps one entry holding the latest object.
                if (UserRooms.Get((string)GetUserId2(user)) != null)
                {
                    UserRooms.Remove((string)GetUserId2(user));
                }
                UserRooms.Add((string)GetUserId2(user), user);
            }

            SetRoomNodeIndex(room, GetUserGender(user));
            AddRoomNodeItem(room, user);
            return room;
        }

        /// <summary>
        /// Builds a node for a sub-room. It is keyed by the sub-room id and labelled with its name,
        /// and the sub-room itself is attached as the node's item.
        /// </summary>
        private TaskNode BuildSubRoomInfo(SubRoom subRoom)
        {
            TaskNode room = new TaskNode();
            SetSessionLocked(room, false);
            SetRoomNodeKey(room, GetSubRoomId2(subRoom));
            SetRoomNodeText(room, GetSubRoomName(subRoom));
            AddRoomNodeItem(room, subRoom);
            return room;
        }

        #endregion
    }
}
