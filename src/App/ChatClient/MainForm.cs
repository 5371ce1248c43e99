using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ESPlus.Application.CustomizeInfo;
using ESPlus.Serialization;
using ZenroNex.Controls;
using ZenroNex.Records;
using ChatClient4;
using Forms2;
using Chat.Forms;
using Events2;
using App.ChatListSkin;

namespace App.ChatClient {

internal partial class MainForm : SkinFormBase, IIntegratedCustomizeHandler, ICustomizeHandler, IChatFormManager, IHeadImageProvider, ZenroNex.IHeadImageGetter {

        /// <summary>
        /// Gates HandleIncomingMessage. While false, every incoming message is ignored.
        /// </summary>
        private bool isReady;

        private ZenroNex.UserStatus userStatus;
        private object localUserName;

        private object userCache;

        private ESBasic.ObjectManagement.Forms.FormManager<string, ChatForm> chatForms;

        private ESBasic.ObjectManagement.Forms.FormManager<string, ChatFormAccessors> groupChatForms;

        public object sharedContext;
        private List<Control> childControls;
        private static int initialDelayMs;

        private object focusedControl;
        private int retryCount;

        private bool isCompactLayout;

        private System.ComponentModel.IContainer chatService;

        private TaskDashboard.TaskDashboardForm contactList;

        private CRcRDKniChjaPtkjwo0.PlatformTabForm groupList;

        private global::ChatClient.ChatForm avatarCache;

        private TabPagesLayout.TabbedWorkspacePanel emoticonTable;

        private HallRoomClient.RoomHallForm fileTransferQueue;

        private App.TaskWorkspace.TaskWorkspace2 footerControl;

        private CCWin.SkinControl.SkinPanel headerPanel;

        private CCWin.SkinControl.SkinPanel clipboardHistory;

        private PictureHost.StatePictureBox pendingControl;

        private PictureHost.StatePictureBox mainPanel;

        private PictureHost.StatePictureBox pendingTimer;

        private PictureHost.StatePictureBox retryTimer;

        private PictureHost.StatePictureBox cancelButton;

        private PictureHost.StatePictureBox closeButton;

        private PictureHost.StatePictureBox emptyPanel;

        private ContextMenuHost.ComponentHost chatBoxSink;

        private CCWin.SkinControl.SkinContextMenuStrip hotkeyRegistry;

        private ToolStripMenuItem traySettings;

        private ToolStripMenuItem pluginHost;

        private ToolStripSeparator recentSessions;

        private ToolStripMenuItem searchIndex;

        private ToolStripMenuItem draftMessages;

        private ToolStripSeparator bannerState;

        private ToolStripMenuItem statusCache;

        private CCWin.SkinControl.SkinButton footerPanel;

        private ToolStripMenuItem backupSchedule;

        private ToolStripSeparator retentionPolicy;

        private ToolStripMenuItem encodingProfile;

        private ToolStripMenuItem profileCache;

        private ToolStripMenuItem adminButton;

        private ToolStripMenuItem vipButton;

        private ToolStripMenuItem dialogState;

        private ToolStripSeparator updateChannel;

        private ToolStripMenuItem vaultKey;

        private ToolStripMenuItem fontSettings;

        private ToolStripMenuItem colorScheme;

        private ToolStripMenuItem audioDevice;

        private VeldeLia.TaskCtrls.JionRoomCtrls cameraDevice;

        private string caption;

        private string displayName;

