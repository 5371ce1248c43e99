// Lost members of the one-to-one chat window: its two constructors (called by the main window),
// its form id, the methods the main window calls on it, and the PointF resource look-up.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ESBasic;
using ZenroNex;
using ZenroNex.Controls;

namespace ChatClient4
{
    internal partial class ChatForm
    {
        /// <summary>A chat with a friend, bound to no task.</summary>
        public ChatForm(ESPlus.Rapid.IRapidPassiveEngine engine, SessionStore.ChatEvent userCache, VeldeLia.TBUser me, VeldeLia.TBUser friend)
            : this(engine, null, userCache, me, friend)
        {
        }

        /// <summary>
        /// A chat bound to a task (or to none). In this class contactInfo is the local user and
        /// currentUser the other party: messages are sent to currentUser and recorded as spoken by
        /// contactInfo.
        /// </summary>
        public ChatForm(ESPlus.Rapid.IRapidPassiveEngine engine, VeldeLia.Task task, SessionStore.ChatEvent userCache, VeldeLia.TBUser me, VeldeLia.TBUser friend)
        {
            BuildControls();
            // The voice, video-request and transfer tabs are found by these titles; their texts
            // were lost, so each tab is titled by its name.
            displayName = "audioTab";
            videoTabTitle = "videoTab";
            clipboardMonitor = "transferTab";
            fileController = engine;
            contactInfo = me;
            currentUser = friend;
            currentTask = task;

            // The chat box writes its headers in this font; the saved window size is restored, as
            // OnResizeWindow keeps it.
            VeldeLia.SystemSettings settings = (VeldeLia.SystemSettings)GetSystemSettingsSingleton();
            chatFont = settings.Font ?? Font;
            if (!GetChatFormSize(settings).IsEmpty)
            {
                SetFormSize(this, GetChatFormSize(settings));
            }
            if (ClientCore.ClientState.GetAvatarsByIndex() != null)
            {
                chatBox.Initialize(ClientCore.ClientState.GetAvatarsByIndex());
                avatarPictureBox.Initialize(ClientCore.ClientState.GetAvatarsByIndex());
            }

            // The emotion picker that OnPopupMouseMove shows and OnFormClosing closes.
            EmotionForm emotions = new EmotionForm();
            if (ClientCore.ClientState.GetAvatarList() != null)
            {
                emotions.Initialize(ClientCore.ClientState.GetAvatarList());
            }
            emotions.EmotionClicked += new CbGeneric<int, Image>(OnEmotionClicked);
            emotions.Visible = false;
            AddLostFocusHandler(emotions, new EventHandler(OnEmotionFormLostFocus));
            inputBox = emotions;

            // The transfer list of the transfer tab, listing this friend's transfers; the tab goes
            // when its last transfer ends, and each start, end and break is written in the chat.
            FileTransferingViewer transfers = new FileTransferingViewer();
            transfers.Initialize((ESPlus.Application.FileTransfering.IBaseFileController)GetFileOutter(fileController), IsFriendTransfer);
            transfers.FileTransStarted += new CbGeneric<string, bool, string, bool>(BuildDisplayText);
            transfers.FileTransCompleted += new CbGeneric<string, bool>(ShowFormattedMessage);
            transfers.FileTransDisruptted += new CbGeneric<string, bool, ESPlus.FileTransceiver.FileTransDisrupttedType>(OnFileTransferDisrupted);
            contentControl = transfers;
            AddAllTaskFinishedHandler(contentControl, new CbSimple(DrainPendingItems));

            // The send-file and send-folder buttons were lost with their designer lines: plain ones
            // on the friend toolbar, after the video and voice buttons, reach their handlers.
            sendFileButton = new ToolStripButton(null, new Bitmap(16, 16), new EventHandler(OnSendFileClick));
            sendFolderButton = new ToolStripButton(null, new Bitmap(16, 16), new EventHandler(OnPickAndSendFile));
            AddToolStripItems(GetToolStripItems(targetUser), new ToolStripItem[] { sendFileButton, sendFolderButton });

            // The voice tab's panel: it connects to the other party's microphone.
            idleTimer = new AudioMonitor.Forms.AudioMonitorPanel();
            QueueTaskName(idleTimer, GetTbUserId(currentUser));
            HandleTaskCompleted(idleTimer, new CbGeneric<mftguOUsrAEhuefYvW>(OnVoicePanelChoice));

            // The video tab's request panel (LayoutTabPages shows it on the friend's request) was
            // lost with its designer lines: plain accept and refuse buttons answer through StartVoiceCall.
            Button acceptVideo = new Button(), refuseVideo = new Button();
            acceptVideo.Name = acceptVideo.Text = "acceptVideo";
            refuseVideo.Name = refuseVideo.Text = "refuseVideo";
            acceptVideo.Click += delegate { StartVoiceCall(true); };
            refuseVideo.Click += delegate { StartVoiceCall(false); };
            acceptVideo.Dock = refuseVideo.Dock = DockStyle.Top;
            busyTimer = new Panel();
            busyTimer.Controls.AddRange(new Control[] { refuseVideo, acceptVideo });

            // OnFormClosing stops and disposes this timer; its tick handler was lost.
            messageList = new Timer(errorMessage);

            // OnFormClosing unhooks these two.
            ESPlus.Application.P2PSession.Passive.IP2PController p2p = (ESPlus.Application.P2PSession.Passive.IP2PController)GetP2PController(fileController);
            if (p2p != null)
            {
                p2p.P2PChannelOpened += new CbGeneric<ESPlus.Application.P2PSession.Passive.P2PChannelState>(OnChannelDisconnected);
                p2p.P2PChannelClosed += new CbGeneric<ESPlus.Application.P2PSession.Passive.P2PChannelState>(OnChannelConnected);
            }

            Text = currentUser.Name;
            ShowUserState(GetTbUserStatus(currentUser));
        }

