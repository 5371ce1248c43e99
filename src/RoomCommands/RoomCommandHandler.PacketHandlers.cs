namespace RoomCommands
{
	using System;
	using ESBasic;
	using VeldeLia;
	using VeldeLia.Models;
	using System.Threading;
	using System.Collections.Generic;
	using ESPlus.Serialization;
	using System.Runtime.CompilerServices;
internal partial class RoomCommandHandler : ModelEntity<RoomCommandHandler>
{
    #region 加载和退出
    /// <summary>
    /// Reacts to a grab-task packet by state. Most seller-side states skip both the handler and the
    /// notice when the current user is the seller. Buyer-side states run the handler for everyone
    /// but show the notice only to the buyer.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void HandleGrabTaskPacket(string a, int b, byte[] c)
    {
        GrabTaskPacket packet = ((ICompactSerializer)this.GetDefaultSerializer()).Deserialize<GrabTaskPacket>(c, 0);
        if (packet == null)
            return;
        try
        {
            switch (this.GetGrabTaskState(packet))
            {
                case GrabTaskState.AccountError:
                    if (this.AreStringsEqual(this.GetGrabTaskSellerId(packet), this.GetUserId(this.GetCurrentUser()))) break;
                    // The server's message text wins when present. Otherwise the local string
                    // table supplies a default.
                    this.ShowMessageBox(this.IsTextEmpty(this.GetGrabTaskMessage(packet)) ? Resources3.StringTable.GetString(48146) : this.GetGrabTaskMessage(packet));
                    this.HandleGrabTask(this.GetGrabHandlerInstance(), packet);
                    break;
                case GrabTaskState.HasWorking:
                    if (this.AreStringsEqual(this.GetGrabTaskSellerId(packet), this.GetUserId(this.GetCurrentUser()))) break;
                    this.ShowMessageBox(Resources3.StringTable.GetString(48186));
                    this.HandleGrabTask(this.GetGrabHandlerInstance(), packet);
                    break;
                case GrabTaskState.NoMoney:
                    if (this.AreStringsEqual(this.GetGrabTaskSellerId(packet), this.GetUserId(this.GetCurrentUser()))) break;
                    // Here the handler runs before the notice. AccountError and HasWorking show
                    // the notice first.
                    this.HandleGrabTask(this.GetGrabHandlerInstance(), packet);
                    this.ShowMessageBox(this.IsTextEmpty(this.GetGrabTaskMessage(packet)) ? Resources3.StringTable.GetString(48228) : this.GetGrabTaskMessage(packet));
                    break;
                case GrabTaskState.NoPower:
                    if (this.AreStringsEqual(this.GetGrabTaskSellerId(packet), this.GetUserId(this.GetCurrentUser()))) break;
                    this.HandleGrabTask(this.GetGrabHandlerInstance(), packet);
                    this.ShowMessageBox(this.IsTextEmpty(this.GetGrabTaskMessage(packet)) ? Resources3.StringTable.GetString(48254) : this.GetGrabTaskMessage(packet));
                    break;
                case GrabTaskState.Request:
                    // A request is ignored by the buyer who sent it. Any other user gets a new
                    // GrabTaskForm, which is wired to this packet and then attached to the grab
                    // handler.
                    if (this.AreStringsEqual(this.GetGrabTaskBuyerId(packet), this.GetUserId(this.GetCurrentUser()))) break;
                    TaskGrab.Ui.GrabTaskForm grabForm = new TaskGrab.Ui.GrabTaskForm();
                    this.HandleGrabTaskEvent(grabForm, packet);
                    this.AttachGrabForm(this.GetGrabHandlerInstance(), grabForm);
                    break;
                case GrabTaskState.Busy:
                    if (this.AreStringsEqual(this.GetGrabTaskSellerId(packet), this.GetUserId(this.GetCurrentUser()))) break;
                    this.HandleGrabTask(this.GetGrabHandlerInstance(), packet);
                    this.ShowMessageBox(Resources3.StringTable.GetString(48296));
                    break;
                case GrabTaskState.Agree:
                    if (this.AreStringsEqual(this.GetGrabTaskSellerId(packet), this.GetUserId(this.GetCurrentUser()))) break;
                    this.HandleGrabTask(this.GetGrabHandlerInstance(), packet);
                    this.ShowMessageBox(Resources3.StringTable.GetString(48328));
                    break;
                case GrabTaskState.IsDoneInMonth:
                    this.HandleGrabTask(this.GetGrabHandlerInstance(), packet);
                    if (!this.AreStringsEqual(this.GetGrabTaskBuyerId(packet), this.GetUserId(this.GetCurrentUser())))
                        return;

                    this.ShowMessageBox(this.IsTextEmpty(this.GetGrabTaskMessage(packet)) ? Resources3.StringTable.GetString(48362) : this.GetGrabTaskMessage(packet));
                    break;
                case GrabTaskState.Cancel:
                    this.HandleGrabTask(this.GetGrabHandlerInstance(), packet);
                    break;
                case GrabTaskState.Error:
                    this.HandleGrabTask(this.GetGrabHandlerInstance(), packet);
                    this.ShowMessageBox(this.IsTextEmpty(this.GetGrabTaskMessage(packet)) ? Resources3.StringTable.GetString(48408) : this.GetGrabTaskMessage(packet));
                    break;
                case GrabTaskState.Reject:
                    this.HandleGrabTask(this.GetGrabHandlerInstance(), packet);
                    if (!this.AreStringsEqual(this.GetGrabTaskBuyerId(packet), this.GetUserId(this.GetCurrentUser())))
                        return;

                    this.ShowMessageBox(Resources3.StringTable.GetString(48484));
                    break;
                case GrabTaskState.SelerOffLine:
                    this.HandleGrabTask(this.GetGrabHandlerInstance(), packet);
                    if (!this.AreStringsEqual(this.GetGrabTaskBuyerId(packet), this.GetUserId(this.GetCurrentUser())))
                        return;

                    this.ShowMessageBox(Resources3.StringTable.GetString(48508));
                    break;
                case GrabTaskState.TaskExpire:
                    this.HandleGrabTask(this.GetGrabHandlerInstance(), packet);
                    if (!this.AreStringsEqual(this.GetGrabTaskBuyerId(packet), this.GetUserId(this.GetCurrentUser())))
                        return;

                    this.ShowMessageBox(this.IsTextEmpty(this.GetGrabTaskMessage(packet)) ? Resources3.StringTable.GetString(48538) : this.GetGrabTaskMessage(packet));
                    break;
            }
        }
        catch
        {
        }
        finally
        {
            // This runs on every exit after a packet was deserialized: normal break, the early
            // returns for non-buyers, and exceptions swallowed by the empty catch. Listeners
            // therefore always hear about each decoded grab packet. A null packet returns before
            // the try, so it never reaches them.
            if (this.onGrabTaskResult != null)
                this.onGrabTaskResult(packet);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void HandleOtherTaskUpdate(string a, int b, byte[] c)
    {
        GrabOtherTaskPacket packet = ((ICompactSerializer)this.GetDefaultSerializer()).Deserialize<GrabOtherTaskPacket>(c, 0);
        // As with a released task's request, a user other than the requesting buyer (the seller)
        // gets a grab window to answer it; the buyer's own window was opened when it was sent.
        if (packet != null && packet.State == GrabTaskState.Request && !this.AreStringsEqual(packet.BuyerID, this.GetUserId(this.GetCurrentUser())))
        {
            TaskGrab.Ui.GrabTaskForm grabForm = new TaskGrab.Ui.GrabTaskForm();
            grabForm.SetCurrentOtherPacket(packet);
            this.AttachGrabForm(this.GetGrabHandlerInstance(), grabForm);
        }
        if (packet != null && this.grabOtherTaskListeners != null)
            this.grabOtherTaskListeners(packet);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void HandleArbitrateTaskPacket(string a, int b, byte[] c)
    {
        Task task = ((ICompactSerializer)this.GetDefaultSerializer()).Deserialize<Task>(c, 0);
        if (task != null && this.TaskReceived != null)
            this.TaskReceived(task);
    }

    /// <summary>
    /// A pay touch opens its window through the layout manager, which stacks it with the others.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void HandleLongPayTouch(string a, int b, byte[] c)
    {
        LongPayTouchPacket packet = ((ICompactSerializer)this.GetDefaultSerializer()).Deserialize<LongPayTouchPacket>(c, 0);
        if (packet == null)
            return;
        MicTaskForms.LongPayTouchForm form = new MicTaskForms.LongPayTouchForm();
        form.SetPacket(packet);
        FormLayout.FormLayoutManager.GetInstance().TrackForm(form);
    }

    /// <summary>
    /// The answer to a pay touch closes the windows open for the same task.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void HandlePayTouchResult(string a, int b, byte[] c)
    {
        LongPayTouchPacket packet = ((ICompactSerializer)this.GetDefaultSerializer()).Deserialize<LongPayTouchPacket>(c, 0);
        if (packet != null)
            FormLayout.FormLayoutManager.GetInstance().CloseFormsForTask(packet);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void HandleReleaseTaskPacket(string a, int b, byte[] c)
    {
        ReleaseTaskTemp releaseTask = ((ICompactSerializer)this.GetDefaultSerializer()).Deserialize<ReleaseTaskTemp>(c, 0);
        if (releaseTask == null)
            return;

        // The page and its list are created on first use, so the Add and the loop below never see
        // a null list.
        if (this.GetReleasedTaskTempPage() == null)
        {
            SetReleasedTaskTempPage(new ReleasedTaskTempPage());
            this.GetReleasedTaskTempPage().ReleaseTasks = new List<ReleaseTaskTemp>();
        }

        // A packet that is not marked deleted is appended without a duplicate check, so the same
        // task can be listed twice.
        if (!this.IsReleaseTaskDeleted(releaseTask))
        {
            this.GetReleasedTaskTempPage().ReleaseTasks.Add(releaseTask);
            return;
        }

        // Only the first entry with a matching id is removed, then the method returns, so shifting
        // indexes after RemoveAt never matter. A deleted task that is not in the list changes
        // nothing.
        for (int index = 0; index < this.GetReleaseTaskCount(this.GetReleasedTaskTempPage().ReleaseTasks); ++index)
        {
            if (this.GetReleaseTaskId(releaseTask) == this.GetReleaseTaskId(this.GetReleasedTaskTempPage().ReleaseTasks[index]))
            {
                this.RemoveReleaseTaskAt(this.GetReleasedTaskTempPage().ReleaseTasks, index);
                return;
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void HandleAccountInfoPacket(string a, int b, byte[] c)
    {
        AccountInfo accountInfo1 = ((ICompactSerializer)this.GetDefaultSerializer()).Deserialize<AccountInfo>(c, 0);
        // Only the current user's own account replaces AccountInfo. Every account, including
        // others, is stored in AccountManager.
        if (this.AreStringsEqual(this.GetAccountUserId(accountInfo1), this.GetUserId(this.GetCurrentUser())))
            this.AccountInfo = accountInfo1;

        // Remove-then-Add replaces any stored entry for this user id with the new object.
        AccountInfo accountInfo2 = this.AccountManager.Get((string)this.GetAccountUserId(accountInfo1));
        if (accountInfo2 != null)
            this.AccountManager.Remove((string)this.GetAccountUserId(accountInfo1));

        this.AccountManager.Add((string)this.GetAccountUserId(accountInfo1), accountInfo1);

        if (this.onAccountUpdated != null)
            this.onAccountUpdated(accountInfo1);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnRoomInfoReceived(string a, int b, byte[] c)
    {
        // The whole Room is replaced by the received one. HandleRoomInfoChange instead patches
        // only a few fields.
        this.SetRoom(((ICompactSerializer)this.GetDefaultSerializer()).Deserialize<Room>(c, 0));
    }

    /// <summary>
    /// 实时监听，当房间改变时，接到通知。
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnRoomStateReceived(string a, int b, byte[] c)
    {
        this.SetRoom(((ICompactSerializer)this.GetDefaultSerializer()).Deserialize<Room>(c, 0));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void AddPacketListener(CbGeneric<string, string, int, byte[]> value)
    {
        CbGeneric<string, string, int, byte[]> cbGeneric = this.onRoomMessageReceived;
        while (true)
        {
            // Lock-free add. Combine a new delegate from the snapshot and publish it only if the
            // field still holds that snapshot. Otherwise another thread changed it in between, so
            // retry with the value CompareExchange returned.
            CbGeneric<string, string, int, byte[]> comparand = cbGeneric;
            CbGeneric<string, string, int, byte[]> cbGeneric2 = (CbGeneric<string, string, int, byte[]>)Delegate.Combine(comparand, value);
            cbGeneric = Interlocked.CompareExchange<CbGeneric<string, string, int, byte[]>>(ref this.onRoomMessageReceived, cbGeneric2, comparand);
            if ((object)cbGeneric != (object)comparand)
                continue;
            break;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void RemovePacketListener(CbGeneric<string, string, int, byte[]> value)
    {
        CbGeneric<string, string, int, byte[]> cbGeneric = this.onRoomMessageReceived;
        while (true)
        {
            // Same retry loop as AddPacketListener. Removing a delegate that is not subscribed
            // leaves the list unchanged and ends after one pass.
            CbGeneric<string, string, int, byte[]> comparand = cbGeneric;
            CbGeneric<string, string, int, byte[]> cbGeneric2 = (CbGeneric<string, string, int, byte[]>)Delegate.Remove(comparand, value);
            cbGeneric = Interlocked.CompareExchange<CbGeneric<string, string, int, byte[]>>(ref this.onRoomMessageReceived, cbGeneric2, comparand);
            if ((object)cbGeneric != (object)comparand)
                continue;
            break;
        }
    }


    #region 接收对方的Raw请求
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void DispatchPacket(string a, string b, int c, byte[] e)
    {
        try
        {
            switch (c)
            {
                case BroadcastTypes.SomeoneJoinRoom:
                    // Only SomeoneJoinRoom arrives gzip-compressed. Reassigning e means the listeners
                    // called below get the decompressed bytes for this type. If decompression
                    // throws, e stays compressed and the listeners still run.
                    e = (byte[])this.DecompressGZip(e);
                    List<UserBelongRoom> list = ((ICompactSerializer)this.GetDefaultSerializer()).Deserialize<List<UserBelongRoom>>(e, 0);
                    ApplyUserBelongRooms(list);
                    break;
                case BroadcastTypes.SomeoneQuitRoom:
                    HandleExitRoomPacket(a, b, c, e);
                    break;
                case BroadcastTypes.SubRoomDeleted:
                    HandleSubRoomUpdate(a, b, c, e);
                    break;
                case BroadcastTypes.SubRoomCreated:
                    HandleNewSubRoomPacket(a, b, c, e);
                    break;
                case BroadcastTypes.SetMicroState:
                    HandleMicrophonePacket(a, b, c, e);
                    break;
                case BroadcastTypes.SetQueState:
                    HandleQueueSettingPacket(a, b, c, e);
                    break;
                case BroadcastTypes.SetUserInRoomOP:
                    ProcessCommand(a, b, c, e);
                    break;
                case BroadcastTypes.TalkModeState:
                    HandleTalkModePacket(a, b, c, e);
                    break;
                case BroadcastTypes.SubRoomInfoChanged:
                    HandleSubRoomChange(a, b, c, e);
                    break;
                case BroadcastTypes.RoomInfoChanged:
                    HandleRoomInfoChange(a, b, c, e);
                    break;
            }
        }
        catch
        {
        }
        // This is a separate try so that a failure in any handler above still lets the raw packet
        // reach the listeners. Codes not matched by the switch go only to the listeners.
        try
        {
            if (this.onRoomMessageReceived == null)
                return;

            this.onRoomMessageReceived(a, b, c, e);
        }
        catch
        {
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void HandleSubRoomChange(string a, string b, int c, byte[] e)
    {
        ChangeSubRoomInfoReq request = ((ICompactSerializer)this.GetDefaultSerializer()).Deserialize<ChangeSubRoomInfoReq>(e, 0);
        if (request == null)
            return;

        MemberModels.TaskNode roomNode = this.FindSubRoom((string)this.GetChangeSubRoomId(request));
        if (roomNode == null)
            return;

        SubRoom subRoom = this.GetNodeValue(roomNode) as SubRoom;
        if (subRoom == null)
            return;

        // An empty password turns the password requirement off and stores an empty string. Any
        // other value turns it on.
        if (this.IsTextEmpty(this.GetChangeSubRoomPassword(request)))
        {
            this.SetSubRoomNeedPassword(subRoom, false);
            this.SetSubRoomPassword(subRoom, string.Empty);
        }
        else
        {
            this.SetSubRoomNeedPassword(subRoom, true);
            this.SetSubRoomPassword(subRoom, this.GetChangeSubRoomPassword(request));
        }

        this.SetSubRoomVisitorNoSendPic(subRoom, this.GetChangeSubRoomNoSendPic(request));
        this.SetSubRoomVisitorNoSendText(subRoom, this.GetChangeSubRoomNoSendText(request));
        this.SetSubRoomVisitorNoSendToMgr(subRoom, this.GetChangeSubRoomNoSendToAdmin(request));
        this.SetSubRoomOpenToVip(subRoom, this.GetChangeSubRoomOpenToVip(request));
        this.SetSubRoomVirtualPeopleNum(subRoom, this.GetChangeSubRoomVirtualPeopleNum(request));
        this.SetSubRoomNickFormat(subRoom, this.GetChangeSubRoomNickFormat(request));
        this.SetSubRoomNotice(subRoom, this.GetChangeSubRoomNotice(request));
        this.SetSubRoomName(subRoom, this.GetChangeSubRoomName(request));
        this.SetRoomNodeText(roomNode, this.GetSubRoomName(subRoom));

        // With zero or fewer placeholders the settings are saved, but the member panel is not
        // rebuilt.
        if (this.GetSubRoomVirtualCount(subRoom) <= 0)
            return;

        // Paired with ShowRoomPanel in the finally, which runs even when the rebuild below throws.
        this.ReloadRoomPanel(this.SubRoomItems());
        try
        {
            // Existing placeholder members (IsVirtualPeople) in this sub-room are passed to
            // SetPosition by index before new ones are generated.
            for (int index = 0; index < this.GetNodeListCount(this.GetRoomNodeValue(roomNode)); ++index)
            {
                MemberModels.TaskNode node = (MemberModels.TaskNode)this.GetNodeListItem(this.GetRoomNodeValue(roomNode), index);
                if (this.CheckRoomNodeFlag(node))
                {
                    UserBelongRoom userBelongRoom = this.GetNodeValue(node) as UserBelongRoom;
                    if (userBelongRoom != null && userBelongRoom.IsVirtualPeople)
                        this.SetPosition(this.GetRoomNodeValue(roomNode), index);
                }
            }

            // Placeholders are generated only when a nickname format is set, since each nick is
            // looked up through that format.
            if (this.GetSubRoomVirtualCount(subRoom) > 0 && !this.IsTextEmpty(this.GetSubRoomNickFormat(subRoom)))
            {
                this.ResetServiceState(this.GetSharedServiceObject());
                for (int index = 0; index < this.GetSubRoomVirtualCount(subRoom); ++index)
                {
                    UserBelongRoom userBelongRoom = new UserBelongRoom();
                    userBelongRoom.IsVirtualPeople = true;
                    // The id is a fixed prefix plus pendingCount. The counter grows by one per
                    // placeholder and is never reset here, so ids keep rising across calls. For
                    // example, after prefix+7 the next is prefix+8.
                    this.SetUserId(userBelongRoom, this.ConcatText(Resources3.StringTable.GetString(48004), this.pendingCount.ToString()));
                    // The random value modulo 3 always gives a gender code of 0, 1 or 2.
                    this.SetUserGender(userBelongRoom, this.NextRandomInRange(this.randomSource, 0, 20) % 3);
                    ++this.pendingCount;
                    this.SetUserContribution(userBelongRoom, 100);
                    this.SetUserMemberVip(userBelongRoom, MemberVIP.Member);
                    this.SetUserNick(userBelongRoom, this.LookupServiceItem(this.GetSharedServiceObject(), this.GetSubRoomNickFormat(subRoom)));
                    this.SetUserRoomId(userBelongRoom, this.GetSubRoomId(subRoom));
                    this.SetUserSubRoomId(userBelongRoom, this.GetSubRoomId2(subRoom));
                    MemberModels.TaskNode packet = this.RegisterUser(userBelongRoom);
                    this.AddRoomNodeToList(this.GetRoomNodeValue(roomNode), packet);
                }
            }

            this.ClearRoomNodeList(this.GetRoomNodeValue(roomNode));
        }
        catch
        {
        }
        finally
        {
            this.ShowRoomPanel(this.SubRoomItems());
        }
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    private void HandleRoomInfoChange(string a, string b, int c, byte[] e)
    {
        ChangeRoomInfoReq request = ((ICompactSerializer)this.GetDefaultSerializer()).Deserialize<ChangeRoomInfoReq>(e, 0);
        if (request == null)
            return;
        // Only the name and the two share settings change. All other room fields keep their
        // current values.
        this.SetRoomName(this.GetRoom(), this.GetChangeRoomName(request));
        this.SetRoomShareBuyer(this.GetRoom(), this.GetChangeRoomShareBuyer(request));
        this.SetRoomShareSeller(this.GetRoom(), this.GetChangeRoomShareSeller(request));
    }
    #endregion

    #endregion
}
}
