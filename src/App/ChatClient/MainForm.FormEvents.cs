using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using ESBasic;
using ESPlus.Application.Basic;
using ESPlus.Rapid;
using ZenroNex;
using ZenroNex.Caches;

namespace App.ChatClient
{
    internal partial class MainForm : Forms2.SkinFormBase, ESPlus.Application.CustomizeInfo.IIntegratedCustomizeHandler, ESPlus.Application.CustomizeInfo.ICustomizeHandler, Chat.Forms.IChatFormManager, Events2.IHeadImageProvider, IHeadImageGetter
    {
        /// <summary>
        /// Acts only on an agreed grab: it finds the matching task and brings the chat window with
        /// the other party to the front. Any exception is swallowed, so a bad packet shows nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleGrabTask(VeldeLia.GrabTaskPacket packet)
        {
            ChatClient4.ChatForm chatForm = null;
            VeldeLia.Task task = null;
            try
            {
                if (packet != null)
                {
                    VeldeLia.GrabTaskState state = GetGrabTaskState(packet);
                    if (state != VeldeLia.GrabTaskState.Agree)
                        return;

                    // Scans from the end and stops at the first hit, so if the same task id
                    // appears twice, the later entry wins.
                    for (int index = GetTaskListCount(((RoomCommands.RoomCommandHandler)GetCurrentEngine()).GetSecondaryTaskList()) - 1; index >= 0; index--)
                    {
                        if (GetTaskId(((RoomCommands.RoomCommandHandler)GetCurrentEngine()).GetSecondaryTaskList()[index]) == GetGrabTaskId(packet))
                        {
                            task = ((RoomCommands.RoomCommandHandler)GetCurrentEngine()).GetSecondaryTaskList()[index];
                            break;
                        }
                    }

                    // A task-bound chat is used only when the id matches and both the seller and
                    // buyer agree with the packet. Otherwise the chat falls back to one-to-one.
                    if (task != null
                        && StringEquals(GetTaskSellerId(task), GetGrabTaskSellerId(packet))
                        && StringEquals(GetTaskBuyerId(task), GetGrabTaskBuyerId(packet)))
                    {
                        chatForm = GetChatForm(task);
                    }
                    else if (StringEquals(GetGrabTaskSellerId(packet), GetUserId(GetEngineSessionId(GetCurrentEngine()))))
                    {
                        // The current user is the seller, so the chat opens with the buyer.
                        chatForm = GetChatForm((string)GetGrabTaskBuyerId(packet));
                    }
                    else
                    {
                        // Any user other than the seller opens the chat with the seller.
                        chatForm = GetChatForm((string)GetGrabTaskSellerId(packet));
                    }

                    // The cast to object forces a reference null test. Nothing is shown when no
                    // chat form was produced.
                    if ((object)chatForm != null)
                    {
                        ShowControl2(chatForm);
                        FocusControl(chatForm);
                    }
                }
            }
            catch
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnShown(EventArgs e)
        {
            // The version check runs before the cursor reset and before Shown subscribers are
            // raised.
            CheckProductVersion();
            SetControlCursor(this, GetDefaultCursor());
            // The base raises Shown; a call back into this override would never end.
            base.OnShown(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckProductVersion()
        {
            Splash.Ui.SplashForm splashForm = new Splash.Ui.SplashForm(
                (string)GetCurrentUserId(localUserName),
                (string)GetUserName(((BaseGlobalUserCache<VeldeLia.TBUser, VeldeLia.TBGroup>)userCache).CurrentUser),
                (Image)ReadServiceValue(((BaseGlobalUserCache<VeldeLia.TBUser, VeldeLia.TBGroup>)userCache).CurrentUser));
            // The splash is shown before the version packet is posted.
            ShowControl2(splashForm);

            VeldeLia.CheckProductVersionPacket packet = new VeldeLia.CheckProductVersionPacket();
            SetProductId(packet, 2);
            SetPacketUserId(packet, GetDisplayName());
            SetPacketVersion(packet, GetCurrentUserState().ToString());
            PostMainWindowMessage(GetCurrentEngine(), ToRuntimeType(ResolveTypeHandle(33555367)), packet, 280);

            // The title is set before the user cache loads.
            ReportVersionInfo();
            LoadUserCache();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SwitchView(VeldeLia.MTShowType showType)
        {
            // The pending control is taken out of the stacked children before the new view is laid
            // out.
            childControls.Remove(pendingControl);
            SetControlVisible2(cameraDevice, false);

            // An unlisted show type runs no resize handler, but the form is still centred and
            // shown.
            switch (showType)
            {
                case VeldeLia.MTShowType.RecvHall:
                    OnStatusResize(null, EventArgs.Empty);
                    break;
                case VeldeLia.MTShowType.RecvMgr:
                    OnListResize(null, EventArgs.Empty);
                    break;
                case VeldeLia.MTShowType.SendMgr:
                    OnTitleResize(null, EventArgs.Empty);
                    break;
                case VeldeLia.MTShowType.UserCenter:
                    OnContactResize(null, EventArgs.Empty);
                    break;
            }

            // Centres on the primary screen with integer division. A 1920x1080 screen and an
            // 800x600 form give (560, 240).
            SetFormLocation(this, new Point(
                (GetScreenBounds(GetPrimaryScreen()).Width - GetControlWidth2(this)) / 2,
                (GetScreenBounds(GetPrimaryScreen()).Height - GetControlHeight2(this)) / 2));
            ShowControl(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            RaiseFormClosingHandler(this, e);
        }

        private string Caption
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return caption;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                caption = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReportVersionInfo()
        {
            if (ReadMainWindowValue(GetCurrentEngine()) != null
                && !IsTextEmpty(GetRoomUserNick(ReadMainWindowValue(GetCurrentEngine()))))
            {
                // With a room nick the title is prefix + nick + separator + state. Without one it
                // is prefix + state.
                SetControlText(this, ConcatFourStrings(
                    Resources3.StringTable.GetString(36692),
                    GetRoomUserNick(ReadMainWindowValue(GetCurrentEngine())),
                    Resources3.StringTable.GetString(35398),
                    GetCurrentUserState().ToString()));
                return;
            }

            SetControlText(this, ConcatTwoStrings(Resources3.StringTable.GetString(36692), GetCurrentUserState().ToString()));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void NotifyServer(string message)
        {
            // The current room is cleared before the send. If the send throws, the room stays
            // cleared.
            try
            {
                ((RoomCommands.RoomCommandHandler)GetCurrentEngine()).SetCurrentSubRoom(null);
                SendMainWindowText(GetCurrentEngine(), FormatText(Resources3.StringTable.GetString(36504), message));
            }
            catch
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnClosing(CancelEventArgs e)
        {
            // The close proceeds when settings ask to exit or the exit item was used. Otherwise
            // the form is hidden and the close is cancelled.
            if (GetExitWhenMainFormCloses(GetSystemSettingsInstance()) || IsMainWindowReady(GetCurrentEngine()))
            {
                try
                {
                    InvokeMainWindowAction(GetCurrentEngine());
                }
                catch
                {
                }
                RaiseClosingCancelable(this, e);
                return;
            }

            SetControlVisible(this, false);
            SetCancelFlag(e, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnLoad(EventArgs e)
        {
            // Expanded is the inverse of the setting flag.
            SetExpanded(!GetSystemSettingFlag(GetSystemSettingsInstance()));
            // The width shifts by 120 px each way. For a 600 px form this gives 720 or 480.
            if (isCompactLayout)
                SetControlWidth(this, GetControlWidth2(this) + 120);
            else
                SetControlWidth(this, GetControlWidth2(this) - 120);
            RaiseSkinLoad(this, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnSizeChanged(EventArgs e)
        {
            try
            {
                // Layout runs before the base call, so SizeChanged subscribers see the new
                // positions. Exceptions from either are swallowed.
                LayoutControls();
                base.OnSizeChanged(e);
            }
            catch
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LayoutControls()
        {
            if (IsExpanded())
            {
                // Layout is skipped until the header's handle exists. The collapsed branch has the
                // same guard.
                if (headerPanel == null || !IsControlCreated(headerPanel))
                    return;

                Size clientSize = GetFormClientSize(this);
                SetControlLocation(headerPanel, new Point(4, 28));
                ApplyControlWidth(headerPanel, 110);
                SetControlHeight(headerPanel, clientSize.Height - 32);
                SetControlLocation(clipboardHistory, new Point(116, 28));
                // Fills the space right of the header, less 6 px. An 800 px client width and a
                // header right edge of 114 give 680.
                ApplyControlWidth(clipboardHistory, clientSize.Width - GetControlRight(headerPanel) - 6);
                SetControlHeight(clipboardHistory, clientSize.Height - 32);

                Point location = new Point(3, 2);
                foreach (Control control in childControls)
                {
                    SetControlLocation(control, location);
                    // Expanded view stacks children vertically, 75 px apart.
                    location.Y += 75;
                }
            }
            else if (headerPanel != null && IsControlCreated(headerPanel))
            {
                Size clientSize = GetFormClientSize(this);
                SetControlLocation(headerPanel, new Point(4, 28));
                SetControlHeight(headerPanel, 85);
                ApplyControlWidth(headerPanel, clientSize.Width - 8);
                SetControlLocation(clipboardHistory, new Point(4, 113));
                ApplyControlWidth(clipboardHistory, clientSize.Width - 8);

                Point location = new Point(3, 2);
                foreach (Control control in childControls)
                {
                    SetControlLocation(control, location);
                    // Collapsed view lays children out horizontally, 98 px apart.
                    location.X += 98;
                }

                // Fills the height below the header, less 4 px. A 600 px client height and a
                // header bottom of 113 give 483.
                SetControlHeight(clipboardHistory, clientSize.Height - GetControlBottom(headerPanel) - 4);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshUserInfo(object sender, EventArgs e)
        {
            // The header's visibility follows the history panel's visibility.
            SetControlVisible2(headerPanel, IsControlVisible(clipboardHistory));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleRoomReset(string arg1, string arg2)
        {
            AddRoomToWindow(GetCurrentEngine(), null);
            SetCurrentBelongRoom(GetEngineSessionId(GetCurrentEngine()), null);
            ApplyUserPowerInfo(GetCurrentEngine(), null);
            ((RoomCommands.RoomCommandHandler)GetCurrentEngine()).SetCurrentSubRoom(null);
            // This is registered as an error callback. The panel update is passed to
            // BeginInvokeOnControl for this form instead of running inline.
            BeginInvokeOnControl(this, new ThreadStart(UpdatePanelVisibility));
        }

        /// <summary>
        /// Each removal builds a fresh delegate for the same method. Delegate equality compares
        /// target and method, so the RelogonCompleted -= detaches the existing subscription.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnClosed(EventArgs e)
        {
            ((RoomCommands.RoomCommandHandler)GetCurrentEngine()).RemovePacketReceivedListener(new CbGeneric<string, int, byte[]>(ReleaseResources));
            ((RoomCommands.RoomCommandHandler)GetCurrentEngine()).RemoveStatusCallback(new CbGeneric<string, string>(LogPair));
            ((RoomCommands.RoomCommandHandler)GetCurrentEngine()).RemoveErrorCallback(new CbGeneric<string, string>(HandleRoomReset));
            RemoveConnectionInterruptedHandler(GetEngineResult(GetCurrentEngine()), new CbGeneric(OnIdle));
            ((IRapidPassiveEngine)GetEngineResult(GetCurrentEngine())).RelogonCompleted -= new CbGeneric<LogonResponse>(OnRelogonCompleted);
            RaiseSkinClosed(this, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnRelogonCompleted(LogonResponse response)
        {
            // The response is ignored. The reset is dispatched through InvokeActionOnUi.
            InvokeActionOnUi(GetDefaultServiceInstance(), new CbGeneric(ResetState));
        }
    }
}