        /// <summary>
        /// A transfer with the friend: the other party of the project, or for an offline file (whose
        /// other party is the server) the user its comment names.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsFriendTransfer(ESPlus.FileTransceiver.TransferingProject project)
        {
            object peer = project.IsSender ? GetTransferDestUserId(project) : project.SenderID;
            if (IsServerUserName(peer))
            {
                peer = ParseOfflineUserId(GetTransferComment(project));
            }
            return AreStringsEqual(peer, GetTbUserId(currentUser));
        }

        /// <summary>The main window keeps one chat window per friend, by the friend's id.</summary>
        public string FormID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)GetTbUserId(currentUser); }
        }

        /// <summary>The messages the tray kept for this friend until the window opened.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HandleReceivedMessage(List<Parameter<int, byte[], object>> messages)
        {
            foreach (Parameter<int, byte[], object> message in messages)
            {
                HandleReceivedMessage(message.Arg1, message.Arg2, message.Arg3);
            }
        }

        /// <summary>
        /// One message from the friend. The tag is what the main window made of it: the chat content
        /// of a live message (type 0), or content and send time of an offline one (type 15). The
        /// friend's answers to a voice chat (19 asks, 20 accepts, 21 refuses, 22 hangs up) and the
        /// result of an offline file (17) go to their handlers, and so do the friend's answers to a
        /// video call (2 asks, 3 accepts, 4 refuses, 5 hangs up), as StartVoiceCall, OnHungUp and
        /// InitializeCallSession send them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HandleReceivedMessage(int informationType, byte[] info, object tag)
        {
            if (informationType == 0)
            {
                ChatBoxContent content = tag as ChatBoxContent;
                if (content == null && info != null)
                {
                    content = ((ESPlus.Serialization.ICompactSerializer)GetCompactSerializerDefault()).Deserialize<ChatBoxContent>(info, 0);
                }
                AppendIncomingMessage(content, null);
                return;
            }
            if (informationType == 15)
            {
                Parameter<ChatBoxContent, DateTime> offline = tag as Parameter<ChatBoxContent, DateTime>;
                if (offline != null)
                {
                    AppendIncomingMessage(offline.Arg1, offline.Arg2);
                }
                return;
            }
            if (informationType == 1)
            {
                // The friend's shake (HandleContactStatus sends 1).
                ConnectChatSession();
                return;
            }
            switch (informationType)
            {
                case 17:
                    VeldeLia.OfflineFileResultNotifyContract result = ((ESPlus.Serialization.ICompactSerializer)GetCompactSerializerDefault()).Deserialize<VeldeLia.OfflineFileResultNotifyContract>(info, 0);
                    ShowStatusText(result.FileName, result.Accept);
                    break;
                case 19:
                    BuildTabPage();
                    break;
                case 20:
                case 21:
                    UpdateCallState(informationType == 20);
                    break;
                case 22:
                    ShowPresenceMessage();
                    break;
                case 2:
                    LayoutTabPages();
                    break;
                case 3:
                case 4:
                    EndCallSession(informationType == 3);
                    break;
                case 5:
                    ReleaseCall();
                    break;
            }
        }

        /// <summary>The voice panel's buttons: accept or refuse the friend's request, or hang up.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnVoicePanelChoice(mftguOUsrAEhuefYvW choice)
        {
            if (choice == mftguOUsrAEhuefYvW.HangUp)
            {
                ShowStatusMessage();
                return;
            }
            AttachMultimediaManager(choice == mftguOUsrAEhuefYvW.Accept);
        }

        /// <summary>The friend's record changed in the user cache: show the new one.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadRoomTask(VeldeLia.TBUser user)
        {
            if (user == null || !AreStringsEqual(GetTbUserId(user), GetTbUserId(currentUser)))
            {
                return;
            }
            currentUser = user;
            ShowUserState(GetTbUserStatus(user));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnUserStatusChanged(UserStatus status)
        {
            ShowUserState(status);
        }

        /// <summary>The friend's head image, greyed while away, and the status badge over it.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowUserState(UserStatus status)
        {
            SetControlBackgroundImage(roomLabel, ConvertValueToDisplay(currentUser));
            SetControlBackgroundImage(headerText, StatusToText(status));
            SetControlVisible(headerText, status != UserStatus.Online);
        }

        /// <summary>The connection to the server was lost: a video call cannot go on.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BeginSession()
        {
            EndCallSession(false);
        }

        /// <summary>The friend offers a file (an offline one through the server): show it on the transfer tab to be accepted or rejected.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddTransferTab(string projectId, bool isOfflineFile)
        {
            AddTransferTabByName(projectId);
        }

        /// <summary>Flashes the window when asked, as the group window's ActivateChatWindow does.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateRoomState(bool flash)
        {
            if (flash)
            {
                FlashChatWindow(this);
            }
        }

        /// <summary>Information type 18 from the friend: brings this window forward.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MarkSendStarted()
        {
            if (GetWindowState(this) == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
            ShowControl(this);
            Activate();
        }

        /// <summary>Its one proxy (the main window's RunTaskWorker) has no caller; the body was lost.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RegisterForm()
        {
        }

        /// <summary>
        /// A PointF setting of BuildControls (the animators' coefficients): the resource when the
        /// form's resources hold it, else (0,0), since a missing entry cannot be unboxed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static PointF GetResourcePoint(object resources, object name)
        {
            object value = ((System.ComponentModel.ComponentResourceManager)resources).GetObject((string)name);
            return value == null ? PointF.Empty : (PointF)value;
        }

        private ToolStripButton sendFileButton;
        private ToolStripButton sendFolderButton;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnEmotionClicked(int emotionIndex, Image emotion)
        {
            InsertDefaultEmotion2(avatarPictureBox, (uint)emotionIndex);
            SetControlVisible(inputBox, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnEmotionFormLostFocus(object sender, EventArgs e)
        {
            SetControlVisible(inputBox, false);
        }
    }
}
