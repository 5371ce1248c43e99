namespace ChatClient4 {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;
    using KbmWiuWhfl8uQsI5pS;
    using ChatRecords;
    
    
    internal partial class ChatForm : 
        Forms2.SkinFormBase, 
        ESBasic.ObjectManagement.Forms.WeldaVodForm<string>, 
        IChatHost {
        
        // 函数
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReleaseCall() {
            // While a call is in progress, the call session is advanced and the tab pages are left
            // untouched.
            if (this.callSession != null) {
                this.ShowMessage(Resources3.StringTable.GetString(2794));
                this.InvokeSessionStep(this.callSession);
                return;
            }
            int index = this.FindFileIndex(this.videoTabTitle);
            // A negative index means no tab has that name, so there is nothing to remove.
            if (index < 0) {
                return;
            }
            this.RemoveTabPageAt(this.GetTabPages(this.accountState), index);
            // Selects the last remaining tab. If none remain this is -1, and LayoutControls then
            // hides the tab control.
            this.SetSelectedTabIndex(this.accountState, (this.GetTabPageCount(this.GetTabPages(this.accountState)) - 1));
            this.LayoutControls();
            this.ShowMessage(Resources3.StringTable.GetString(2818));
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StartVoiceCall(bool accept) {
            SOLTADEX.Passive.IMultimediaManager multimediaManager;
            this.RemoveTabPageAt(this.GetTabPages(this.accountState), this.FindFileIndex(this.videoTabTitle));
            this.SetSelectedTabIndex(this.accountState, (this.GetTabPageCount(this.GetTabPages(this.accountState)) - 1));
            this.LayoutControls();
            multimediaManager = null;
            // A declined call sends the same code, 4, that a failed setup sends below, so the peer
            // receives both the same way.
            if (!accept) {
                this.SendCustomizeData(this.GetCustomizeOutter(this.fileController), this.GetTbUserId(this.currentUser), 4, null);
                this.ShowMessage(Resources3.StringTable.GetString(2902));
                return;
            }
            this.callSession = new VideoCallClient.VideoCallForm(((string)(this.GetCurrentUserId(this.fileController)))
                , ((string)(this.GetTbUserId(this.currentUser)))
                , ((string)(this.GetTbUserShowName(this.currentUser))), false);
            // The closed handler is attached before the form is shown, so callSession is cleared
            // however the call form closes.
            this.AddFormClosedHandler(this.callSession, new System.Windows.Forms.FormClosedEventHandler(this.OnCallFormClosed));
            this.callSession.AddHungUpHandler(new ESBasic.CbGeneric<VeldeLia.HungUpCauseType>(this.OnHungUp));
            this.ShowControl(this.callSession);
            this.ShowMessage(Resources3.StringTable.GetString(2846));
            multimediaManager = ((SOLTADEX.Passive.IMultimediaManager)(this.GetContentSourceItem(this.GetChatDataSource())));
            if (multimediaManager != null) {
                // Code 3 is sent only when a multimedia manager is available.
                this.SendCustomizeData(this.GetCustomizeOutter(this.fileController), this.GetTbUserId(this.currentUser), 3, null);
                this.InitializeChatSession(this.callSession, this.fileController, multimediaManager);
                return;
            }
            this.SendCustomizeData(this.GetCustomizeOutter(this.fileController), this.GetTbUserId(this.currentUser), 4, null);
            this.ShowMessage(Resources3.StringTable.GetString(2416));
            this.ShowMessageBox(Resources3.StringTable.GetString(2416), this.GetSecondaryAppService());
            // Closing the call form fires OnCallFormClosed, which sets callSession back to null.
            if (this.callSession != null) {
                this.CloseForm(this.callSession);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnHungUp(VeldeLia.HungUpCauseType cause) {
            // Code 5 is sent for every cause. Only the local message depends on whether the cause
            // is the default value.
            this.SendCustomizeData(this.GetCustomizeOutter(this.fileController), this.GetTbUserId(this.currentUser), 5, null);
            if (cause != default(VeldeLia.HungUpCauseType)) {
                this.ShowMessage(Resources3.StringTable.GetString(2956));
            } else {
                this.ShowMessage(Resources3.StringTable.GetString(2934));
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCallFormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e) {
            this.callSession = null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSendFileClick(object sender, EventArgs e) {
            // File sending is skipped while the user's own status (contactInfo) is offline; an offline
            // friend gets the file through the server, with the offline comment.
            if ((this.GetTbUserStatus(this.contactInfo) == ZenroNex.UserStatus.OffLine)) {
                return;
            }
            try {
                string filePath = ((string)(this.ShowFilePicker(Resources3.StringTable.GetString(2996))));
                if ((filePath != null)) {
                    string fileId;
                    ESPlus.FileTransceiver.SendingFileParas sendingParas = new ESPlus.FileTransceiver.SendingFileParas(2048, 0);
                    ((ESPlus.Application.FileTransfering.IBaseFileController)(this.GetFileOutter(this.fileController))).BeginSendFile(null
                        , filePath
                        , ((string)(this.BuildOfflineComment(this.GetTbUserId(this.currentUser))))
                        , sendingParas
                        , out fileId);
                    // The ID returned by BeginSendFile names the new transfer tab, which
                    // ReleaseCall and StartVoiceCall later look up by name.
                    this.AddTransferTabByName(fileId);
                }
            }
            catch (System.Exception) {
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPickAndSendFile(object sender, EventArgs e) {
            if ((this.GetTbUserStatus(this.contactInfo) == ZenroNex.UserStatus.OffLine)) {
                return;
            }
            try {
                string filePath = ((string)(this.ShowFolderPicker(false)));
                if ((filePath != null)) {
                    string fileId;
                    ESPlus.FileTransceiver.SendingFileParas sendingParas = new ESPlus.FileTransceiver.SendingFileParas(2048, 0);
                    ((ESPlus.Application.FileTransfering.IBaseFileController)(this.GetFileOutter(this.fileController))).BeginSendFile(null
                        , filePath
                        , ((string)(this.BuildOfflineComment(this.GetTbUserId(this.currentUser))))
                        , sendingParas
                        , out fileId);
                    this.AddTransferTabByName(fileId);
                }
            }
            catch (System.Exception) {
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnOpenChatRecord(object sender, EventArgs e) {
            if (this.GetTbUserStatus(this.contactInfo) == ZenroNex.UserStatus.OffLine) {
                return;
            }
            ChatRecord chatRecord = new ChatRecord(((VeldeLia.Core.IChatRecordPersister)(this.GetTertiaryAppService()))
                , ((VeldeLia.Core.IChatRecordPersister)(this.GetPrimaryAppService()))
                , this.contactInfo.GetIDName()
                , this.currentUser.GetIDName());
            this.ShowControl(chatRecord);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnShowDialog(object sender, EventArgs e) {
            // activeDialog is static, so all chat forms share one companion window. It is created
            // only when none is open.
            if ((ChatForm.activeDialog == null)) {
                ChatForm.activeDialog = new ChatClient5.MainForm();
                this.AddFormClosedHandler(ChatForm.activeDialog, new System.Windows.Forms.FormClosedEventHandler(this.OnDialogClosed));
                this.ShowControl(ChatForm.activeDialog);
            }
            // This runs on every click, including when the window already exists, so the shared
            // window takes this form's user.
            this.HandleUserSession(ChatForm.activeDialog, this.currentUser, this);
            this.FocusControl2(this.avatarPictureBox);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDialogClosed(object sender, System.Windows.Forms.FormClosedEventArgs e) {
            // Clearing the static field here lets the next click create a new window.
            ChatForm.activeDialog = null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPopupMouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
            // X centres the input box 30 pixels right of the form's left edge. Y puts the box's
            // bottom edge at the form's top plus the anchor's top. For example, a left of 100 and
            // a box width of 300 give 100 + 30 - 150 = -20.
            System.Drawing.Point location = new System.Drawing.Point((((this.GetControlLeft(this) + 30) 
                            - (this.GetControlWidth2(this.inputBox) / 2))), ((this.GetControlTop(this) 
                            + this.GetFormTop(this.anchorControl2)) 
                            - this.GetControlHeight(this.inputBox)));
            // Only the left edge is clamped. The -20 above becomes 10, and Y is left as computed.
            if ((location.X < 10)) {
                location = new System.Drawing.Point(10, location.Y);
            }
            this.SetFormLocation(this.inputBox, location);
            // Each call flips visibility, so consecutive calls show and then hide the box.
            this.SetControlVisible(this.inputBox, !this.GetControlVisible(this.inputBox));
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFormShown(object sender, EventArgs e) {
            this.FocusControl(this);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LayoutControls() {
            // With no tab pages, the tab control is hidden and shrunk to 2x2 pixels, 8 pixels left
            // of emptyTabAnchor, with no anchor. This keeps it from following the form when it is
            // resized.
            if ((this.GetTabPageCount(this.GetTabPages(this.accountState)) == 0)) {
                this.SetControlVisible(this.accountState, false);
                this.SetControlVisible(this.maxRetries, true);
                this.SetControlLocation(this.accountState, new System.Drawing.Point((this.GetControlLocation(this.emptyTabAnchor).X - 8), this.GetControlLocation(this.emptyTabAnchor).Y));
                this.SetControlSize(this.accountState, new System.Drawing.Size(2, 2));
                this.SetControlAnchor(this.accountState, System.Windows.Forms.AnchorStyles.None);
                this.InvalidateControl(this.maxRetries);
                return;
            }
            // Otherwise the tab control takes over maxRetries' bounds and anchor and replaces it
            // on screen.
            this.SetControlLocation(this.accountState, this.GetControlLocation(this.maxRetries));
            this.SetControlSize(this.accountState, this.GetControlSize(this.maxRetries));
            this.SetControlAnchor(this.accountState, this.GetControlAnchor(this.maxRetries));
            this.SetControlVisible(this.accountState, true);
            this.SetControlVisible(this.maxRetries, false);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnLoadAvatar(object sender, EventArgs e) {
            try {
                string imagePath = ((string)(this.ShowOpenFileDialog(Resources3.StringTable.GetString(3022), null, new string[] {
                    Resources3.StringTable.GetString(174),
                    Resources3.StringTable.GetString(3036),
                    Resources3.StringTable.GetString(3048),
                    Resources3.StringTable.GetString(3060)})));
                if ((imagePath != null)) {
                    System.Drawing.Image image = ((System.Drawing.Image)(this.LoadImageFile(imagePath)));
                    this.InsertChatImage(this.avatarPictureBox, image);
                }
            }
            catch (System.Exception) {
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnResizeWindow(object sender, EventArgs e) {
            // The size is saved only from the normal window state, so a maximized or minimized
            // size is never stored.
            if ((this.GetWindowState(this) == System.Windows.Forms.FormWindowState.Maximized)) {
                return;
            }
            if ((this.GetWindowState(this) == System.Windows.Forms.FormWindowState.Minimized)) {
                return;
            }
            this.SetChatFormSize(this.GetSystemSettingsSingleton(), this.GetFormSize(this));
            // Settings are saved on every qualifying resize event.
            this.SaveSystemSettings(this.GetSystemSettingsSingleton());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTaskStateChanged(object sender, EventArgs e) {
            // With no current task, no state changes.
            if ((this.GetCurrentTask() == null)) {
                return;
            }
            // A user whose ID equals the task's seller ID takes this branch, which allows only two
            // moves: Working to BuyerPayed, and SelerSended to BuyerSign.
            if (this.AreStringsEqual(this.GetTbUserId(this.currentUser), this.GetTaskSellerId(this.GetCurrentTask()))) {
                VeldeLia.TaskState sellerState = this.GetTaskState(this.GetCurrentTask());
                switch (sellerState) {
                    case VeldeLia.TaskState.Working:
                        this.SetTaskState(this.GetCurrentTask(), VeldeLia.TaskState.BuyerPayed);
                        break;
                    case VeldeLia.TaskState.SelerSended:
                        this.SetTaskState(this.GetCurrentTask(), VeldeLia.TaskState.BuyerSign);
                        break;
                    // Any other state returns without changing the task, so RegisterTask runs only
                    // after one of the listed moves.
                    default:
                        return;
                }
            } else {
                // Every other user takes this branch: BuyerApplyCancel to SellerAgree, BuyerPayed
                // to SelerSended, and BuyerSign to Success.
                VeldeLia.TaskState buyerState = this.GetTaskState(this.GetCurrentTask());
                switch (buyerState) {
                    case VeldeLia.TaskState.BuyerApplyCancel:
                        this.SetTaskState(this.GetCurrentTask(), VeldeLia.TaskState.SellerAgree);
                        break;
                    case VeldeLia.TaskState.BuyerPayed:
                        this.SetTaskState(this.GetCurrentTask(), VeldeLia.TaskState.SelerSended);
                        break;
                    case VeldeLia.TaskState.BuyerSign:
                        this.SetTaskState(this.GetCurrentTask(), VeldeLia.TaskState.Success);
                        break;
                    default:
                        return;
                }
            }
            this.RegisterTask(this.GetChatDataSource(), this.GetCurrentTask());
        }
    }
}
