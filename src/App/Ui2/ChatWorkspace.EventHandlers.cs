namespace App.Ui2
{
	using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography.X509Certificates;
    using System.Text;
    using System.Windows.Forms;

    using SOLTADEX.Passive.MultiChat;

    using ESBasic;

    using RoomCommands;
    using MemberModels;
    using VeldeLia.TaskCtrls;
    using Resources3;
    using MicrophoneChat;
    using CertificateEntry;
        
    internal partial class ChatWorkspace:WorkSpace
    {
		private void SetChatVisible(bool enabled)
		{
			// Nothing to switch until a multimedia manager exists.
			if (this.multimediaManager == null)
			{
				return;
			}
			SetDecibelWorking(this.decibelMeter, enabled);
			SetOutputAudio(this.multimediaManager, enabled);
        }
		    
        #region RegisterHotKeyF2
		private void RegisterToggleHotKey()
        {
            // Id 0xE1 must match the one in UnregisterToggleHotKey. Modifier 0 means plain F2 with
            // no Ctrl, Alt or Shift.
            // Without user32 (under Mono) there is no F2 hotkey; the room view loads on without it.
            try { RegisterHotKey(this.Handle, 0xE1, 0, Keys.F2); } catch (TypeLoadException) { }
        }
		#endregion
        		    
        #region unRegisterHotKeyF2
        public void UnregisterToggleHotKey()
        {
            try { UnregisterHotKey(this.Handle, 0xE1); } catch (TypeLoadException) { }
        }
		#endregion
        
		public void UpdateLayout()
        {
			PrepareMembers();
			PrepareControls();
			// The invite button shows when there is no room snapshot or its VIP value is 0, and
			// hides for any other VIP value.
			if (GetRoomSnapshot(GetClient()) == null || GetMemberVip(GetRoomSnapshot(GetClient())) == VeldeLia.MemberVIP.None)
			{
				this.inviteButton.Visible = true;
			}
			else
			{
				this.inviteButton.Visible = false;
			}
			// Save the mute button's original spot before moving it up, so it can go back there
			// when a notice is shown.
			this.panelLocation = this.muteButton.Location;
			this.buttonControl.Visible = false;
			// With the notice hidden, the mute button takes the banner area's Y, and the anchor
			// control sits right under it.
			this.muteButton.Location = new Point(this.muteButton.Location.X, this.buttonControl.Location.Y);
			this.anchorControl.Location = new Point(this.muteButton.Location.X, this.muteButton.Location.Y + this.muteButton.Height);
			if (GetSubRoomSetting(GetClient()) != null)
			{
				if (IsNullOrEmptyString(GetSubRoomNotice(GetSubRoomSetting(GetClient()))))
				{
					this.buttonControl.Visible = false;
				}
				else
				{
					this.buttonControl.Visible = true;
					SetControlText(this.banner, GetSubRoomNotice(GetSubRoomSetting(GetClient())));
					// A notice is shown, so the mute button goes back to its saved spot below the
					// banner.
					this.muteButton.Location = this.panelLocation;
				}
			}
			this.speakerCheckBox.Checked = IsUseSpeaker(GetClient());
			RefreshView(this.muteButton);
        }
        		    
        private void WriteOutput(byte[] data)
        {
            DisplayAudioData4(this.cameraToggle, data);
        }

		private void WriteReceived(byte[] data)
        {
            DisplayAudioData4(this.decibelMeter, data);
        }
		
        private void HandleEmptyText(string text)
        {
        
        }

		#region AddRecvUnit
		private void AddChatEntry(IChatUnit unit)
        {
            var binding = new ChatUnitAudioBinding(unit, (TaskNode)GetMemberByKey(GetClient(), GetMemberId(unit)), (string)GetMemberId(unit));
            memberEntries.Add(binding);
        }
        #endregion
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RoomCommandHandler GetClient() => (RoomCommandHandler)GetMainForm();
        
        private void OnParentResize(object sender, EventArgs e)
        {
            // Keep the mute button 4 pixels narrower than measuredHeight.
            SetControlWidth(this.muteButton, GetControlWidth(this.measuredHeight) - 4);
        }
		
        private void OnPaintOverlay(object sender, PaintEventArgs e)
        {

        }
		
        private void OnLoadComplete(object sender, EventArgs e)
        {

        }
		
		private void OnSendMessage(object sender, EventArgs e)
        {
			if (GetRoomSnapshot(GetClient()) == null)
			{
				return;
			}
			if (GetRoomOwner(GetClient()) == null)
			{
				return;
			}
			string roomCode = (string)GetRoomExternalId(GetRoomOwner(GetClient()));
			// Fall back to the internal room id when the room has no external id, or it is empty.
			if (IsNullOrEmptyString(roomCode))
			{
				roomCode = (string)GetRoomId(GetRoomOwner(GetClient()));
			}
			// roomCode fills both the first and third format arguments.
			CopyTextToClipboard(FormatText(StringTable.GetString(46570), new object[]{roomCode, GetRoomName(GetRoomOwner(GetClient())), roomCode, GetSubRoomId2(GetRoomSnapshot(GetClient()))}));
			ShowTooltip(this.memberList, StringTable.GetString(46726), this.micMeter);
        }
		
        private void OnRefreshRequested(object sender, EventArgs e)
        {
            RefreshMainForm(GetClient());
        }
		
        private void OnStatusRefresh(object sender, EventArgs e)
        {
            RefreshMainForm(GetClient());
        }
		
        private void OnSelectionChanged(object sender, EventArgs e)
        {
			if (IsManager(GetRoomSnapshot(GetClient())))
                {
                    ShowDropDownAt(this.chatBox, this.avatarImage, ToClientPoint(this.avatarImage, GetMouseScreenPosition()));
                }
        }

        private void OnIgnoredEvent(object sender, EventArgs e)
        {
        }
		
        private void OnVisibilityChanged(object sender, EventArgs e)
        {
			// The speaker checkbox drives this meter's visibility and activity, and mute is its
			// inverse.
			this.cameraToggle.Visible = this.speakerCheckBox.Checked;
			SetDecibelWorking(this.cameraToggle, this.speakerCheckBox.Checked);
			SetMuted(this.multimediaManager, !this.speakerCheckBox.Checked);
        }
		
        private void OnPanelEnter(object sender, EventArgs e)
        {
            // Free speaking is off and the F2 hotkey is on while the pointer is over this panel.
            // Leaving reverses both.
            SetFreeSpeek(GetClient(), false);
            SetIsF2(GetClient(), true);
        }
		
        private void OnPanelLeave(object sender, EventArgs e)
        {
            SetFreeSpeek(GetClient(), true);
            SetIsF2(GetClient(), false);
        }

        private void OnExportData(object sender, EventArgs e)
        {
            using (var form = new CertificateEntryForm())
            {
                form.ShowDialog();
            }
        }
		
        private void OnAlignBottom(object sender, EventArgs e)
        {
            this.buttonControl.Height = 27;
            // The mute button sits at the bottom edge of buttonControl. For example, Y 10 plus
            // height 27 puts it at Y 37.
            this.muteButton.Location = new Point(this.muteButton.Location.X, this.buttonControl.Location.Y + this.buttonControl.Height);
        }
		
        private void OnAlignTop(object sender, EventArgs e)
        {
            this.buttonControl.Height = 190;
            this.muteButton.Location = new Point(this.muteButton.Location.X, this.buttonControl.Location.Y + this.buttonControl.Height);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
        {
			if (disposing && this.micIcon != null)
			{
				this.micIcon.Dispose();
			}
			// The hotkey and client listeners are released even when disposing is false.
			UnregisterToggleHotKey();
			this.GetClient().RemovePacketReceivedListener(new CbGeneric<string, int, byte[]>(OnInformationReceived));
			this.GetClient().RemovePacketListener(new CbGeneric<string, string, int, byte[]>(OnBroadcastReceived));
			UnsubscribePropertyChanged(this.GetClient(), new System.ComponentModel.PropertyChangedEventHandler(OnRoomPropertyChanged));
			this.GetClient().RemoveSetUserStateListener(new CbGeneric<VeldeLia.SetUserStateBool>(OnUserStateChanged));
			ReleaseResources();
			base.Dispose(disposing);
        }
    }
}
