using System;
namespace App.ChatListSkin {
 using System.Runtime.CompilerServices;
 using System.Runtime.InteropServices;
 using System.Threading;
  using System.Collections;
  using System.Drawing;
  using System.Windows.Forms;
  using CCWin.SkinControl;
  using ESBasic;
  using ESBasic.ObjectManagement.Forms;
  using ESPlus.Application;
  using ESPlus.Serialization;
  using ZenroNex;
  using ZenroNex.Caches;
  using ZenroNex.Controls;
  using ZenroNex.Records;
  using VeldeLia;
  internal partial class ChatFormAccessors: Forms2.SkinFormBase, WeldaVodForm<string>, global::Messaging.Handlers.IMessageReceiver {
   private object itemCollection;
   private object currentGroup;
   private object popupControl;
   private object chatClient;
   private object userCache;
   private object currentUser;
   private CbGeneric<bool, string, LastWordsRecord> lastWordsCallback;
   private int pendingSendCount;
   private System.ComponentModel.IContainer components;
   private object linkLabel;
   private object infoLabel;
   private object avatarPanel;
   private object innerPanel;
   private object toolTip;
   private object dragLabel;
   private object fileDialog;
   private object anchorControl;
   private object actionLinkLabel;
   private object cancelButton;
   private System.Windows.Forms.ToolStripButton openFileButton;
   private System.Windows.Forms.ToolStripButton styleButton;
   private CCWin.SkinControl.ChatListBox groupUserList;
   private System.Windows.Forms.ToolStripButton selectImageButton;
   private System.Windows.Forms.ToolStripButton captureScreenButton;
   private System.Windows.Forms.ToolStripButton viewRecordsButton;
   private object tooltipTarget;
   private object chatBox;
   private object activeChatTarget;
   private System.Windows.Forms.ToolStripButton emoticonButton;
   private object busyIndicator;
   [DllImport("User32", EntryPoint = "FlashWindow")] public static extern bool FlashWindow(IntPtr handle, bool invert);
   /// <summary>
   /// Lock-free add: if another thread replaced the delegate between the read and the swap,
   /// CompareExchange returns the newer value and the loop retries against it. Combining with a
   /// null list yields the handler alone.
   /// </summary>
   [MethodImpl(MethodImplOptions.NoInlining)] public void AddLastWordsHandler(CbGeneric<bool, string, LastWordsRecord> handler) {
     CbGeneric<bool, string, LastWordsRecord> current = lastWordsCallback;
     CbGeneric<bool, string, LastWordsRecord> previous;
     do {
      previous = current;
      CbGeneric<bool, string, LastWordsRecord> combined = (CbGeneric<bool, string, LastWordsRecord>)Delegate.Combine(previous, handler);
      current = Interlocked.CompareExchange<CbGeneric<bool, string, LastWordsRecord>>(ref lastWordsCallback, combined, previous);
     } while (current != previous);
   }
   /// <summary>
   /// Same retry loop as the add. Removing a handler that isn't subscribed leaves the list
   /// unchanged, and removing the last one leaves the field null.
   /// </summary>
   [MethodImpl(MethodImplOptions.NoInlining)] public void RemoveLastWordsHandler(CbGeneric<bool, string, LastWordsRecord> handler) {
     CbGeneric<bool, string, LastWordsRecord> current = lastWordsCallback;
     CbGeneric<bool, string, LastWordsRecord> previous;
     do {
      previous = current;
      CbGeneric<bool, string, LastWordsRecord> remaining = (CbGeneric<bool, string, LastWordsRecord>)Delegate.Remove(previous, handler);
      current = Interlocked.CompareExchange<CbGeneric<bool, string, LastWordsRecord>>(ref lastWordsCallback, remaining, previous);
     } while (current != previous);
   }
   public string FormID {
    [MethodImpl(MethodImplOptions.NoInlining)] get {
     return (string)GetGroupId(currentGroup);
    }
   }
   [MethodImpl(MethodImplOptions.NoInlining)] private void ClearActiveChatTarget(object sender, EventArgs e) {
    // Clears the shared target only if it still points at this form's box, so a target set by
    // another window is kept.
    if (((App.ChatClient.MainForm)ClientCore.ClientState.LocalDataDir).sharedContext == activeChatTarget) {
     ((App.ChatClient.MainForm)ClientCore.ClientState.LocalDataDir).sharedContext = null;
    }
   }
   [MethodImpl(MethodImplOptions.NoInlining)] private void SetActiveChatTarget(object sender, EventArgs e) {
    ((App.ChatClient.MainForm)ClientCore.ClientState.LocalDataDir).sharedContext = activeChatTarget;
   }
   [MethodImpl(MethodImplOptions.NoInlining)] private void HidePopup(object sender, EventArgs e) {
    SetControlVisible(popupControl, false);
   }
   [MethodImpl(MethodImplOptions.NoInlining)] private void AddUserListItem(TBUser user) {
    ChatListSubItem item = new ChatListSubItem((string)GetUserId(user), (string)GetUserId(user), (string)GetUserName(user), (string)GetUserSignature(user), ConvertUserStatus(GetUserStatus(user)), (Image)MapStatusForDisplay(user));
    SetSubItemTag(item, user);
    // All members live under the first top-level list item. The same index-0 item is used when
    // refreshing and removing.
    AddSubItemByStatus(GetSubItems(GetListItemAt(GetListItems(groupUserList), 0)), item);
  }
  [MethodImpl(MethodImplOptions.NoInlining)] private void PositionPopup(object sender, EventArgs e) {
   // Centres the popup on x = form left + 30 and puts its bottom on the anchor's top edge. For
   // example, form left 100 and popup width 200 give x = 30.
   SetFormLocation(popupControl, new Point(GetControlLeft(this) + 30 - GetControlWidth(popupControl) / 2, GetControlTop(this) + GetControlTopEdge(anchorControl) - GetControlHeight(popupControl)));
  }
  [MethodImpl(MethodImplOptions.NoInlining)] private void UpdateUserAvatar(int emotionIndex, Image image) {
   InsertEmotion(activeChatTarget, (uint)emotionIndex);
   SetControlVisible(popupControl, false);
  }
  /// <summary>
  /// Marks every listed member offline and then repaints once.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)] public void RefreshUserStatuses() {
   IEnumerator enumerator = (IEnumerator)GetEnumeratorOf(GetSubItems(GetListItemAt(GetListItems(groupUserList), 0)));
   try {
    while (MoveToNextItem(enumerator)) {
     ChatListSubItem item = (ChatListSubItem)GetCurrentItem(enumerator);
     SetSubItemStatus(item, ChatListSubItem.UserStatus.OffLine);
    }
   } finally {
    IDisposable disposable = (object)enumerator as IDisposable;
    if (disposable != null) {
     DisposeObject(disposable);
    }
   }
   InvalidateControl(groupUserList);
  }
  [MethodImpl(MethodImplOptions.NoInlining)] public void UpdateUserStatus(string userID, UserStatus status) {
   // Looking up by user ID works because items are built with the ID in their first two slots. An
   // unknown user is ignored.
   ChatListSubItem[] items = (ChatListSubItem[])GetSubItemsByNickName(groupUserList, userID);
   if (items == null || items.Length == 0) {
    return;
   }
   SetSubItemStatus(items[0], ConvertUserStatus(status));
   InvalidateControl(groupUserList);
  }
  [MethodImpl(MethodImplOptions.NoInlining)] public void OnGroupChanged(GroupChangedType type, string userID) {
   if (type == GroupChangedType.GroupInfoChanged) {
    SetControlText(this, FormatText(Resources3.StringTable.GetString(7442), GetGroupName(currentGroup), GetGroupId(currentGroup)));
    SetControlText(linkLabel, GetGroupName(currentGroup));
    SetControlText(infoLabel, GetGroupAnnouncement(currentGroup));
    return;
   }
   if (type == GroupChangedType.MemberInfoChanged) {
    TBUser changedUser = ((BaseGlobalUserCache<TBUser, TBGroup>)userCache).GetUser(userID);
    UpdateUserItem(changedUser);
    return;
   }
   if (type == GroupChangedType.SomeoneJoin) {
    TBUser joinedUser = ((BaseGlobalUserCache<TBUser, TBGroup>)userCache).GetUser(userID);
    AddUserListItem(joinedUser);
    ShowStatusMessage((string)FormatText(Resources3.StringTable.GetString(7462), GetUserName(joinedUser), GetUserId(joinedUser)));
    return;
   }
   if (type != GroupChangedType.SomeoneQuit) {
    return;
   }
   // The quitting user is resolved from the cache before the list check. If no list item matches,
   // no quit message is shown.
   TBUser quitUser = ((BaseGlobalUserCache<TBUser, TBGroup>)userCache).GetUser(userID);
   ChatListSubItem[] items = (ChatListSubItem[])GetSubItemsByNickName(groupUserList, userID);
   if (items == null || items.Length == 0) {
    return;
   }
   ChatListSubItem item = items[0];
   RemoveSubItem(GetSubItems(GetListItemAt(GetListItems(groupUserList), 0)), item);
   InvalidateControl(groupUserList);
   ShowStatusMessage((string)FormatText(Resources3.StringTable.GetString(7494), GetUserName(quitUser), GetUserId(quitUser)));
  }
  [MethodImpl(MethodImplOptions.NoInlining)] public void UpdateUserItem(TBUser user) {
   ChatListSubItem[] items = (ChatListSubItem[])GetSubItemsByNickName(groupUserList, GetUserId(user));
   if (items == null || items.Length == 0) {
    return;
   }
   SetSubItemHeadImage(items[0], MapStatusForDisplay(user));
   SetSubItemDisplayName(items[0], GetUserName(user));
   SetSubItemPersonalMsg(items[0], GetUserSignature(user));
   SetSubItemTag(items[0], user);
   InvalidateControl(groupUserList);
  }
  [MethodImpl(MethodImplOptions.NoInlining)] public void FlashWhenMinimized() {
   // A window that isn't minimized is brought forward and focused instead of flashed.
   if (GetFormWindowState(this) != FormWindowState.Minimized) {
    ShowControl(this);
    TryFocusControl(this);
    return;
   }
   // Four flashes 500 ms apart block the calling thread for about 2 seconds.
   int flashCount = 4;
   int interval = 500;
   for (int i = 0; i < flashCount; i++) {
    FlashWindow(GetControlHandle(this), true);
    SleepThread(interval);
   }
  }
  [MethodImpl(MethodImplOptions.NoInlining)] private void SendChatMessage(object sender, EventArgs e) {
   ChatBoxContent content = (ChatBoxContent)GetChatBoxText(activeChatTarget);
   if (IsChatBoxContentEmpty(content)) {
    return;
   }
   try {
    byte[] data = ((ICompactSerializer)GetDefaultSerializer()).Serialize<ChatBoxContent>(content);
    // Raised before the broadcast starts, so the counter is already up before the completion
    // callback lowers it. The busy indicator stays visible while any send is outstanding.
    pendingSendCount++;
    SetControlVisible(busyIndicator, true);
    UIResultHandler handler = new UIResultHandler(this, new ResultHandler(OnMessageSent));
    BroadcastBlobToGroup(GetGroupOutter(chatClient), GetGroupId(currentGroup), 0, data, 2048, CreateUIResultHandler(handler), null);
    // The own message is echoed locally in green. A null time makes AppendChatMessage stamp it
    // with the current local time.
    AppendChatMessage((string)FormatText(Resources3.StringTable.GetString(7442), GetUserName(currentUser), GetUserId(currentUser)), default(DateTime?), content, GetGreenColor());
    // History stores the same serialized bytes that were broadcast.
    ChatMessageRecord record = new ChatMessageRecord((string)GetUserId(currentUser), (string)GetGroupId(currentGroup), data, true);
    SaveChatMessageRecord(GetServiceInstance(), record);
    SetControlText(activeChatTarget, string.Empty);
    FocusControl(activeChatTarget);
    // Subscribers get the group ID and a record built from the sent content.
    if (lastWordsCallback != null) {
     LastWordsRecord lastWords = new LastWordsRecord((string)GetUserRecordId(currentUser), (string)GetUserName(currentUser), true, content);
     lastWordsCallback.Invoke(true, (string)GetGroupId(currentGroup), lastWords);
    }
   } catch {
    ShowStatusMessage(Resources3.StringTable.GetString(2246));
   }
  }
  [MethodImpl(MethodImplOptions.NoInlining)] private void OnMessageSent(bool succeed, object state) {
   pendingSendCount--;
   // Clamped at zero so extra completions cannot push the count negative and leave the indicator
   // hidden during later sends.
   if (pendingSendCount <= 0) {
    pendingSendCount = 0;
    SetControlVisible(busyIndicator, false);
   }
   if (!succeed) {
    // Shows a failure tooltip centred above the target for 3000 ms.
    ShowToolTip(toolTip, Resources3.StringTable.GetString(2264), tooltipTarget, new Point(GetControlWidth(tooltipTarget) / 2, -GetControlHeight(tooltipTarget)), 3000);
   }
  }
  [MethodImpl(MethodImplOptions.NoInlining)] private void AppendChatMessage(string name, DateTime? time, ChatBoxContent content, Color color) {
   string t = !time.HasValue ? DateTime.Now.ToLongTimeString() : time.ToString();
   ((ChatBox)chatBox).AppendRichText(string.Format(Resources3.StringTable.GetString(2138), name, t), new Font(this.Font, FontStyle.Regular), color);
   ((TextBoxBase)chatBox).AppendText(Resources3.StringTable.GetString(2194));
   ((ChatBox)chatBox).AppendChatBoxContent(content);
   ((TextBoxBase)chatBox).AppendText(Resources3.StringTable.GetString(2218));
   ((TextBoxBase)chatBox).Select(((Control)chatBox).Text.Length, 0);
   ((TextBoxBase)chatBox).ScrollToCaret();
  }
 }
}