        [DllImport("user32.dll", EntryPoint="SetParent", SetLastError=true)]
        private static extern long SetParent(nint p0, nint p1);
        [DllImport("user32.dll", EntryPoint="AddClipboardFormatListener")]
        public static extern bool AddClipboardFormatListener(nint p0);
        [DllImport("user32.dll", EntryPoint="RemoveClipboardFormatListener")]
        public static extern bool RemoveClipboardFormatListener(nint p0);
        [DllImport("user32.dll", EntryPoint="ShowWindowAsync")]
        private static extern bool ShowWindowAsync(nint p0, int p1);
        [DllImport("user32.dll", EntryPoint="SetForegroundWindow")]
        private static extern bool SetForegroundWindow(nint p0);
        [DllImport("user32.dll", EntryPoint="IsIconic")]
        private static extern bool IsIconic(nint p0);
        [DllImport("user32.dll", EntryPoint="IsZoomed")]
        private static extern bool IsZoomed(nint p0);
        [DllImport("user32.dll", EntryPoint="GetForegroundWindow")]
        private static extern nint GetForegroundWindow();
        [DllImport("user32.dll", EntryPoint="GetWindowThreadProcessId")]
        private static extern nint GetWindowThreadProcessId(nint p0, nint p1);
        [DllImport("user32.dll", EntryPoint="AttachThreadInput")]
        private static extern nint AttachThreadInput(nint p0, nint p1, int p2);
        /// <summary>
        /// Routes a custom message from the server to local history and the chat box sink, keyed by
        /// the peer user id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleIncomingMessage(string sourceUserId, int informationType, byte[] info, string destUserId)
        {
            // Messages that arrive before the form is ready are discarded, not queued.
            if (!isReady)
            {
                return;
            }

            // Type 0 is a live chat message. It is written to local history before it reaches the
            // chat box. If the destination is not the current user, destUserId becomes the peer
            // for both the record and the chat box.
            if (informationType == 0)
            {
                if (IsStringDifferent(destUserId, GetUserId(((ZenroNex.Caches.BaseGlobalUserCache<VeldeLia.TBUser, VeldeLia.TBGroup>)userCache).CurrentUser)))
                {
                    sourceUserId = destUserId;
                }
                byte[] messageData = info;
                if (messageData != null)
                {
                    ChatMessageRecord record = new ChatMessageRecord(sourceUserId, (string)GetCurrentUserId(localUserName), messageData, false);
                    InsertChatMessage(GetSharedService(), record);
                }
                ChatBoxContent content = ((ICompactSerializer)GetDefaultSerializer()).Deserialize<ChatBoxContent>(info, 0);
                SendData(chatBoxSink, sourceUserId, informationType, info, content);
                return;
            }

            // Only these types go on to the chat box. Any other nonzero type, such as 14, 16 or
            // 18, is dropped with no record and no forward.
            switch (informationType)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 15:
                case 17:
                case 19:
                case 20:
                case 21:
                case 22:
                case 25:
                case 27:
                case 46:
                    break;
                default:
                    return;
            }

            // data stays null for every type except an offline message whose inner type is 0. An
            // offline message with any other inner type is forwarded still packed, with null data.
            object data = null;
            if (!IsStringDifferent(destUserId, GetUserId(((ZenroNex.Caches.BaseGlobalUserCache<VeldeLia.TBUser, VeldeLia.TBGroup>)userCache).CurrentUser)))
            {
                destUserId = sourceUserId;
            }
            if (informationType == 15)
            {
                VeldeLia.OfflineMessage offlineMessage = ((ICompactSerializer)GetDefaultSerializer()).Deserialize<VeldeLia.OfflineMessage>(info, 0);
                if (GetInformationType(offlineMessage) == 0)
                {
                    byte[] offlineInfo = (byte[])GetInformation(offlineMessage);
                    // destUserId is reused as the offline sender's id, so the final SendData
                    // routes the unpacked message to that sender's conversation.
                    destUserId = (string)GetSourceUserId(offlineMessage);
                    ChatMessageRecord offlineRecord = new ChatMessageRecord(destUserId, (string)GetCurrentUserId(localUserName), offlineInfo, false);
                    InsertChatMessage(GetSharedService(), offlineRecord);
                    ChatBoxContent offlineContent = ((ICompactSerializer)GetDefaultSerializer()).Deserialize<ChatBoxContent>(offlineInfo, 0);
                    // The content is paired with the offline message's own time, so the chat box
                    // can show when it was sent rather than when it arrived.
                    data = new ESBasic.Parameter<ChatBoxContent, DateTime>(offlineContent, GetTime(offlineMessage));
                }
            }

            if (informationType == 17)
            {
                VeldeLia.OfflineFileResultNotifyContract contract = ((ICompactSerializer)GetDefaultSerializer()).Deserialize<VeldeLia.OfflineFileResultNotifyContract>(info, 0);
                // Offline file results are routed by the accepter id carried in the contract, not
                // by the caller's destUserId.
                destUserId = (string)GetAccepterId(contract);
            }

            SendData(chatBoxSink, destUserId, informationType, info, data);
        }
}
}
