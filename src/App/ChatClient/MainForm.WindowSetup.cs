using System;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Chat.Forms;
using ContextMenuHost;
using ESBasic;
using ESPlus.Application.Basic;
using ESPlus.Application.CustomizeInfo;
using ESPlus.Application.FileTransfering;
using ESPlus.Application.Group.Passive;
using ESPlus.FileTransceiver;
using ESPlus.Rapid;
using Events2;
using Forms2;
using ZenroNex;
using ZenroNex.Caches;
using VeldeLia;
using Resources3;
using RoomCommands;
using SessionStore;
using GroupChangedType = ZenroNex.GroupChangedType;

namespace App.ChatClient
{
    internal partial class MainForm : SkinFormBase, IIntegratedCustomizeHandler, ICustomizeHandler, IChatFormManager, IHeadImageProvider, IHeadImageGetter
    {
        #region Methods

        private void ResetState()
        {
            ReadMainWindowValue(GetCurrentEngine());
        }

        private void OnIdle()
        {
        }

        private void LogPair(string bac, string balistuid)
        {
        }

        /// <summary>
        /// Only information type 501 is handled; every other type returns without touching the UI.
        /// </summary>
        private void ReleaseResources(string userId, int informationType, byte[] info)
        {
            if (informationType != 501)
            {
                return;
            }

            SetControlVisible2(emptyPanel, true);
            SetControlVisible2(closeButton, true);
            SetControlVisible2(cancelButton, true);
            SetControlVisible2(retryTimer, true);
            SetControlVisible2(pendingTimer, true);
            SetControlVisible2(mainPanel, true);
            ((RoomCommandHandler)GetCurrentEngine()).SetShareGroupPrices(null);
            // OnResetCompleted runs on a worker thread, not on the UI thread that shows the
            // panels.
            QueueWorkItem(new WaitCallback(ApplySensitiveKeys));
        }

        /// <summary>
        /// Every UI change is marshalled through InvokeOnControl, so this can run off the UI
        /// thread. Any exception is swallowed, which can leave the footer in its previous state.
        /// </summary>
        private void RefreshFooterState()
        {
            try
            {
                // The footer is shown only when the engine has no main-window context.
                if (GetMainWindowContext(GetCurrentEngine()) == null)
                {
                    InvokeOnControl(this, new ThreadStart(ShowFooterPanel));
                }
                else
                {
                    InvokeOnControl(this, new ThreadStart(HideFooterPanel));
                }

                ResetMainWindow(GetCurrentEngine());
                InvokeOnControl(this, new ThreadStart(RefreshVersionInfo));
            }
            catch (Exception)
            {
            }
        }

        private void OnToolbarResize(object A_0, EventArgs A_1)
        {
            LayoutControls(cameraDevice);
        }

        private void OnTitleResize(object A_0, EventArgs A_1)
        {
            LayoutControls(contactList);
        }

        /// <summary>
        /// The session is closed before the panel switch, so the emoticon panel never shows
        /// alongside an open session.
        /// </summary>
        private void OnStatusResize(object A_0, EventArgs A_1)
        {
            CloseMainWindowSession(GetCurrentEngine());
            LayoutControls(emoticonTable);
        }

        private void OnListResize(object A_0, EventArgs A_1)
        {
            CloseMainWindowSession(GetCurrentEngine());
            LayoutControls(groupList);
        }

        private void OnContactResize(object A_0, EventArgs A_1)
        {
            LayoutControls(avatarCache);
        }

        private void OnGroupResize(object A_0, EventArgs A_1)
        {
            LayoutControls(fileTransferQueue);
        }

        private void OnFooterResize(object A_0, EventArgs A_1)
        {
            LayoutControls(footerControl);
        }

        private void OnPlaceholderClick(object A_0, EventArgs A_1)
        {
        }

        /// <summary>
        /// Returns the panel last passed to LayoutControls, which may be null.
        /// </summary>
        public Control FocusedControl()
        {
            return (Control)focusedControl;
        }

