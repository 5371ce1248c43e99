// Lost members of the client's main window: its constructor, the handlers Initialize and the
// tray icon attach, the two IChatFormManager look-ups and the two machine-key readers BuildKey uses.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using ESBasic;
using ESPlus.Application.Basic;
using ESPlus.Rapid;
using ZenroNex;
using ZenroNex.Caches;
using VeldeLia;
using ChatClient4;
using App.ChatListSkin;

namespace App.ChatClient
{
    internal partial class MainForm
    {
        /// <summary>
        /// Builds the window and ties it to the client facade: the UI invoker and dispatcher, the
        /// chat-form manager, the main-window reference other forms read, and the callbacks
        /// OnClosed removes again.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            childControls = new List<Control> { pendingControl, emptyPanel, closeButton, cancelButton, retryTimer, pendingTimer, mainPanel };
            chatForms = new ESBasic.ObjectManagement.Forms.FormManager<string, ChatForm>();
            groupChatForms = new ESBasic.ObjectManagement.Forms.FormManager<string, ChatFormAccessors>();

            RegisterService(new ESBasic.Helpers.UiSafeInvoker(this));
            SetUiDispatcher(this);
            HandleEngineEvent(GetCurrentEngine(), this);
            // Other forms reach the main window through this field (they cast it to MainForm).
            ClientCore.ClientState.LocalDataDir = this;

            RoomCommands.RoomCommandHandler handler = (RoomCommands.RoomCommandHandler)GetCurrentEngine();
            handler.AddPacketReceivedListener(new CbGeneric<string, int, byte[]>(ReleaseResources));
            handler.AddStatusCallback(new CbGeneric<string, string>(LogPair));
            handler.AddErrorCallback(new CbGeneric<string, string>(HandleRoomReset));
            handler.AddGrabTaskListener(new CbGeneric<GrabTaskPacket>(HandleGrabTask));
            handler.AddGrabOtherTaskListener(new CbGeneric<GrabOtherTaskPacket>(HandleGrabOtherTask));
            object engine = GetEngineResult(handler);
            if (engine != null)
            {
                AddConnectionInterruptedHandler(engine, new CbGeneric(OnIdle));
                ((IRapidPassiveEngine)engine).RelogonCompleted += new CbGeneric<LogonResponse>(OnRelogonCompleted);
            }
        }

        public bool IsFriend(string userID)
        {
            return ((BaseGlobalUserCache<TBUser, TBGroup>)userCache).GetUser(userID) != null;
        }

        /// <summary>The server knows the group and counts the current user among its members.</summary>
        public bool IsInGroup(string groupID)
        {
            BaseGlobalUserCache<TBUser, TBGroup> cache = (BaseGlobalUserCache<TBUser, TBGroup>)userCache;
            TBGroup group = cache.GetGroup(groupID);
            return group != null && group.MemberList != null && group.MemberList.Contains(cache.CurrentUser.UserID);
        }

        /// <summary>Reads every contact's status and record version once the window is shown.</summary>
        private void LoadUserCache()
        {
            RefreshFriendCache(userCache);
        }

        /// <summary>
        /// Another logon took this account: the engine must not log on again by itself, and the
        /// window goes offline as on a lost connection.
        /// </summary>
        private void RetryLogon()
        {
            SetAutoReconnect(localUserName, false);
            CloseAllChatsOnUI();
        }

        private void OnLogonResponse(LogonResponse response)
        {
            BeginInvokeOnControl(this, new CbGeneric<LogonResponse>(HandleLogonResponse), new object[] { response });
        }

        /// <summary>A friend's record changed: the open chat window and the group windows show the new one.</summary>
        private void OnUserRemoved(TBUser user)
        {
            if (GetInvokeRequired(this))
            {
                BeginInvokeOnControl(this, new CbGeneric<TBUser>(OnUserRemoved), new object[] { user });
                return;
            }
            ChatForm form = chatForms.GetForm(user.UserID);
            if (form != null)
            {
                AddUser(form, user);
            }
            foreach (ChatFormAccessors groupForm in groupChatForms.GetAllForms())
            {
                RemoveUser(groupForm, user);
            }
        }

