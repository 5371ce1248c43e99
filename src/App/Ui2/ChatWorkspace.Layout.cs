namespace App.Ui2
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Threading;
	using System.Windows.Forms;
	using ESBasic;
	using MicrophoneChat;
	using ZenroNex.Controls;

	// Designer part. The original InitializeComponent is lost; this one builds only the controls the
	// other parts use, typed and wired as those parts show.
	internal partial class ChatWorkspace : VeldeLia.TaskCtrls.WorkSpace
	{
		// The speaker switch: checked plays the room's audio (OnVisibilityChanged).
		private CheckBox speakerCheckBox;

		public ChatWorkspace()
		{
			InitializeFramework();
			InitializeComponent();
			this.memberEntries = new System.Collections.Generic.List<ChatUnitAudioBinding>();
			// Started by the F2 hotkey (OnToggleHotKey); Start stops it again.
			this.speakTimer = new System.Threading.Timer(new TimerCallback(Start), null, Timeout.Infinite, Timeout.Infinite);
			if (!DesignMode)
			{
				GetClient().AddPacketReceivedListener(new CbGeneric<string, int, byte[]>(OnInformationReceived));
				GetClient().AddPacketListener(new CbGeneric<string, string, int, byte[]>(OnBroadcastReceived));
				BindPropertyChanged(GetClient(), new PropertyChangedEventHandler(OnRoomPropertyChanged));
				GetClient().AddSetUserStateListener(new CbGeneric<VeldeLia.SetUserStateBool>(OnUserStateChanged));
				// The audio-group worker runs for the panel's lifetime (UpdateAudioSession never returns).
				QueueWorkItem(new WaitCallback(UpdateAudioSession));
				this.speakRequested = true;
				AttachMemberTree((ColorControls.ColorListBox)this.speakerList);
			}
		}

		// The member tree is the handler's: the sub-room list (504) fills it and the room jobs find
		// members in it. Its context menu runs the handler's room commands, in the order of its
		// command list, on the node selected; their texts are lost, so each item is named after its
		// command.
		private void AttachMemberTree(ColorControls.ColorListBox tree)
		{
			RoomCommands.RoomCommandHandler client = GetClient();
			client.SetSubRoomItems(tree);
			foreach (VeldeLia.Models.ICommand command in new VeldeLia.Models.ICommand[]
			{
				client.CreateCommand01(), client.CreateCommand02(), client.CreateCommand03(), client.CreateCommand04(), client.CreateCommand05(),
				client.CreateCommand06(), client.CreateCommand07(), client.CreateCommand08(), client.CreateCommand09(), client.CreateCommand10(),
				client.CreateCommand11(), client.CreateCommand12(), client.CreateCommand13(), client.CreateCommand14(), client.CreateCommand15(),
				client.CreateCommand16(), client.CreateCommand17(), client.CreateCommand18(), client.CreateCommand19(), client.CreateCommand20(),
				client.CreateCommand21(), client.CreateCommand22(), client.CreateCommand23(), client.CreateCommand24(), client.CreateCommand25(),
				client.CreateCommand26(), client.CreateCommand27(), client.CreateCommand28(), client.CreateCommand29(), client.CreateCommand30(),
			})
			{
				tree.ContextMenuStrip.Items.Add(command.ToString(), null, (sender, e) => command.Execute(new VeldeLia.Models.CommandEventArgs { Sender = sender, Args = e }));
			}
		}

		// A member's node holds his UserBelongRoom, a sub-room's node its SubRoom: the node selected
		// is the member or the sub-room the commands act on, never both.
		private void OnTreeSelectionChanged(object sender, EventArgs e)
		{
			MemberModels.TaskNode node = ((ColorControls.ColorListBox)sender).GetSelectedItem();
			object item = node == null ? null : node.GetTag();
			GetClient().SetUserBelongRoom(item as VeldeLia.UserBelongRoom);
			GetClient().SetCurrentSubRoom(item as VeldeLia.SubRoom);
		}

		private void InitializeComponent()
		{
			this.micIcon = new Container();
			Panel header = new Panel();
			PictureBox avatar = new PictureBox();
			Label roomInfo = new Label();
			Button copyInvite = new Button();
			Button certificate = new Button();
			Button leave = new Button();
			Button join = new Button();
			this.speakerCheckBox = new CheckBox();
			DecibelDisplayer micMeterBar = new DecibelDisplayer();
			this.cameraToggle = new DecibelDisplayer();
			Label micStatus = new Label();
			Label hint = new Label();
			Label queue = new Label();
			Panel content = new Panel();
			Panel noticePanel = new Panel();
			Label notice = new Label();
			this.muteButton = new TalkControls.TalkWorkspace();
			ChatRoomClient.RoomChatWorkspace chat = new ChatRoomClient.RoomChatWorkspace();
			ContextMenuStrip roomMenu = new ContextMenuStrip(this.micIcon);
			ColorControls.ColorListBox tree = new ColorControls.ColorListBox();
			ToolTip tip = new ToolTip(this.micIcon);
			header.SuspendLayout();
			content.SuspendLayout();
			noticePanel.SuspendLayout();
			this.SuspendLayout();

			// Header: room picture and name, invite and certificate buttons, the room commands,
			// the speaker switch with both level meters, and the speak-state labels.
			header.Dock = DockStyle.Top;
			header.Height = 64;
			avatar.Location = new Point(8, 8);
			avatar.Size = new Size(48, 48);
			avatar.BackgroundImageLayout = ImageLayout.Stretch;
			avatar.Cursor = Cursors.Hand;
			avatar.Click += new EventHandler(this.OnSelectionChanged);
			roomInfo.AutoSize = true;
			roomInfo.Location = new Point(64, 8);
			copyInvite.Location = new Point(64, 32);
			copyInvite.Size = new Size(75, 23);
			copyInvite.Click += new EventHandler(this.OnSendMessage);
			certificate.Location = new Point(145, 32);
			certificate.Size = new Size(75, 23);
			certificate.Click += new EventHandler(this.OnExportData);
			leave.Location = new Point(226, 32);
			leave.Size = new Size(75, 23);
			join.Location = new Point(307, 32);
			join.Size = new Size(75, 23);
			this.speakerCheckBox.AutoSize = true;
			this.speakerCheckBox.Location = new Point(400, 8);
			this.speakerCheckBox.CheckedChanged += new EventHandler(this.OnVisibilityChanged);
			micMeterBar.Location = new Point(400, 32);
			micMeterBar.Size = new Size(100, 10);
			this.cameraToggle.Location = new Point(400, 46);
			this.cameraToggle.Size = new Size(100, 10);
			micStatus.AutoSize = true;
			micStatus.Location = new Point(510, 8);
			hint.AutoSize = true;
			hint.Location = new Point(510, 28);
			queue.AutoSize = true;
			queue.Location = new Point(510, 46);
			header.Controls.Add(avatar);
			header.Controls.Add(roomInfo);
			header.Controls.Add(copyInvite);
			header.Controls.Add(certificate);
			header.Controls.Add(leave);
			header.Controls.Add(join);
			header.Controls.Add(this.speakerCheckBox);
			header.Controls.Add(micMeterBar);
			header.Controls.Add(this.cameraToggle);
			header.Controls.Add(micStatus);
			header.Controls.Add(hint);
			header.Controls.Add(queue);

			// Content column: the sub-room notice (27 high, 190 while the pointer is on it), the
			// talk panel under it and the room chat under that (UpdateLayout moves them).
			content.Dock = DockStyle.Fill;
			content.Resize += new EventHandler(this.OnParentResize);
			noticePanel.Location = new Point(0, 0);
			noticePanel.Size = new Size(826, 27);
			noticePanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			notice.Dock = DockStyle.Fill;
			notice.MouseEnter += new EventHandler(this.OnAlignTop);
			notice.MouseLeave += new EventHandler(this.OnAlignBottom);
			noticePanel.Controls.Add(notice);
			this.muteButton.Location = new Point(0, 27);
			this.muteButton.Size = new Size(826, 150);
			this.muteButton.MouseEnter += new EventHandler(this.OnPanelEnter);
			this.muteButton.MouseLeave += new EventHandler(this.OnPanelLeave);
			chat.Location = new Point(0, 177);
			chat.Size = new Size(830, 301);
			chat.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			content.Controls.Add(chat);
			content.Controls.Add(this.muteButton);
			content.Controls.Add(noticePanel);

			// Member tree, right of the content column: the room's sub-rooms with their members;
			// a right click selects a node and opens the room commands.
			tree.Dock = DockStyle.Right;
			tree.Width = 200;
			tree.ContextMenuStrip = new ContextMenuStrip(this.micIcon);
			tree.PanelMessageRespond += new EventHandler(this.OnTreeSelectionChanged);

			this.avatarImage = avatar;
			this.roomInfoLabel = roomInfo;
			this.micMeter = copyInvite;
			this.inviteButton = certificate;
			this.leaveButton = leave;
			this.joinButton = join;
			this.decibelMeter = micMeterBar;
			this.micStatusLabel = micStatus;
			this.speakHint = hint;
			this.queueLabel = queue;
			this.measuredHeight = content;
			this.buttonControl = noticePanel;
			this.banner = notice;
			this.anchorControl = chat;
			this.chatBox = roomMenu;
			this.memberList = tip;
			this.speakerList = tree;

			this.Controls.Add(content);
			this.Controls.Add(tree);
			this.Controls.Add(header);
			this.Size = new Size(830, 542);
			noticePanel.ResumeLayout(false);
			content.ResumeLayout(false);
			header.ResumeLayout(false);
			header.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