        /// <summary>
        /// Exactly one content panel is visible at a time. All seven are hidden first, then only
        /// the given one is shown, so passing a panel from the list still leaves it visible. A null
        /// panel leaves every one of them hidden.
        /// </summary>
        public void LayoutControls(Control panel)
        {
            SetControlVisible2(cameraDevice, false);
            SetControlVisible2(contactList, false);
            SetControlVisible2(emoticonTable, false);
            SetControlVisible2(groupList, false);
            SetControlVisible2(avatarCache, false);
            SetControlVisible2(fileTransferQueue, false);
            SetControlVisible2(footerControl, false);
            focusedControl = panel;
            if (focusedControl != null)
            {
                SetControlVisible2(focusedControl, true);
            }
        }

        protected override void OnActivated(EventArgs e)
        {
            WriteConsoleLine(StringTable.GetString(36708));
            RaiseFormActivated(this, e);
        }

        /// <summary>
        /// Windows lets a process take the foreground only under certain conditions. Attaching this
        /// thread's input to the current foreground window's thread lets SetForegroundWindow
        /// succeed. The threads are detached again straight after, so the two input queues do not
        /// stay linked.
        /// </summary>
        public void BringWindowToFront(IntPtr hwnd)
        {
            IntPtr foreId, appId;

            if (GetForegroundWindow() == hwnd)
            {
                return;
            }

            // Both calls pass IntPtr.Zero for the process-id output, so only the owning thread ids
            // are read and compared.
            foreId = GetWindowThreadProcessId(
            GetForegroundWindow(),
            IntPtr.Zero
            );
            appId = GetWindowThreadProcessId(
            hwnd,
            IntPtr.Zero
            );

            // When both windows share one thread, attaching is not needed, and AttachThreadInput
            // would fail on a thread paired with itself.
            if (foreId != appId)
            {
                AttachThreadInput(
                    foreId,
                    appId,
                    1
                );
                SetForegroundWindow(hwnd);
                AttachThreadInput(
                    foreId,
                    appId,
                    0
                );
            }
            else
            {
                SetForegroundWindow(hwnd);
            }

            // ShowWindowAsync posts the request instead of waiting on the target thread. 9
            // restores the window and 1 shows it normally, chosen by IsIconic.
            if (IsIconic(hwnd))
            {
                ShowWindowAsync(hwnd, 9);
            }
            else
            {
                ShowWindowAsync(hwnd, 1);
            }
        }

        private void HandleMouseDown(object A_0, MouseEventArgs A_1)
        {
            if (!isReady)
            {
                return;
            }

            SetControlVisible(this, true);
            FocusControl2(this);
        }

        public string GetDisplayName()
        {
            return displayName;
        }

        public void SetDisplayName(string A_0)
        {
            displayName = A_0;
        }