        /// <summary>A new friend: windows already open for that user show the record too.</summary>
        private void OnUserChanged(TBUser user)
        {
            OnUserRemoved(user);
        }

        private void OnUserStatusChanged(TBUser user)
        {
            if (GetInvokeRequired(this))
            {
                BeginInvokeOnControl(this, new CbGeneric<TBUser>(OnUserStatusChanged), new object[] { user });
                return;
            }
            ChatForm form = chatForms.GetForm(user.UserID);
            if (form != null)
            {
                ApplyUserStatus(form, user.UserStatus);
            }
            foreach (ChatFormAccessors groupForm in groupChatForms.GetAllForms())
            {
                NotifyFriendStatus(groupForm, user.UserID, user.UserStatus);
            }
        }

        private void OnGroupChanged(TBGroup group, GroupChangedType type, string userID)
        {
            if (GetInvokeRequired(this))
            {
                BeginInvokeOnControl(this, new CbGeneric<TBGroup, GroupChangedType, string>(OnGroupChanged), new object[] { group, type, userID });
                return;
            }
            ChatFormAccessors form = groupChatForms.GetForm(group.ID);
            if (form != null)
            {
                NotifyGroupChanged(form, type, userID);
            }
        }

        /// <summary>
        /// The cache raises this when a refresh of the contacts' statuses ends; each change was
        /// already passed on one by one, and the window lists no contacts itself.
        /// </summary>
        private void StartUserCacheLoad()
        {
        }

        /// <summary>A friend was removed: its chat window closes.</summary>
        private void RefreshChatFormOnUi(string userID)
        {
            if (GetInvokeRequired(this))
            {
                BeginInvokeOnControl(this, new CbGeneric<string>(RefreshChatFormOnUi), new object[] { userID });
                return;
            }
            CloseChatForm(userID);
        }

        /// <summary>A message came that no window has taken: the tray flashes and the alert sounds.</summary>
        private void HandleUnhandledMessageLog(UnhandleMessageType type, string id)
        {
            ClearSessionState();
        }

        /// <summary>The user clicked the tray to read what waits: the window of that friend or group opens and takes it.</summary>
        private void HandleUnhandledMessage(UnhandleMessageType type, string id)
        {
            if (type == UnhandleMessageType.Friend)
            {
                GetChatForm(id);
                return;
            }
            GetGroupChatForm(id);
        }

        /// <summary>A double click on the tray icon shows the main window again.</summary>
        private void OnSessionEnded(object sender, EventArgs e)
        {
            SetControlVisible(this, true);
            if (GetWindowState(this) == FormWindowState.Minimized)
            {
                SetWindowState(this, FormWindowState.Normal);
            }
            Activate();
        }

        /// <summary>
        /// The system volume's serial number, read through WMI; a failed read is tried again, three
        /// times in all. Empty when it cannot be read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSerialWithRetries()
        {
            for (int attempt = 0; attempt < 3; attempt++)
            {
                try
                {
                    System.Management.ManagementObject disk = new System.Management.ManagementObject("win32_logicaldisk.deviceid=\"c:\"");
                    LoadManagementObject(disk);
                    object serial = GetManagementPropertyValue(disk, "VolumeSerialNumber");
                    if (serial != null)
                    {
                        return TrimText(serial.ToString());
                    }
                }
                catch
                {
                }
            }
            return string.Empty;
        }

        /// <summary>The processor ids of the machine, joined; empty when WMI cannot be read.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConcatenatedWmiProperties()
        {
            StringBuilder text = new StringBuilder();
            try
            {
                System.Management.ManagementClass processors = new System.Management.ManagementClass("Win32_Processor");
                object enumerator = GetCollectionEnumerator(GetManagementInstances(processors));
                while (MoveToNextObject(enumerator))
                {
                    object value = GetPropertyDataValue(GetPropertyDataByName(GetObjectProperties(GetCurrentManagementObject(enumerator)), "ProcessorId"));
                    if (value != null)
                    {
                        AppendToBuilder(text, value.ToString());
                    }
                }
            }
            catch
            {
            }
            return text.ToString();
        }
    }
}
