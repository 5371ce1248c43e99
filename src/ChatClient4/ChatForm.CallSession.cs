namespace ChatClient4
{
    using System;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using SOLTADEX.Passive;
    using ESBasic;
    using VeldeLia;
    using VideoCallClient;
    using HandWritingDialogs;

    internal partial class ChatForm : Forms2.SkinFormBase, ESBasic.ObjectManagement.Forms.WeldaVodForm<string>, KbmWiuWhfl8uQsI5pS.IChatHost
    {
        //--------------------------------------
        //功能：插入手写图片
        //--------------------------------------
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowCapturedImage(object sender, EventArgs e)
        {
            // Only an OK result goes on, and a null picture is dropped too, so nothing is ever
            // inserted on cancel.
            HandWritingDialog dialog = new HandWritingDialog();
            SetFormLocation(dialog, new Point(GetControlLeft(this) + 20, GetControlTop(this) + GetFormTop(anchorControl2) - GetControlHeight(dialog)));
            if (ShowFormDialog(dialog) != DialogResult.OK)
            {
                return;
            }

            Bitmap image = (Bitmap)GetTaskSourceItem(dialog);
            if (image == null)
            {
                return;
            }

            InsertChatImage(avatarPictureBox, image);
            // Focus is given before scrolling so that the view follows the caret sitting after the
            // new picture.
            FocusControl2(avatarPictureBox);
            ScrollTextToCaret(avatarPictureBox);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFormShown2(object sender, EventArgs e)
        {
            // Each time the form is shown it tries to open the panel with audio output enabled.
            RebuildLayout(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RebuildLayout(bool enableAudio)
        {
            // The panel is not opened while the user's own status (contactInfo) is offline, while a
            // video call form is open, or when a tab titled displayName already exists.
            if (GetTbUserStatus(contactInfo) == ZenroNex.UserStatus.OffLine)
            {
                return;
            }

            if (callSession != null)
            {
                return;
            }

            if (ContainsFileName(displayName))
            {
                return;
            }

            // Only the audio path needs the multimedia manager. If it is missing, the method stops
            // before any message, code 19 or tab.
            if (enableAudio)
            {
                IMultimediaManager multimediaManager = (IMultimediaManager)GetContentSourceItem(GetChatDataSource());
                if (multimediaManager == null)
                {
                    ShowMessageBox(Resources3.StringTable.GetString(2416), GetSecondaryAppService());
                    return;
                }
                SetOutputAudioEnabled(multimediaManager, true);
            }

            string message = Resources3.StringTable.GetString(2440);
            ShowMessage(message);
            SendCustomizeData(GetCustomizeOutter(fileController), GetTbUserId(currentUser), 19, null);
            // The media flag is set here, while BuildTabPage clears it. ShowStatusMessage and
            // ShowPresenceMessage choose their text from this flag.
            SetMediaEnabled(idleTimer, true);

            TabPage page = new TabPage(displayName);
            SetControlBackColor(page, GetWhiteColor());
            Panel panel = new Panel();
            AddChildControl(GetControlChildren(page), panel);
            SetControlBackColor(panel, GetTransparentColor());
            SetControlDock(panel, DockStyle.Fill);
            AddChildControl(GetControlChildren(panel), idleTimer);
            SetControlDock(contentControl, DockStyle.Fill);
            AddTabPage(GetTabPages(accountState), page);
            // Tabs are found by their title, so the index is looked up only after the page is
            // added.
            SetSelectedTabIndex(accountState, FindFileIndex(displayName));
            LayoutControls();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildTabPage()
        {
            // Builds the same tab as RebuildLayout but with the media flag off, and sends no code
            // and no message.
            if (ContainsFileName(displayName))
            {
                return;
            }

            SetMediaEnabled(idleTimer, false);
            TabPage page = new TabPage(displayName);
            SetControlBackColor(page, GetWhiteColor());
            Panel panel = new Panel();
            AddChildControl(GetControlChildren(page), panel);
            SetControlBackColor(panel, GetTransparentColor());
            SetControlDock(panel, DockStyle.Fill);
            AddChildControl(GetControlChildren(panel), idleTimer);
            SetControlDock(contentControl, DockStyle.Fill);
            AddTabPage(GetTabPages(accountState), page);
            SetSelectedTabIndex(accountState, FindFileIndex(displayName));
            LayoutControls();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AttachMultimediaManager(bool accepted)
        {
            // On refusal the contact gets code 21 and the tab is closed. The last remaining tab is
            // then selected.
            if (!accepted)
            {
                SendCustomizeData(GetCustomizeOutter(fileController), GetTbUserId(currentUser), 21, null);
                ShowMessage(Resources3.StringTable.GetString(2490));
                RemoveTabPageAt(GetTabPages(accountState), FindFileIndex(displayName));
                SetSelectedTabIndex(accountState, GetTabPageCount(GetTabPages(accountState)) - 1);
                LayoutControls();
                return;
            }

            // This message is shown before the manager is checked, so it appears even when the
            // check fails.
            ShowMessage(Resources3.StringTable.GetString(2522));
            IMultimediaManager multimediaManager = (IMultimediaManager)GetContentSourceItem(GetChatDataSource());
            if (multimediaManager == null)
            {
                ShowMessage(Resources3.StringTable.GetString(2578));
                ShowMessageBox(Resources3.StringTable.GetString(2416), GetSecondaryAppService());
                // A missing manager sends the same code 21 as a refusal.
                SendCustomizeData(GetCustomizeOutter(fileController), GetTbUserId(currentUser), 21, null);
                return;
            }

            // Code 20 is sent before audio output is enabled and the manager is attached.
            SendCustomizeData(GetCustomizeOutter(fileController), GetTbUserId(currentUser), 20, null);
            SetOutputAudioEnabled(multimediaManager, true);
            AttachMultimediaManager(idleTimer, multimediaManager);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateCallState(bool accepted)
        {
            if (accepted)
            {
                ShowMessage(Resources3.StringTable.GetString(2634));
                AttachMultimediaManager(idleTimer, GetContentSourceItem(GetChatDataSource()));
                return;
            }

            // Unlike AttachMultimediaManager, a refusal here closes the tab without sending a
            // code.
            ShowMessage(Resources3.StringTable.GetString(2602));
            RemoveTabPageAt(GetTabPages(accountState), FindFileIndex(displayName));
            SetSelectedTabIndex(accountState, GetTabPageCount(GetTabPages(accountState)) - 1);
            LayoutControls();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowStatusMessage()
        {
            // The text is chosen before the release, so it matches the state the panel had while
            // open.
            string message = IsMediaEnabled(idleTimer) ? Resources3.StringTable.GetString(2692) : Resources3.StringTable.GetString(2666);
            if (IsMediaEnabled(idleTimer))
            {
                ReleaseMultimedia(idleTimer);
            }

            RemoveTabPageAt(GetTabPages(accountState), FindFileIndex(displayName));
            SetSelectedTabIndex(accountState, GetTabPageCount(GetTabPages(accountState)) - 1);
            LayoutControls();
            // Code 22 is sent only after the tab is removed.
            SendCustomizeData(GetCustomizeOutter(fileController), GetTbUserId(currentUser), 22, null);
            ShowMessage(message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowPresenceMessage()
        {
            int index = FindFileIndex(displayName);
            // Does nothing when no tab with this title exists. Otherwise it releases media every
            // time, whatever the flag says.
            if (index < 0)
            {
                return;
            }

            string message = IsMediaEnabled(idleTimer) ? Resources3.StringTable.GetString(2742) : Resources3.StringTable.GetString(2714);
            ShowMessage(message);
            ReleaseMultimedia(idleTimer);
            RemoveTabPageAt(GetTabPages(accountState), index);
            SetSelectedTabIndex(accountState, GetTabPageCount(GetTabPages(accountState)) - 1);
            LayoutControls();
        }

        //--------------------------------------
        //功能：发起视频会话
        //--------------------------------------
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeCallSession(object sender, EventArgs e)
        {
            // These guards (the user's own status, an open call form) match RebuildLayout, so only one
            // video call form exists at a time.
            if (GetTbUserStatus(contactInfo) == ZenroNex.UserStatus.OffLine)
            {
                return;
            }

            if (callSession != null)
            {
                return;
            }

            callSession = new VideoCallForm((string)GetCurrentUserId(fileController), (string)GetTbUserId(currentUser), (string)GetTbUserShowName(currentUser), true);
            // Both handlers are attached before the form is shown, so a close or hang-up from then
            // on is caught.
            AddFormClosedHandler(callSession, new FormClosedEventHandler(OnCallFormClosed));
            callSession.AddHungUpHandler(new CbGeneric<HungUpCauseType>(OnHungUp));
            ShowControl(callSession);

            IMultimediaManager multimediaManager = (IMultimediaManager)GetContentSourceItem(GetChatDataSource());
            if (multimediaManager == null)
            {
                ShowMessageBox(Resources3.StringTable.GetString(2416), GetSecondaryAppService());
                // The form is already open when the manager is found missing, so it is closed
                // again.
                if (callSession != null)
                {
                    CloseForm(callSession);
                }
                return;
            }

            InitializeChatSession(callSession, fileController, multimediaManager);
            // Code 2 is sent only after the session has its manager.
            SendCustomizeData(GetCustomizeOutter(fileController), GetTbUserId(currentUser), 2, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LayoutTabPages()
        {
            // Same tab layout as BuildTabPage, but titled videoTabTitle and holding busyTimer. The
            // media flag is left alone.
            if (ContainsFileName(videoTabTitle))
            {
                return;
            }

            TabPage page = new TabPage(videoTabTitle);
            SetControlBackColor(page, GetWhiteColor());
            Panel panel = new Panel();
            AddChildControl(GetControlChildren(page), panel);
            SetControlBackColor(panel, GetTransparentColor());
            SetControlDock(panel, DockStyle.Fill);
            AddChildControl(GetControlChildren(panel), busyTimer);
            SetControlDock(contentControl, DockStyle.Fill);
            AddTabPage(GetTabPages(accountState), page);
            SetSelectedTabIndex(accountState, FindFileIndex(videoTabTitle));
            LayoutControls();
        }

        //--------------------------------------
        //功能：结束视频会话
        //--------------------------------------
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EndCallSession(bool waitBeforeClose)
        {
            if (callSession == null)
            {
                return;
            }

            if (waitBeforeClose)
            {
                // On this path callSession stays set and no message is shown, so the guards that
                // check callSession still see a call.
                Sleep(1000);
                CloseChatSession(callSession);
                return;
            }

            CloseForm(callSession);
            callSession = null;
            ShowMessage(Resources3.StringTable.GetString(2766));
        }
    }
}