        /// <summary>
        /// isReady is set only after every handler is attached. If any step throws, it stays false
        /// and HandleMouseDown keeps ignoring clicks.
        /// </summary>
        public void Initialize(IRapidPassiveEngine rpe, CCWin.SkinControl.ChatListSubItem.UserStatus firstOnline, ICustomizeHandler logonNotifier)
        {
            try
            {
                localUserName = rpe;
                ReleaseServiceItem(GetCurrentUserId(rpe));
                SetControlCursor(this, GetWaitCursor());
                userCache = new ChatEvent((IRapidPassiveEngine)localUserName);
                HandleChatEvent(GetCurrentEngine(), userCache);

                BaseGlobalUserCache<TBUser, TBGroup> cache = (BaseGlobalUserCache<TBUser, TBGroup>)userCache;
                cache.FriendInfoChanged += new CbGeneric<TBUser>(OnUserRemoved);
                cache.FriendStatusChanged += new CbGeneric<TBUser>(OnUserStatusChanged);
                cache.GroupChanged += new CbGeneric<TBGroup, GroupChangedType, string>(OnGroupChanged);
                AddFriendRefreshHandler(userCache, new CbGeneric(StartUserCacheLoad));
                cache.FriendRemoved += new CbGeneric<string>(RefreshChatFormOnUi);
                cache.FriendAdded += new CbGeneric<TBUser>(OnUserChanged);

                // The caption is built from this status, so it has to be set first.
                SetUserStatus(cache.CurrentUser, (UserStatus)firstOnline);
                userStatus = GetUserStatus(cache.CurrentUser);
                SetViewHostCaption(chatBoxSink, FormatWithArguments(StringTable.GetString(36734), new object[]
                {
                    GetCachedServiceValue(),
                    GetUserShowName(cache.CurrentUser),
                    GetUserId(cache.CurrentUser),
                    ConvertUserStatusToText(GetUserStatus(cache.CurrentUser))
                }));

                AddFileRequestHandler(GetFileOutboundService(localUserName), new CbFileRequestReceived(OnFileResumed));
                ((IBaseFileController)GetFileOutboundService(localUserName)).FileResponseReceived += new CbGeneric<TransferingProject, bool>(FocusProjectChatOnUI);
                AddConnectionInterruptedHandler(localUserName, new CbGeneric(CloseAllChatsOnUI));
                AddBeingPushedOutHandler(GetBasicOutboundService(localUserName), new CbGeneric(RetryLogon));
                ((IRapidPassiveEngine)localUserName).RelogonCompleted += new CbGeneric<LogonResponse>(OnLogonResponse);
                ((IRapidPassiveEngine)localUserName).MessageReceived += new CbGeneric<string, int, byte[], string>(HandleIncomingMessage);
                ((IGroupOutter)GetGroupOutboundService(localUserName)).BroadcastReceived += new CbGeneric<string, string, int, byte[]>(ProcessInformation);
                ((IGroupOutter)GetGroupOutboundService(localUserName)).GroupmateOffline += new CbGeneric<string>(SetUserOffline);

                chatBoxSink.AddUnhandledMessageLogHandler(new CbGeneric<UnhandleMessageType, string>(HandleUnhandledMessageLog));
                chatBoxSink.AddUnhandledMessageHandler(new CbGeneric<UnhandleMessageType, string>(HandleUnhandledMessage));
                AddViewHostHandler(chatBoxSink, new EventHandler(OnSessionEnded));
                AttachPanelToViewHost(chatBoxSink, this, this);
                isReady = true;
            }
            catch
            {
            }
        }

        #endregion Methods

        #region Static methods

        public static string BuildKey()
        {
            string text = (string)GetWxmaObject();
            text = (string)ConcatTwoStrings(text, GetSecondaryValue());
            // The tertiary value is added only when the first two values together are empty.
            if (IsTextEmpty(text))
            {
                text = (string)ConcatTwoStrings(text, GetTertiaryValue());
            }

            text = (string)ConcatTwoStrings(text, StringTable.GetString(36776));
            // The fixed suffix is appended before the transform, so it changes the whole result,
            // not just its tail.
            return (string)ToUpperText(TransformValue(text));
        }

        public static string ComputeMd5Hash(object sourceStr)
        {
            MD5 mD5 = MD5.Create();
            try
            {
                byte[] array = mD5.ComputeHash((byte[])EncodeTextToBytes(GetDefaultEncoding(), sourceStr));
                StringBuilder stringBuilder = new StringBuilder();
                for (int num = 0; num < array.Length; num++)
                {
                    // MD5 always yields 16 bytes, so the result is 16 formatted segments joined in
                    // byte order.
                    stringBuilder.Append(array[num].ToString(StringTable.GetString(36802)));
                }

                return stringBuilder.ToString();
            }

            finally
            {
                // The finally block disposes the MD5 instance even when encoding or hashing
                // throws.
                mD5?.Dispose();
            }
        }

        public static string GetMachineId()
        {
            try
            {
                string text = "";
                ManagementClass managementClass = new ManagementClass(StringTable.GetString(36810));
                ManagementObjectCollection managementObjectCollection = managementClass.GetInstances();
                ManagementObjectCollection.ManagementObjectEnumerator managementObjectEnumerator = managementObjectCollection.GetEnumerator();
                try
                {
                    // With several instances, only the last one's value is kept. With none, the
                    // result is an empty string.
                    while (managementObjectEnumerator.MoveNext())
                    {
                        ManagementObject managementObject = (ManagementObject)managementObjectEnumerator.Current;
                        text = managementObject.Properties[StringTable.GetString(36844)].Value.ToString();
                    }
                }
                finally
                {
                    managementObjectEnumerator?.Dispose();
                }

                return text;
            }

            catch
            {
                // Any failure returns an empty string, including a property whose Value is null.
                // Callers cannot tell that apart from having no instances.
                return string.Empty;
            }
        }

        #endregion Static methods
    }
}
