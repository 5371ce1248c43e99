namespace App.Ui2 {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using ESBasic;
    using VeldeLia;
    using VeldeLia.TaskCtrls;
    using SOLTADEX.Contracts;
    using SOLTADEX.Passive;
    using SOLTADEX.Passive.MultiChat;
    using MicrophoneChat;
    internal partial class ChatWorkspace : WorkSpace {
        
        // Fields
        private object multimediaManager;
        private object chatGroup;
        private object currentSpeaker;
        private object speakTimer;
        private bool speakRequested;
        private bool audioEnabled;
        private List<ChatUnitAudioBinding> memberEntries;
        private Point panelLocation;
        private IContainer micIcon;
        private object speakButton;
        private object queueButton;
        private object toolbarPanel;
        private object speakHint;
        private object statusLabel;
        private object queueLabel;
        private ZenroNex.Controls.DecibelDisplayer cameraToggle;
        private object decibelMeter;
        private object roomTitle;
        private object measuredHeight;
        private TalkControls.TalkWorkspace muteButton;
        private object hostLabel;
        private object roomInfoLabel;
        private object avatarImage;
        private object memberList;
        private object micMeter;
        private object speakerList;
        private object chatBox;
        private object leaveButton;
        private object joinButton;
        private object startButton;
        private object stopButton;
        private object micStatusLabel;
        private Control inviteButton;
        private Control buttonControl;
        private object banner;
        private object sendButton;
        private object inputBox;
        private object scrollPanel;
        private Control anchorControl;
        
        // Methods
        [DllImport("user32.dll", EntryPoint="RegisterHotKey")]
        public static extern bool RegisterHotKey(IntPtr p0, int p1, uint p2, System.Windows.Forms.Keys p3);
        [DllImport("user32.dll", EntryPoint="UnregisterHotKey")]
        public static extern bool UnregisterHotKey(IntPtr p0, int p1);
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnUserStateChanged(SetUserStateBool a) {
            UserStateInRoomCmd c = GetUserStateCmd(a);
            switch (c) {
            case UserStateInRoomCmd.Speek:
            case UserStateInRoomCmd.SendPic:
            case UserStateInRoomCmd.SendText:
                if (StringEquals(GetRecvId(a), GetTbUserId(GetRoomKey(GetClient())))) {
                    RefreshSpeakState();
                }
                break;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WndProc(ref Message msg) {
            // 786 is WM_HOTKEY. Its WParam holds the id given to RegisterHotKey, so only the
            // hotkey whose id matches the stored string triggers speaking.
            if (msg.Msg == 786) {
                IntPtr b = msg.WParam;
                if (StringValueEquals(b.ToString(), Resources3.StringTable.GetString(46458))) {
                    OnToggleHotKey();
                }
            }
            // The base call always runs, including after a hotkey, so the form still handles every
            // message itself.
            base.WndProc(ref msg);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnToggleHotKey() {
            // Exceptions are swallowed so that a hotkey press can never break the window's message
            // loop.
            try {
                if (multimediaManager == null) {
                    return;
                }
                // The queue label text changes only when speaking is allowed, but the speak timer
                // is restarted either way, due in 200 ms and then every 200 ms.
                if (CanSpeak()) {
                    SetControlText(queueLabel, Resources3.StringTable.GetString(46468));
                }
                ChangeTimer(speakTimer, 200, 200);
            }
            catch {
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnRoomPropertyChanged(object h, PropertyChangedEventArgs k) {
            if (StringEquals(GetPropertyName(k), Resources3.StringTable.GetString(46484))) {
                RefreshSpeakState();
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnLoad(EventArgs a) {
            // The designer has no client or window handle, so the hotkey and command bindings are
            // set up only at run time. The base load event is always raised.
            if (!DesignMode) {
                RegisterToggleHotKey();
                BindCommand(GetRoomCode(GetClient()), Resources3.StringTable.GetString(46496), leaveButton);
                BindCommand(GetRoomTag(GetClient()), Resources3.StringTable.GetString(46496), joinButton);
            }
            RaiseOnLoad(this, a);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnBroadcastReceived(string a, string b, int d, byte[] e) {
            if (d == BroadcastTypes.RoomInfoChanged) {
                RefreshRoomInfo();
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnInformationReceived(string d, int a, byte[] b) {
            // Notice 504 only refreshes the room header. Any code other than 504 or 422 is
            // ignored.
            if (a == 504) {
                RefreshRoomInfo();
                return;
            }
            if (a != 422) {
                return;
            }
            // Notice 422 carries a compact-serialized list of room memberships, read from offset
            // 0.
            List<UserBelongRoom> c = ((ESPlus.Serialization.ICompactSerializer)GetSerializer()).Deserialize<List<UserBelongRoom>>(b, 0);
            foreach (UserBelongRoom h in c) {
                if (h == null) {
                    continue;
                }
                // Only the current user's entry counts. Null entries and other users' entries are
                // skipped.
                if (!StringEquals(GetBelongUserId(h), GetTbUserId(GetRoomKey(GetClient())))) {
                    continue;
                }
                if (GetSubRoomSetting(GetClient()) == null) {
                    continue;
                }
                // The layout is rebuilt, and a speak request flagged, only when the user's
                // sub-room differs from the one joined in AttachMultimediaManager. After the first
                // matching entry the loop stops.
                if (StringNotEquals(currentSpeaker, GetSubRoomId(GetSubRoomSetting(GetClient())))) {
                    UpdateLayout();
                    speakRequested = true;
                }
                break;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshRoomInfo() {
            // Without a room owner, the header is left as it is.
            if (GetRoomOwner(GetClient()) == null) {
                return;
            }
            string ex = (string)GetRoomExternalId(GetRoomOwner(GetClient()));
            // An external id that is null or empty falls back to the internal room id.
            if (IsNullOrEmptyString(ex)) {
                ex = (string)GetRoomId(GetRoomOwner(GetClient()));
            }
            SetControlText(roomInfoLabel, FormatString(Resources3.StringTable.GetString(7442), GetRoomName(GetRoomOwner(GetClient())), ex));
            SetBackgroundImage(avatarImage, GetResourceObject());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AttachMultimediaManager(IMultimediaManager a) {
            // The field is stored before the null check, so passing null clears it and
            // OnToggleHotKey then does nothing.
            multimediaManager = a;
            if (multimediaManager == null) {
                return;
            }
            chatGroup = JoinChatGroup(GetChatGroupEntrance(multimediaManager), SOLTADEX.Contracts.ChatType.Audio, GetSubRoomId(GetSubRoomSetting(GetClient())));
            // This records the sub-room whose audio group was joined. Membership notices compare
            // against it later.
            currentSpeaker = GetSubRoomId(GetSubRoomSetting(GetClient()));
            SetDecibelWorking(decibelMeter, true);
            SetDecibelWorking(cameraToggle, true);
            ((SOLTADEX.Passive.IMultimediaManager)multimediaManager).AudioCaptured += new ESBasic.CbGeneric<byte[]>(WriteReceived);
            ((SOLTADEX.Passive.IMultimediaManager)multimediaManager).AudioPlayed += new ESBasic.CbGeneric<byte[]>(WriteOutput);
            ((SOLTADEX.Passive.MultiChat.IChatGroup)chatGroup).SomeoneJoin += new ESBasic.CbGeneric<SOLTADEX.Passive.MultiChat.IChatUnit>(AddChatEntry);
            ((SOLTADEX.Passive.MultiChat.IChatGroup)chatGroup).SomeoneExit += new ESBasic.CbGeneric<string>(HandleEmptyText);
            audioEnabled = true;
            SetDecibelWorking(decibelMeter, false);
            // Audio output starts switched off after joining.
            SetOutputAudio(multimediaManager, false);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DetachMultimediaManager() {
            // If no group was ever joined, there is nothing to leave or unsubscribe.
            if (chatGroup == null) {
                return;
            }
            // The group is left by the id the group reports, not by the current sub-room setting.
            ExitChatGroup(GetChatGroupEntrance(multimediaManager), SOLTADEX.Contracts.ChatType.Audio, GetGroupId(chatGroup));
            SetDecibelWorking(decibelMeter, false);
            SetDecibelWorking(cameraToggle, false);
            ((SOLTADEX.Passive.IMultimediaManager)multimediaManager).AudioCaptured -= new ESBasic.CbGeneric<byte[]>(WriteReceived);
            ((SOLTADEX.Passive.IMultimediaManager)multimediaManager).AudioPlayed -= new ESBasic.CbGeneric<byte[]>(WriteOutput);
            // The handler removals use new delegates. These still match the ones added in
            // AttachMultimediaManager, because delegate equality compares target and method.
            SetOutputAudio(multimediaManager, false);
            ((SOLTADEX.Passive.MultiChat.IChatGroup)chatGroup).SomeoneJoin -= new ESBasic.CbGeneric<SOLTADEX.Passive.MultiChat.IChatUnit>(AddChatEntry);
            ((SOLTADEX.Passive.MultiChat.IChatGroup)chatGroup).SomeoneExit -= new ESBasic.CbGeneric<string>(HandleEmptyText);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CanSpeak() {
            try {
                if (GetRoomSnapshot(GetClient()) == null) {
                    return false;
                }
                if (GetSubRoomSetting(GetClient()) == null) {
                    return false;
                }
                // The checks run in order. A manager may speak before any visitor, talk-mode or
                // mute rule is applied.
                if (IsManager(GetRoomSnapshot(GetClient()))) {
                    return true;
                }
                // A visitor with VIP level 0 is blocked when the sub-room disallows visitor
                // pictures.
                if (IsVisitorNoSendPic(GetSubRoomSetting(GetClient())) && GetMemberVip(GetRoomSnapshot(GetClient())) == MemberVIP.None) {
                    return false;
                }
                // Admin-only and queue modes both deny non-managers here; queue speaking goes
                // through another path.
                if (GetTalkMode(GetSubRoomSetting(GetClient())) == VeldeLia.TalkMode.AdminSpeek) {
                    return false;
                }
                if (GetTalkMode(GetSubRoomSetting(GetClient())) == VeldeLia.TalkMode.QueueSpeek) {
                    return false;
                }
                return !IsNoSpeech(GetRoomSnapshot(GetClient()));
            } catch {
            }
            // A missing snapshot, a missing setting or any exception all mean the user may not
            // speak.
            return false;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshSpeakState() {
            try {
                // Each early return below leaves the status label visible with the reason, and
                // both the hint and the queue label hidden.
                SetControlVisible(micStatusLabel, true);
                SetControlVisible(speakHint, false);
                SetControlVisible(queueLabel, false);
                // Here the mute check comes first, so a muted manager also sees the mute message.
                if (GetRoomSnapshot(GetClient()) != null && IsNoSpeech(GetRoomSnapshot(GetClient()))) {
                    SetControlText(micStatusLabel, Resources3.StringTable.GetString(46510));
                    return;
                }
                if (GetSubRoomSetting(GetClient()) != null) {
                    if (IsVisitorNoSendPic(GetSubRoomSetting(GetClient())) && GetMemberVip(GetRoomSnapshot(GetClient())) == MemberVIP.None) {
                        SetControlText(micStatusLabel, Resources3.StringTable.GetString(46526));
                        return;
                    }
                    if (GetTalkMode(GetSubRoomSetting(GetClient())) == VeldeLia.TalkMode.AdminSpeek && !IsManager(GetRoomSnapshot(GetClient()))) {
                        SetControlText(micStatusLabel, Resources3.StringTable.GetString(46542));
                        return;
                    }
                    if (GetTalkMode(GetSubRoomSetting(GetClient())) == VeldeLia.TalkMode.QueueSpeek && !IsManager(GetRoomSnapshot(GetClient()))) {
                        SetControlText(micStatusLabel, Resources3.StringTable.GetString(46558));
                        return;
                    }
                }
                SetControlVisible(micStatusLabel, false);
                // In an F2 room, free speaking is turned off, the queue label is shown and chat is
                // hidden. Otherwise the speak hint and chat are shown.
                if (IsF2Room(GetClient())) {
                    SetFreeSpeek(GetClient(), false);
                    SetControlVisible(speakHint, false);
                    SetControlVisible(queueLabel, true);
                    SetChatVisible(false);
                } else {
                    SetControlVisible(speakHint, true);
                    SetControlVisible(queueLabel, false);
                    SetChatVisible(true);
                }
            } catch {
            }
        }
    }
}
