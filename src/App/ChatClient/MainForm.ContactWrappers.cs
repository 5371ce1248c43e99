namespace App.ChatClient
{
	using System;
	using System.Runtime.CompilerServices;

    internal partial class MainForm : Forms2.SkinFormBase, ESPlus.Application.CustomizeInfo.IIntegratedCustomizeHandler, ESPlus.Application.CustomizeInfo.ICustomizeHandler, Chat.Forms.IChatFormManager, Events2.IHeadImageProvider, ZenroNex.IHeadImageGetter
    {
        /// <summary>
        /// Every helper here takes object and casts it to the type it needs. Another type throws
        /// InvalidCastException. A null target passes the cast but throws NullReferenceException on
        /// the member access. NoInlining keeps each helper as its own call frame, so it shows under
        /// its own name in stack traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGroupName2(object group)
        {
            return ((VeldeLia.TBGroup)group).Name;
        }
        /// <summary>
        /// A null format throws ArgumentNullException, and a placeholder above {1} throws
        /// FormatException. Null arguments format as empty text. For example, "{0} in {1}" with
        /// "u1" and 7 gives "u1 in 7".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatText(object format, object first, object second)
        {
            return string.Format((string)format, first, second);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NotifyGroupChanged(object target, ZenroNex.GroupChangedType changeType, object groupId)
        {
            ((App.ChatListSkin.ChatFormAccessors)target).OnGroupChanged(changeType, (string)groupId);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCustomizeOutter(object engine)
        {
            return ((ESPlus.Rapid.IRapidPassiveEngine)engine).CustomizeOutter;
        }
        /// <summary>
        /// The data must be a byte array, since any other type throws at the cast. A null reference
        /// passes the cast and reaches Send unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SendCustomizeData(object outter, int informationType, object data)
        {
            ((ESPlus.Application.CustomizeInfo.Passive.ICustomizeOutter)outter).Send(informationType, (byte[])data);
        }
        /// <summary>
        /// BitConverter uses the machine's byte order, so on little-endian x86 the value 1 becomes
        /// the four bytes 01 00 00 00. A reader on the other byte order gets a different int from
        /// the same bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object IntToBytes(int value)
        {
            return System.BitConverter.GetBytes(value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyUserStatus(object form, ZenroNex.UserStatus status)
        {
            ((ChatClient4.ChatForm)form).OnUserStatusChanged(status);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NotifyFriendStatus(object target, object userId, ZenroNex.UserStatus status)
        {
            ((App.ChatListSkin.ChatFormAccessors)target).UpdateUserStatus((string)userId, status);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddUser(object form, object user)
        {
            ((ChatClient4.ChatForm)form).LoadRoomTask((VeldeLia.TBUser)user);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveUser(object target, object user)
        {
            ((App.ChatListSkin.ChatFormAccessors)target).UpdateUserItem((VeldeLia.TBUser)user);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearSessionState()
        {
            ClientCore.ClientState.PlayAlertSound();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ResolveCachedItem(object key)
        {
            return ClientCore.ClientState.GetHeadIcon(key);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadCachedList()
        {
            return ClientCore.ClientState.GetOnlineIcon();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCachedCount()
        {
            return ClientCore.ClientState.GetAppIcon();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCachedVersion()
        {
            return ClientCore.ClientState.GetTrayIcon();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStatusText(ZenroNex.UserStatus status)
        {
            return ClientCore.ClientState.GetStatusIcon(status);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ESPlus.Application.Basic.LogonResult GetLogonResult(object response)
        {
            return ((ESPlus.Application.Basic.LogonResponse)response).LogonResult;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoReconnect(object engine, bool value)
        {
            ((ESPlus.Rapid.IRapidPassiveEngine)engine).AutoReconnect = value;
        }
        /// <summary>
        /// The same rules apply with three arguments, so only {0} to {2} are valid. "{0}/{1}/{2}"
        /// with 1, 2, 3 gives "1/2/3".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatFourArgs(object format, object first, object second, object third)
        {
            return string.Format((string)format, first, second, third);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshFriendCache(object cache)
        {
            ((ZenroNex.Caches.BaseGlobalUserCache<VeldeLia.TBUser, VeldeLia.TBGroup>)cache).StartRefreshFriendInfo();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOnlineStatus(object host, ZenroNex.UserStatus status)
        {
            ((ContextMenuHost.ComponentHost)host).SetOnlineStatus(status);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetChannel(object form)
        {
            ((ChatClient4.ChatForm)form).BeginSession();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseTransfer(object target)
        {
            ((App.ChatListSkin.ChatFormAccessors)target).RefreshUserStatuses();
        }
        /// <summary>
        /// A null comment passes the cast and reaches ParseUserID as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ParseUserId(object comment)
        {
            return VeldeLia.Core.Comment4OfflineFile.ParseUserID((string)comment);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SendTextMessage(object form, object projectId, bool value)
        {
            ((ChatClient4.ChatForm)form).AddTransferTab((string)projectId, value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMuted(object form, bool value)
        {
            ((ChatClient4.ChatForm)form).UpdateRoomState(value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTransferComment(object project)
        {
            return ((ESPlus.FileTransceiver.TransferingProject)project).Comment;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDestUserId(object project)
        {
            return ((ESPlus.FileTransceiver.TransferingProject)project).DestUserID;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetP2PController(object engine)
        {
            return ((ESPlus.Rapid.IRapidPassiveEngine)engine).P2PController;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ConnectP2P(object controller, object userId)
        {
            ((ESPlus.Application.P2PSession.Passive.IP2PController)controller).P2PConnectAsyn((string)userId);
        }
        /// <summary>
        /// A topmost form stays above all non-topmost windows, even while another window has focus.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormTopMost(object form, bool value)
        {
            ((System.Windows.Forms.Form)form).TopMost = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsChatFormTopMost(object settings)
        {
            return ((VeldeLia.SystemSettings)settings).ChatFormTopMost;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupUserName(object host, object userId)
        {
            return ((ContextMenuHost.ComponentHost)host).GetUserName((string)userId);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.FormWindowState GetWindowState(object form)
        {
            return ((System.Windows.Forms.Form)form).WindowState;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWindowState(object form, System.Windows.Forms.FormWindowState state)
        {
            ((System.Windows.Forms.Form)form).WindowState = state;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSellerId(object task)
        {
            return ((VeldeLia.OtherTask)task).SelerID;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBuyerId(object task)
        {
            return ((VeldeLia.OtherTask)task).BuyerID;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupUserNickname(object host, object userId)
        {
            return ((ContextMenuHost.ComponentHost)host).GetUserNickname((string)userId);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSysButton(object args)
        {
            return ((CCWin.SkinControl.SysButtonEventArgs)args).SysButton;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Point GetButtonLocation(object button)
        {
            return ((CCWin.CmSysButton)button).Location;
        }
        /// <summary>
        /// x and y are measured from the top-left of the given control's client area, not from the
        /// screen.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowDropDown(object dropDown, object control, int x, int y)
        {
            ((System.Windows.Forms.ToolStripDropDown)dropDown).Show((System.Windows.Forms.Control)control, x, y);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowDialog4(bool flag, object first, object second, object third)
        {
            UpdateClient.UpdateChecker.ReportStatus(flag, first, second, third);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseForm2(object form)
        {
            ((System.Windows.Forms.Form)form).Close();
        }
        /// <summary>
        /// Setting Checked does not raise Click, so click handlers do not run for this change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMenuItemChecked(object item, bool value)
        {
            ((System.Windows.Forms.ToolStripMenuItem)item).Checked = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentRoom(object user)
        {
            return ((VeldeLia.TBUser)user).CurrentBelongRoom;
        }
        /// <summary>
        /// A disabled item stays visible but ignores clicks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemEnabled(object item, bool value)
        {
            ((System.Windows.Forms.ToolStripItem)item).Enabled = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasPower(object powerInfo, VeldeLia.UserPower power)
        {
            return ((VeldeLia.UserPowerInfo)powerInfo).Containt(power);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsManagerUser(object powerInfo)
        {
            return ((VeldeLia.UserPowerInfo)powerInfo).IsManager();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoReply(object settings, bool value)
        {
            ((VeldeLia.SystemSettings)settings).ZHengPing = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object control)
        {
            return ((System.Windows.Forms.Control)control).Text;
        }
        /// <summary>
        /// string.Concat treats a null part as empty, so ("a", null, "c") gives "ac". A part that
        /// is not a string throws InvalidCastException before any joining.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }
        /// <summary>
        /// SuspendLayout counts its calls, and layout resumes only after the same number of
        /// ResumeLayout calls. An unmatched call leaves the control ignoring layout changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((System.Windows.Forms.Control)control).SuspendLayout();
        }
        /// <summary>
        /// BeginInit must be matched by EndInit on the same component once its properties are set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitialize(object component)
        {
            ((System.ComponentModel.ISupportInitialize)component).BeginInit();
        }
        /// <summary>
        /// This uses the same counter as the other suspend helper, so calls to both on one control
        /// need a ResumeLayout for each.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendPanelLayout(object control)
        {
            ((System.Windows.Forms.Control)control).SuspendLayout();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetBlackColor()
        {
            return System.Drawing.Color.Black;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetArrowColor(object menu, System.Drawing.Color color)
        {
            ((CCWin.SkinControl.SkinContextMenuStrip)menu).Arrow = color;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetWhiteColor()
        {
            return System.Drawing.Color.White;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object menu, System.Drawing.Color color)
        {
            ((CCWin.SkinControl.SkinContextMenuStrip)menu).Back = color;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackRadius(object menu, int radius)
        {
            ((CCWin.SkinControl.SkinContextMenuStrip)menu).BackRadius = radius;
        }
        /// <summary>
        /// Each component must be in 0 to 255, or FromArgb throws ArgumentException. Alpha is
        /// always 255, so (240, 240, 240) is an opaque light grey.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color ColorFromRgb(int red, int green, int blue)
        {
            return System.Drawing.Color.FromArgb(red, green, blue);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBaseColor(object menu, System.Drawing.Color color)
        {
            ((CCWin.SkinControl.SkinContextMenuStrip)menu).Base = color;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDropDownImageSeparatorColor(object menu, System.Drawing.Color color)
        {
            ((CCWin.SkinControl.SkinContextMenuStrip)menu).DropDownImageSeparator = color;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object menu, System.Drawing.Color color)
        {
            ((CCWin.SkinControl.SkinContextMenuStrip)menu).Fore = color;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHoverForeColor(object menu, System.Drawing.Color color)
        {
            ((CCWin.SkinControl.SkinContextMenuStrip)menu).HoverFore = color;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemAnamorphosis(object menu, bool value)
        {
            ((CCWin.SkinControl.SkinContextMenuStrip)menu).ItemAnamorphosis = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemBorderColor(object menu, System.Drawing.Color color)
        {
            ((CCWin.SkinControl.SkinContextMenuStrip)menu).ItemBorder = color;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemBorderShow(object menu, bool value)
        {
            ((CCWin.SkinControl.SkinContextMenuStrip)menu).ItemBorderShow = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemHoverColor(object menu, System.Drawing.Color color)
        {
            ((CCWin.SkinControl.SkinContextMenuStrip)menu).ItemHover = color;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemPressedColor(object menu, System.Drawing.Color color)
        {
            ((CCWin.SkinControl.SkinContextMenuStrip)menu).ItemPressed = color;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemRadius(object menu, int radius)
        {
            ((CCWin.SkinControl.SkinContextMenuStrip)menu).ItemRadius = radius;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemRadiusStyle(object menu, CCWin.SkinClass.RoundStyle style)
        {
            ((CCWin.SkinControl.SkinContextMenuStrip)menu).ItemRadiusStyle = style;
        }
        /// <summary>
        /// The returned collection is live, so adding to it adds to the strip itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolStripItems(object toolStrip)
        {
            return ((System.Windows.Forms.ToolStrip)toolStrip).Items;
        }
        /// <summary>
        /// AddRange appends the items in array order. A null array throws ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToolStripItems(object collection, object items)
        {
            ((System.Windows.Forms.ToolStripItemCollection)collection).AddRange((System.Windows.Forms.ToolStripItem[])items);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemSplitterColor(object menu, System.Drawing.Color color)
        {
            ((CCWin.SkinControl.SkinContextMenuStrip)menu).ItemSplitter = color;
        }
        /// <summary>
        /// Name is separate from the visible text. Names are also the keys used to look up controls
        /// in a ControlCollection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        {
            ((System.Windows.Forms.Control)control).Name = (string)name;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadiusStyle(object menu, CCWin.SkinClass.RoundStyle style)
        {
            ((CCWin.SkinControl.SkinContextMenuStrip)menu).RadiusStyle = style;
        }
        /// <summary>
        /// Size is in pixels, and layout may still adjust it if the control is docked or anchored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object control, System.Drawing.Size size)
        {
            ((System.Windows.Forms.Control)control).Size = size;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinAllColor(object menu, bool value)
        {
            ((CCWin.SkinControl.SkinContextMenuStrip)menu).SkinAllColor = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTitleAnamorphosis(object menu, bool value)
        {
            ((CCWin.SkinControl.SkinContextMenuStrip)menu).TitleAnamorphosis = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTitleColor(object menu, System.Drawing.Color color)
        {
            ((CCWin.SkinControl.SkinContextMenuStrip)menu).TitleColor = color;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTitleRadius(object menu, int radius)
        {
            ((CCWin.SkinControl.SkinContextMenuStrip)menu).TitleRadius = radius;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTitleRadiusStyle(object menu, CCWin.SkinClass.RoundStyle style)
        {
            ((CCWin.SkinControl.SkinContextMenuStrip)menu).TitleRadiusStyle = style;
        }
        /// <summary>
        /// Event subscription adds rather than replaces, so registering the same handler twice runs
        /// it twice per opening. A handler that sets Cancel to true stops the drop-down from
        /// showing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddOpeningHandler(object dropDown, object handler)
        {
            ((System.Windows.Forms.ToolStripDropDown)dropDown).Opening += (System.ComponentModel.CancelEventHandler)handler;
        }
        /// <summary>
        /// Names are also the keys used to look up items in a ToolStripItemCollection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemName(object item, object name)
        {
            ((System.Windows.Forms.ToolStripItem)item).Name = (string)name;
        }
        /// <summary>
        /// Size is in pixels, and an item with AutoSize set may be resized again from its text and
        /// image.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemSize(object item, System.Drawing.Size size)
        {
            ((System.Windows.Forms.ToolStripItem)item).Size = size;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemText(object item, object text)
        {
            ((System.Windows.Forms.ToolStripItem)item).Text = (string)text;
        }
        /// <summary>
        /// Click handlers build up the same way: each call adds one more invocation per click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddItemClickHandler(object item, object handler)
        {
            ((System.Windows.Forms.ToolStripItem)item).Click += (System.EventHandler)handler;
        }
        /// <summary>
        /// Visible set to true shows the item only while its owning strip is also shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemVisible(object item, bool value)
        {
            ((System.Windows.Forms.ToolStripItem)item).Visible = value;
        }
        /// <summary>
        /// GetObject returns null when no resource has that name. The result is typed object, so it
        /// must be cast, for example to Image as SetItemImage does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object resourceManager, object name)
        {
            return ((System.Resources.ResourceManager)resourceManager).GetObject((string)name);
        }
        /// <summary>
        /// A null image passes the cast and leaves the item without an image.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemImage(object item, object image)
        {
            ((System.Windows.Forms.ToolStripItem)item).Image = (System.Drawing.Image)image;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultImageResource()
        {
            return VeldeLia.Properties.Resources.LoadBitmap156186();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetTransparentColor()
        {
            return System.Drawing.Color.Transparent;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(object control, System.Drawing.Color color)
        {
            ((System.Windows.Forms.Control)control).BackColor = color;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBackgroundResource()
        {
            return VeldeLia.Properties.Resources.LoadBitmap160414();
        }
        /// <summary>
        /// A null image passes the cast and clears the background.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackgroundImage(object control, object image)
        {
            ((System.Windows.Forms.Control)control).BackgroundImage = (System.Drawing.Image)image;
        }
        /// <summary>
        /// The layout takes effect only when BackgroundImage is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackgroundImageLayout(object control, System.Windows.Forms.ImageLayout layout)
        {
            ((System.Windows.Forms.Control)control).BackgroundImageLayout = layout;
        }
        /// <summary>
        /// The returned Controls collection is live, so changes to it change the control's children
        /// at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlCollection(object control)
        {
            return ((System.Windows.Forms.Control)control).Controls;
        }
        /// <summary>
        /// A control that already has another parent is moved into this collection and leaves its
        /// old one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object collection, object control)
        {
            ((System.Windows.Forms.Control.ControlCollection)collection).Add((System.Windows.Forms.Control)control);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPanelControlState(object panel, CCWin.SkinClass.ControlState state)
        {
            ((CCWin.SkinControl.SkinPanel)panel).ControlState = state;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPanelDownBackImage(object panel, object image)
        {
            ((CCWin.SkinControl.SkinPanel)panel).DownBack = (System.Drawing.Image)image;
        }
    }
}
