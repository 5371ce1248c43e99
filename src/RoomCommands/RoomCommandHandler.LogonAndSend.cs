namespace RoomCommands
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Threading;
    using System.Windows.Forms;
    using VeldeLia;
    using VeldeLia.Models;
    using VeldeLia.MTalk;
    using ZenroNex.Controls;
    using ESPlus.Application.Basic;
    using ESPlus.Serialization;
    using ESPlus.Application.CustomizeInfo;
    using RoomBroadcast;
    using ColorControls;
    using ClientCore;
    using MemberModels;
    using Resources3;

    internal partial class RoomCommandHandler : VeldeLia.Models.ModelEntity<RoomCommandHandler>
    {
        // Methods
        private void BuildSubRoomTree(VeldeLia.SubRoom a)
        {
            // Any failure while building or showing the dialog is swallowed, so this method never
            // throws to its caller.
            try
            {
                using (BroadcastForm form = new BroadcastForm())
                {
                    TreeNode node = new TreeNode((string)GetRoomName(GetRoom()));
                    bool isSubRoomExpanded = true;
                    for (int i = 0; i < GetRoomNodeCount(GetItemCollection(SubRoomItems())); i++)
                    {
                        TaskNode item = (TaskNode)GetItemAt(GetItemCollection(SubRoomItems()), i);
                        bool isExpanded = false;
                        VeldeLia.SubRoom itemRoom = GetNodeValue(item) as VeldeLia.SubRoom;
                        // A null filter checks every group. Otherwise only the group whose
                        // sub-room id matches the filter is checked.
                        if (a == null || AreStringsEqual(GetSubRoomId2(itemRoom), GetSubRoomId2(a)))
                        {
                            isExpanded = true;
                        }
                        if (!isExpanded)
                        {
                            isSubRoomExpanded = false;
                        }
                        TreeNode node2 = new TreeNode((string)GetText(item));
                        SetTreeNodeTag(node2, GetNodeValue(item));
                        SetTreeNodeChecked(node2, isExpanded);
                        SetNodeStateImage(node2, isExpanded ? 1 : 0);
                        AddNodeToCollection(GetNodeChildren(node), node2);
                        IEnumerator users = (IEnumerator)EnumerateChildren(GetRoomNodeValue(item));
                        try
                        {
                            while (MoveNextItem(users))
                            {
                                TaskNode user = (TaskNode)CurrentEnumeratedItem(users);
                                if (CheckRoomNodeFlag(user))
                                {
                                    continue;
                                }
                                // Children of a checked group are checked too. Otherwise each
                                // child is compared against the filter on its own.
                                bool isChildChecked = isExpanded;
                                if (!isChildChecked)
                                {
                                    VeldeLia.SubRoom subRoom = GetNodeValue(user) as VeldeLia.SubRoom;
                                    if (a == null || AreStringsEqual(GetSubRoomId2(subRoom), GetSubRoomId2(a)))
                                    {
                                        isChildChecked = true;
                                    }
                                    if (!isChildChecked)
                                    {
                                        isSubRoomExpanded = false;
                                    }
                                }
                                TreeNode childNode = new TreeNode((string)GetText(user));
                                SetTreeNodeTag(childNode, GetNodeValue(user));
                                SetTreeNodeChecked(childNode, isChildChecked);
                                SetNodeStateImage(childNode, isChildChecked ? 1 : 0);
                                AddNodeToCollection(GetNodeChildren(node2), childNode);
                            }
                        }
                        finally
                        {
                            // This disposes the enumerator the same way a foreach loop would, even
                            // when building a child node throws.
                            IDisposable disposable = users as IDisposable;
                            if (disposable != null)
                            {
                                DisposeObject(disposable);
                            }
                        }
                    }
                    SetTreeNodeChecked(node, true);
                    // State image 1 means every node was checked and 2 means only some were. With
                    // a null filter every node is checked, so the root always gets 1.
                    SetNodeStateImage(node, isSubRoomExpanded ? 1 : 2);
                    // Layout is suspended while the whole tree is added, so the tree view does not
                    // redraw once per node.
                    SuspendControlLayout(GetNodeSelection(form));
                    AddNodeToCollection(GetTreeViewNodes(GetNodeSelection(form)), node);
                    ExpandAllNodes(node);
                    ResumeControlLayout(GetNodeSelection(form));
                    ShowFormDialog(form);
                }
            }
            catch
            {
            }
        }

        public ICommand ActionCommand
        {
            get
            {
                return new DelegateCommand<CommandEventArgs>(ShowConfirmDialog);
            }
        }

        public VeldeLia.SubRoom CurrentSubRoom()
        {
            return subRoom;
        }

        public void SetCurrentSubRoom(VeldeLia.SubRoom value)
        {
            subRoom = value;
        }

        public ColorListBox SubRoomItems()
        {
            return profileSettings;
        }

        public void SetSubRoomItems(ColorListBox value)
        {
            profileSettings = value;
        }

        public List<RoomGroup> RoomGroups
        {
            get
            {
                // Loading is lazy. If the server returns no data, the field stays null and every
                // later read queries again.
                if (this.roomGroups == null)
                {
                    LoadRoomGroups();
                }
                return this.roomGroups;
            }
            set
            {
                this.roomGroups = value;
            }
        }

        public ESPlus.Application.CustomizeInfo.ComplexCustomizeHandler ComplexCustomizer
        {
            get
            {
                return complexCustomizeHandler;
            }
            set
            {
                complexCustomizeHandler = value;
            }
        }

        public bool Logon(string userId, string password)
        {
            // The security log is turned off before either connection attempt.
            SetSecurityLogEnabled(accountStore, false);
            LogonResponse c = null;
            try
            {
                c = (LogonResponse)InitializePassiveEngine(accountStore, userId, FormatText(StringTable.GetString(47866), password, GetRoomServiceInstance(), ClientState.ServerPath), ClientState.ServerUrl, ClientState.ServerPort, ComplexCustomizer);
            }
            catch
            {
                // If the first server throws, the fixed second server is tried. If that also
                // throws, the exception reaches the caller.
                c = (LogonResponse)InitializePassiveEngine(accountStore, userId, FormatText(StringTable.GetString(47866), password, GetRoomServiceInstance(), ClientState.ServerPath), StringTable.GetString(20986), 4430, ComplexCustomizer);
                // The fallback address is kept so later connections use the same server.
                ClientState.ServerUrl = StringTable.GetString(20986);
                ClientState.ServerPort = 4430;
            }
            if (GetLogonResult(c) == LogonResult.Failed)
            {
                ShowMessageBoxEx(GetLogonFailureCause(c));
                return false;
            }
            if (GetLogonResult(c) == LogonResult.VersionMismatched)
            {
                ShowMessageBoxEx(StringTable.GetString(47892));
                return false;
            }
            if (GetLogonResult(c) == LogonResult.HadLoggedOn)
            {
                ShowMessageBoxEx(StringTable.GetString(47932));
                return false;
            }
            // Any result other than the three rejected above counts as a successful logon.
            return true;
        }

        public void LoadRoomGroups()
        {
            // The query is keyed by the current user's id encoded as UTF-8. A null reply leaves
            // the existing list untouched.
            byte[] buffer = (byte[])QueryCustomizeOutter(GetCustomizeOutter(accountStore), 138, GetEncodedBytes(GetUtf8Encoding(), GetUserId(GetCurrentUser())));
            if (buffer != null)
            {
                this.roomGroups = ((ICompactSerializer)GetDefaultSerializer()).Deserialize<List<RoomGroup>>(buffer, 0);
            }
        }

        public void SendSerialized(Type type, object body, int messageType)
        {
            // Errors are shown to the user and never rethrown, so callers cannot tell whether the
            // packet was sent.
            try
            {
                byte[] buffer = (byte[])SerializeCompact(GetDefaultSerializer(), type, body);
                SendPacket(buffer, messageType);
            }
            catch (Exception exception)
            {
                ShowMessageBox(ConcatText(StringTable.GetString(47962), exception.ToString()));
            }
        }

        public void SendPacket(byte[] data, int messageType)
        {
            try
            {
                // With no rapid engine the packet is silently dropped.
                if (GetRapidEngine() == null)
                {
                    return;
                }
                SendPassiveBytes(GetCustomizeOutter(GetRapidEngine()), messageType, data);
            }
            catch (Exception exception)
            {
                ShowMessageBox(ConcatText(StringTable.GetString(47982), exception.ToString()));
            }
        }

        public void SendLongPayTouch(VeldeLia.Task task)
        {
            LongPayTouchPacket packet = new LongPayTouchPacket();
            SetPacketTaskId(packet, GetTaskId(task));
            SetPacketState(packet, LongPayTouchState.Touch);
            SetPacketSellerId(packet, GetTaskSellerId(task));
            SetPacketBuyerId(packet, GetTaskBuyerId(task));
            SetPacketAccount(packet, GetTaskAccount(task));
            // The seller nick is taken from the current user's room membership, not from the task.
            SetPacketSellerNick(packet, GetUserNick(GetUserBelongRoom2()));
            SendSerialized(typeof(LongPayTouchPacket), packet, 0x11a);
        }

        public void SendCloseLongPay(VeldeLia.Task task)
        {
            CloseLongPayPacket packet = new CloseLongPayPacket();
            SetClosePacketTaskId(packet, GetTaskId(task));
            SetClosePacketSellerId(packet, GetTaskSellerId(task));
            SetClosePacketBuyerId(packet, GetTaskBuyerId(task));
            SendSerialized(typeof(CloseLongPayPacket), packet, 0x11b);
        }

        public void SendChatMessage(string roomId, ChatBoxContent content)
        {
            RoomBradTag tag = new RoomBradTag();
            SetRoomTagContent(tag, content);
            SetRoomTagRoomId(tag, roomId);
            // The broadcast runs on a thread-pool thread, so the caller does not wait on the
            // network.
            QueueWorkItem(new WaitCallback(BroadcastChatBox), tag);
        }

        public void BroadcastToRoom(VeldeLia.RoomBroadcastPacket packet)
        {
            try
            {
                // The text is encoded once and the same bytes are sent to every recipient.
                byte[] buffer = (byte[])GetEncodedBytes(GetUtf8Encoding(), GetBroadcastText(packet));
                List<VeldeLia.UserBelongRoom> list = UserRooms.GetAll();
                foreach (VeldeLia.UserBelongRoom room in list)
                {
                    // The sender never gets their own broadcast.
                    if (!IsTextNotEqual(GetUserId2(room), GetUserId(GetCurrentUser())))
                    {
                        continue;
                    }
                    if (!packet.SubRoomIDs.Contains((string)GetCurrentSubRoomId(room)))
                    {
                        continue;
                    }
                    // A member's VIP level must appear in the packet's list. Casting to ushort
                    // keeps only the low 16 bits of the level.
                    if (!packet.MemberVIPs.Contains((ushort)(int)GetUserMemberVip(room)))
                    {
                        continue;
                    }
                    // A failure for one member is skipped so later members still receive it.
                    try
                    {
                        SendPassiveTextBytes(GetCustomizeOutter(GetRapidEngine()), GetUserId2(room), 0x202, buffer);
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
    }
}
