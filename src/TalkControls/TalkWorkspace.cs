using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Resources;
using VeldeLia;
using VeldeLia.TaskCtrls;

namespace TalkControls
{

	/// <summary>
	/// Toolbar strip over a speaker panel and a queue list. It mirrors one sub-room's talk settings
	/// and sends talk-mode, queue and microphone requests for the current user through the room
	/// handler. Button visibility is set only by UpdateTalkState, and the click handlers never call
	/// it, so a sent request changes the buttons only once UpdateTalkState runs again.
	/// </summary>
	internal class TalkWorkspace : WorkSpace
	{
		private object components;

		private object bottomRightLabel;

		private object bottomLeftLabel;

		private object topLabel;

		private object picturePanel;

		private object contentPanel;

		private object speakerPanel;

		private object toolbarPanel;

		private object leaveQueueButton;

		private object joinQueueButton;

		private object closeQueueButton;

		private object openQueueButton;

		private object controlMicButton;

		private object releaseMicButton;

		private object microphoneButton;

		private object optionsButton;

		private object queueListBox;

		private object talkModeButton;

		private object talkModeMenu;

		private object allSpeakMenuItem;

		private object adminSpeakMenuItem;

		public TalkWorkspace()
		{
			InitializeComponent();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void UpdateTalkState()
		{
			// In the designer, stop here so no room instance is touched.
			if (DesignMode)
			{
				return;
			}
			// The three updates run first and each resets its own buttons, so they don't depend on
			// the join/leave handling below.
			UpdateTalkModeText();
			UpdateMicButtons();
			UpdateQueueButtons();
			// Both queue buttons are hidden before the early returns, so they stay hidden whenever
			// there is no sub-room setting or the mode is not queued.
			SetVisible(leaveQueueButton, false);
			SetVisible(joinQueueButton, false);
			if (GetSubRoomSetting(CurrentRoom()) == null)
			{
				return;
			}
			if (GetTalkMode(GetSubRoomSetting(CurrentRoom())) != VeldeLia.TalkMode.QueueSpeek)
			{
				return;
			}
			// Any user, manager or not, gets exactly one of join or leave in queued mode, chosen
			// by the user's current queue membership.
			if (IsInTalkQueue(GetCurrentUser(CurrentRoom())))
			{
				SetVisible(leaveQueueButton, true);
			}
			else
			{
				SetVisible(joinQueueButton, true);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void UpdateTalkModeText()
		{
			// With no sub-room setting, the button shows the same string as AllSpeek.
			if (GetSubRoomSetting(CurrentRoom()) == null)
			{
				SetText(talkModeButton, Resources3.StringTable.GetString(85952));
				return;
			}
			VeldeLia.TalkMode talkMode = GetTalkMode(GetSubRoomSetting(CurrentRoom()));
			// A mode outside the three cases leaves the button text as it was.
			switch (talkMode)
			{
				case VeldeLia.TalkMode.AllSpeek:
					SetText(talkModeButton, Resources3.StringTable.GetString(85952));
					break;
				case VeldeLia.TalkMode.AdminSpeek:
					SetText(talkModeButton, Resources3.StringTable.GetString(46542));
					break;
				case VeldeLia.TalkMode.QueueSpeek:
					SetText(talkModeButton, Resources3.StringTable.GetString(85968));
					break;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void UpdateMicButtons()
		{
			// Both microphone buttons are hidden up front, so a state left over from an earlier
			// call never lingers after an early return.
			SetVisible(controlMicButton, false);
			SetVisible(releaseMicButton, false);
			if (GetSubRoomSetting(CurrentRoom()) == null)
			{
				return;
			}
			if (GetTalkMode(GetSubRoomSetting(CurrentRoom())) != VeldeLia.TalkMode.QueueSpeek)
			{
				return;
			}
			if (!IsManager(GetCurrentUser(CurrentRoom())))
			{
				return;
			}
			VeldeLia.QueueSpeekMicroState queueSpeekMicroState = GetMicroState(GetSubRoomSetting(CurrentRoom()));
			// Each button offers the opposite of the current state: None shows "control", and
			// ControlMicro shows "release". Any other state leaves both hidden.
			switch (queueSpeekMicroState)
			{
				case VeldeLia.QueueSpeekMicroState.None:
					SetVisible(controlMicButton, true);
					break;
				case VeldeLia.QueueSpeekMicroState.ControlMicro:
					SetVisible(releaseMicButton, true);
					break;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void UpdateQueueButtons()
		{
			// Both queue buttons are hidden up front for the same reason as the microphone
			// buttons.
			SetVisible(openQueueButton, false);
			SetVisible(closeQueueButton, false);
			if (GetSubRoomSetting(CurrentRoom()) == null)
			{
				return;
			}
			if (GetTalkMode(GetSubRoomSetting(CurrentRoom())) != VeldeLia.TalkMode.QueueSpeek)
			{
				return;
			}
			if (!IsManager(GetCurrentUser(CurrentRoom())))
			{
				return;
			}
			VeldeLia.QueueSpeekState queueSpeekState = GetQueueSpeekState(GetSubRoomSetting(CurrentRoom()));
			// The visible button switches away from the current state: CanQueue shows close, and
			// NoQueue shows open. Any other state shows neither.
			switch (queueSpeekState)
			{
				case VeldeLia.QueueSpeekState.CanQueue:
					SetVisible(closeQueueButton, true);
					break;
				case VeldeLia.QueueSpeekState.NoQueue:
					SetVisible(openQueueButton, true);
					break;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public RoomCommands.RoomCommandHandler CurrentRoom()
		{
			return (RoomCommands.RoomCommandHandler)GetRoomInstance();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnOptionsClick(object sender, System.EventArgs e)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnMicrophoneClick(object sender, System.EventArgs e)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnReleaseMicClick(object sender, System.EventArgs e)
		{
			// The role is checked again at click time, since button visibility only reflects the
			// last UpdateTalkState. Non-managers send nothing.
			if (!IsManager(GetCurrentUser(CurrentRoom())))
			{
				return;
			}
			VeldeLia.Microphone microphone = new VeldeLia.Microphone();
			// The room and sub-room ids come from the current user here, whereas the talk-mode
			// handlers take them from the SubRoom setting.
			SetOperatorId(microphone, GetUserId(GetCurrentUser(CurrentRoom())));
			SetRoomId(microphone, GetRoomId(GetCurrentUser(CurrentRoom())));
			SetMicState(microphone, VeldeLia.QueueSpeekMicroState.None);
			SetSubRoomId(microphone, GetCurSubRoomId(GetCurrentUser(CurrentRoom())));
			// Each payload type is always sent with the same trailing code in this class:
			// Microphone 131, QueueSetting 132, UserQueue 134, TalkModeSet 135. Change a type and
			// its code together.
			InvokeRoomAction(CurrentRoom(), ToType(GetTypeHandle(33555362)), microphone, 131);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnControlMicClick(object sender, System.EventArgs e)
		{
			// Same role check as release. The request differs only in asking for ControlMicro.
			if (!IsManager(GetCurrentUser(CurrentRoom())))
			{
				return;
			}
			VeldeLia.Microphone microphone = new VeldeLia.Microphone();
			SetOperatorId(microphone, GetUserId(GetCurrentUser(CurrentRoom())));
			SetRoomId(microphone, GetRoomId(GetCurrentUser(CurrentRoom())));
			SetMicState(microphone, VeldeLia.QueueSpeekMicroState.ControlMicro);
			SetSubRoomId(microphone, GetCurSubRoomId(GetCurrentUser(CurrentRoom())));
			InvokeRoomAction(CurrentRoom(), ToType(GetTypeHandle(33555362)), microphone, 131);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnOpenQueueClick(object sender, System.EventArgs e)
		{
			// Opening sets CanQueue. Only managers send it, because of the check above.
			if (!IsManager(GetCurrentUser(CurrentRoom())))
			{
				return;
			}
			VeldeLia.QueueSetting queueSetting = new VeldeLia.QueueSetting();
			SetQueueOperatorId(queueSetting, GetUserId(GetCurrentUser(CurrentRoom())));
			SetQueueRoomId(queueSetting, GetRoomId(GetCurrentUser(CurrentRoom())));
			SetQueueState(queueSetting, VeldeLia.QueueSpeekState.CanQueue);
			SetQueueSubRoomId(queueSetting, GetCurSubRoomId(GetCurrentUser(CurrentRoom())));
			InvokeRoomAction(CurrentRoom(), ToType(GetTypeHandle(33555411)), queueSetting, 132);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnCloseQueueClick(object sender, System.EventArgs e)
		{
			// Closing sets NoQueue. Apart from that state, it is identical to opening.
			if (!IsManager(GetCurrentUser(CurrentRoom())))
			{
				return;
			}
			VeldeLia.QueueSetting queueSetting = new VeldeLia.QueueSetting();
			SetQueueOperatorId(queueSetting, GetUserId(GetCurrentUser(CurrentRoom())));
			SetQueueRoomId(queueSetting, GetRoomId(GetCurrentUser(CurrentRoom())));
			SetQueueState(queueSetting, VeldeLia.QueueSpeekState.NoQueue);
			SetQueueSubRoomId(queueSetting, GetCurSubRoomId(GetCurrentUser(CurrentRoom())));
			InvokeRoomAction(CurrentRoom(), ToType(GetTypeHandle(33555411)), queueSetting, 132);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnJoinQueueClick(object sender, System.EventArgs e)
		{
			// Join is sent only while the sub-room is in queued mode. The request carries InQueue
			// = true.
			if (GetTalkMode(GetSubRoomSetting(CurrentRoom())) != VeldeLia.TalkMode.QueueSpeek)
			{
				return;
			}
			VeldeLia.UserQueue userQueue = new VeldeLia.UserQueue();
			SetUserQueueOperatorId(userQueue, GetUserId(GetCurrentUser(CurrentRoom())));
			SetUserQueueRoomId(userQueue, GetRoomId(GetCurrentUser(CurrentRoom())));
			SetUserQueueInQueue(userQueue, true);
			SetUserQueueSubRoomId(userQueue, GetCurSubRoomId(GetCurrentUser(CurrentRoom())));
			InvokeRoomAction(CurrentRoom(), ToType(GetTypeHandle(33555462)), userQueue, 134);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnLeaveQueueClick(object sender, System.EventArgs e)
		{
			// Leave mirrors join with InQueue = false. It is also gated on queued mode.
			if (GetTalkMode(GetSubRoomSetting(CurrentRoom())) != VeldeLia.TalkMode.QueueSpeek)
			{
				return;
			}
			VeldeLia.UserQueue userQueue = new VeldeLia.UserQueue();
			SetUserQueueOperatorId(userQueue, GetUserId(GetCurrentUser(CurrentRoom())));
			SetUserQueueRoomId(userQueue, GetRoomId(GetCurrentUser(CurrentRoom())));
			SetUserQueueInQueue(userQueue, false);
			SetUserQueueSubRoomId(userQueue, GetCurSubRoomId(GetCurrentUser(CurrentRoom())));
			InvokeRoomAction(CurrentRoom(), ToType(GetTypeHandle(33555462)), userQueue, 134);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnSpeakerPanelVisibleChanged(object sender, System.EventArgs e)
		{
			// Whenever the speaker panel's visibility changes, the whole strip is set to a fixed
			// height of 40.
			SetControlHeight(this, 40);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnWorkspaceSizeChanged(object sender, System.EventArgs e)
		{
			// contentPanel tracks the strip's width, so the docked speaker panel keeps 359 and the
			// queue list absorbs every change. For example, a strip 800 wide gives a list 441
			// wide.
			SetControlWidth(contentPanel, GetControlWidth(this));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnTalkModeButtonClick(object sender, System.EventArgs e)
		{
			// The menu opens at x 0 and y equal to the button's height, relative to the button, so
			// it drops directly below it. With the 28-high button, its top is at y=28.
			ShowDropDown(talkModeMenu, talkModeButton, 0, GetControlHeight(talkModeButton));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnAllSpeakClick(object sender, System.EventArgs e)
		{
			// Nothing is sent without a sub-room setting, because the ids below are read from it.
			if (GetSubRoomSetting(CurrentRoom()) == null)
			{
				return;
			}
			// Nothing is sent when the room is already in this mode.
			if (GetTalkMode(GetSubRoomSetting(CurrentRoom())) == VeldeLia.TalkMode.AllSpeek)
			{
				return;
			}
			VeldeLia.TalkModeSet talkModeSet = new VeldeLia.TalkModeSet();
			SetTalkModeState(talkModeSet, VeldeLia.TalkMode.AllSpeek);
			// Room and sub-room ids come from the SubRoom setting, and the operator id comes from
			// the current user.
			SetTalkModeRoomId(talkModeSet, GetSubRoomRoomId(GetSubRoomSetting(CurrentRoom())));
			SetTalkModeOperatorId(talkModeSet, GetUserId(GetCurrentUser(CurrentRoom())));
			SetTalkModeSubRoomId(talkModeSet, GetSubRoomSubRoomId(GetSubRoomSetting(CurrentRoom())));
			InvokeRoomAction(CurrentRoom(), ToType(GetTypeHandle(33555439)), talkModeSet, 135);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnAdminSpeakClick(object sender, System.EventArgs e)
		{
			if (GetSubRoomSetting(CurrentRoom()) == null)
			{
				return;
			}
			// Same guards as all-speak, here skipping when the room is already admin-only.
			if (GetTalkMode(GetSubRoomSetting(CurrentRoom())) == VeldeLia.TalkMode.AdminSpeek)
			{
				return;
			}
			VeldeLia.TalkModeSet talkModeSet = new VeldeLia.TalkModeSet();
			SetTalkModeState(talkModeSet, VeldeLia.TalkMode.AdminSpeek);
			SetTalkModeRoomId(talkModeSet, GetSubRoomRoomId(GetSubRoomSetting(CurrentRoom())));
			SetTalkModeOperatorId(talkModeSet, GetUserId(GetCurrentUser(CurrentRoom())));
			SetTalkModeSubRoomId(talkModeSet, GetSubRoomSubRoomId(GetSubRoomSetting(CurrentRoom())));
			InvokeRoomAction(CurrentRoom(), ToType(GetTypeHandle(33555439)), talkModeSet, 135);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnQueueSpeakClick(object sender, System.EventArgs e)
		{
			if (GetSubRoomSetting(CurrentRoom()) == null)
			{
				return;
			}
			// Same guards, here skipping when the room is already queued.
			if (GetTalkMode(GetSubRoomSetting(CurrentRoom())) == VeldeLia.TalkMode.QueueSpeek)
			{
				return;
			}
			VeldeLia.TalkModeSet talkModeSet = new VeldeLia.TalkModeSet();
			SetTalkModeState(talkModeSet, VeldeLia.TalkMode.QueueSpeek);
			SetTalkModeRoomId(talkModeSet, GetSubRoomRoomId(GetSubRoomSetting(CurrentRoom())));
			SetTalkModeOperatorId(talkModeSet, GetUserId(GetCurrentUser(CurrentRoom())));
			SetTalkModeSubRoomId(talkModeSet, GetSubRoomSubRoomId(GetSubRoomSetting(CurrentRoom())));
			InvokeRoomAction(CurrentRoom(), ToType(GetTypeHandle(33555439)), talkModeSet, 135);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// components is disposed only when disposing from code and only if it was set.
			// base.Dispose always runs, so child controls are still released.
			if (disposing && components != null)
			{
				DisposeObject(components);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout is suspended on every container before any property is set and resumed at the end
		/// with false, so the many changes cause one layout pass. Then speakerPanel is laid out
		/// explicitly. The Add order inside contentPanel matters: WinForms docks from the
		/// last-added control backwards, so speakerPanel (Left, 359 wide) takes its strip first and
		/// queueListBox (Fill) gets the rest: 669 - 359 = 310, which matches its stated size and
		/// its x of 359. Adding them the other way round would let the list claim the whole panel.
		/// The strip starts at 669x42. The toolbar sits at y=3 and is 34 high, and contentPanel
		/// begins at y=42, so only the toolbar fits in the initial height. All queue and microphone
		/// buttons start hidden, and the talk-mode menu holds just the all-speak and admin-speak
		/// items.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(ToType(GetTypeHandle(33554641)));
			bottomRightLabel = new CCWin.SkinControl.SkinLabel();
			bottomLeftLabel = new CCWin.SkinControl.SkinLabel();
			topLabel = new CCWin.SkinControl.SkinLabel();
			contentPanel = new CCWin.SkinControl.SkinPanel();
			queueListBox = new ColorControls.ColorListBox();
			speakerPanel = new CCWin.SkinControl.SkinPanel();
			picturePanel = new CCWin.SkinControl.SkinPanel();
			toolbarPanel = new CCWin.SkinControl.SkinPanel();
			talkModeButton = new CCWin.SkinControl.SkinButton();
			joinQueueButton = new CCWin.SkinControl.SkinButton();
			leaveQueueButton = new CCWin.SkinControl.SkinButton();
			closeQueueButton = new CCWin.SkinControl.SkinButton();
			openQueueButton = new CCWin.SkinControl.SkinButton();
			controlMicButton = new CCWin.SkinControl.SkinButton();
			releaseMicButton = new CCWin.SkinControl.SkinButton();
			microphoneButton = new CCWin.SkinControl.SkinButton();
			optionsButton = new CCWin.SkinControl.SkinButton();
			talkModeMenu = new CCWin.SkinControl.SkinContextMenuStrip();
			allSpeakMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			adminSpeakMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			SuspendControlLayout(contentPanel);
			SuspendControlLayout(speakerPanel);
			SuspendControlLayout(toolbarPanel);
			SuspendControlLayout(talkModeMenu);
			SuspendPanelLayout(this);

			SetArtTextStyle(bottomRightLabel, CCWin.SkinControl.ArtTextStyle.None);
			SetAutoSize(bottomRightLabel, true);
			SetBackColor(bottomRightLabel, GetTransparentColor());
			SetBorderColor(bottomRightLabel, GetWhiteColor());
			SetFont(bottomRightLabel, new System.Drawing.Font(Resources3.StringTable.GetString(6306), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)134));
			SetForeColor(bottomRightLabel, GetWhiteColor());
			SetLocation(bottomRightLabel, new System.Drawing.Point(321, 131));
			SetName(bottomRightLabel, Resources3.StringTable.GetString(1060));
			SetSize(bottomRightLabel, new System.Drawing.Size(35, 17));
			SetTabIndex(bottomRightLabel, 136);
			SetText(bottomRightLabel, Resources3.StringTable.GetString(85980));

			SetArtTextStyle(bottomLeftLabel, CCWin.SkinControl.ArtTextStyle.None);
			SetAutoSize(bottomLeftLabel, true);
			SetBackColor(bottomLeftLabel, GetTransparentColor());
			SetBorderColor(bottomLeftLabel, GetWhiteColor());
			SetFont(bottomLeftLabel, new System.Drawing.Font(Resources3.StringTable.GetString(6306), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)134));
			SetForeColor(bottomLeftLabel, GetWhiteColor());
			SetLocation(bottomLeftLabel, new System.Drawing.Point(273, 131));
			SetName(bottomLeftLabel, Resources3.StringTable.GetString(1026));
			SetSize(bottomLeftLabel, new System.Drawing.Size(47, 17));
			SetTabIndex(bottomLeftLabel, 138);
			SetText(bottomLeftLabel, Resources3.StringTable.GetString(85992));

			SetArtTextStyle(topLabel, CCWin.SkinControl.ArtTextStyle.None);
			SetAutoSize(topLabel, true);
			SetBackColor(topLabel, GetTransparentColor());
			SetBorderColor(topLabel, GetWhiteColor());
			SetFont(topLabel, new System.Drawing.Font(Resources3.StringTable.GetString(6306), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)134));
			SetForeColor(topLabel, GetWhiteColor());
			SetLocation(topLabel, new System.Drawing.Point(157, 4));
			SetName(topLabel, Resources3.StringTable.GetString(86004));
			SetSize(topLabel, new System.Drawing.Size(32, 17));
			SetTabIndex(topLabel, 137);
			SetText(topLabel, Resources3.StringTable.GetString(86032));

			SetBackColor(contentPanel, GetTransparentColor());
			AddControl(GetControls(contentPanel), queueListBox);
			AddControl(GetControls(contentPanel), speakerPanel);
			SetPanelControlState(contentPanel, CCWin.SkinClass.ControlState.Normal);
			SetDownBack(contentPanel, null);
			SetLocation(contentPanel, new System.Drawing.Point(0, 42));
			SetMouseBack(contentPanel, null);
			SetName(contentPanel, Resources3.StringTable.GetString(19620));
			SetNormalBack(contentPanel, null);
			SetSize(contentPanel, new System.Drawing.Size(669, 150));
			SetTabIndex(contentPanel, 139);

			SetBackColor(queueListBox, GetWhiteColor());
			SetDock(queueListBox, System.Windows.Forms.DockStyle.Fill);
			SetForeColor(queueListBox, GetBlackColor());
			SetPanelAccent(queueListBox, GetWhiteColor());
			SetLocation(queueListBox, new System.Drawing.Point(359, 0));
			SetName(queueListBox, Resources3.StringTable.GetString(31306));
			SetPanelItem(queueListBox, null);
			SetPanelEnabled(queueListBox, false);
			SetSize(queueListBox, new System.Drawing.Size(310, 150));
			SetPanelBackColor(queueListBox, CreateColor(249, 249, 249));
			SetTabIndex(queueListBox, 1);
			SetText(queueListBox, Resources3.StringTable.GetString(31306));

			SetBackColor(speakerPanel, GetDeepSkyBlue());
			AddControl(GetControls(speakerPanel), picturePanel);
			AddControl(GetControls(speakerPanel), bottomRightLabel);
			AddControl(GetControls(speakerPanel), topLabel);
			AddControl(GetControls(speakerPanel), bottomLeftLabel);
			SetPanelControlState(speakerPanel, CCWin.SkinClass.ControlState.Normal);
			SetDock(speakerPanel, System.Windows.Forms.DockStyle.Left);
			SetDownBack(speakerPanel, null);
			SetLocation(speakerPanel, new System.Drawing.Point(0, 0));
			SetMouseBack(speakerPanel, null);
			SetName(speakerPanel, Resources3.StringTable.GetString(86040));
			SetNormalBack(speakerPanel, null);
			SetSize(speakerPanel, new System.Drawing.Size(359, 150));
			SetTabIndex(speakerPanel, 0);
			AddVisibleChanged(speakerPanel, new System.EventHandler(OnSpeakerPanelVisibleChanged));

			SetBackColor(picturePanel, GetTransparentColor());
			SetBackgroundImage(picturePanel, GetResourceObject(resources, Resources3.StringTable.GetString(6108)));
			SetBackgroundImageLayout(picturePanel, System.Windows.Forms.ImageLayout.Stretch);
			SetPanelControlState(picturePanel, CCWin.SkinClass.ControlState.Normal);
			SetDownBack(picturePanel, null);
			SetLocation(picturePanel, new System.Drawing.Point(1, 0));
			SetMargin(picturePanel, new System.Windows.Forms.Padding(0));
			SetMouseBack(picturePanel, null);
			SetName(picturePanel, Resources3.StringTable.GetString(6176));
			SetNormalBack(picturePanel, null);
			SetRadius(picturePanel, 4);
			SetPanelRoundStyle(picturePanel, CCWin.SkinClass.RoundStyle.All);
			SetSize(picturePanel, new System.Drawing.Size(150, 150));
			SetTabIndex(picturePanel, 135);

			SetBackColor(toolbarPanel, GetTransparentColor());
			AddControl(GetControls(toolbarPanel), talkModeButton);
			AddControl(GetControls(toolbarPanel), joinQueueButton);
			AddControl(GetControls(toolbarPanel), leaveQueueButton);
			AddControl(GetControls(toolbarPanel), closeQueueButton);
			AddControl(GetControls(toolbarPanel), openQueueButton);
			AddControl(GetControls(toolbarPanel), controlMicButton);
			AddControl(GetControls(toolbarPanel), releaseMicButton);
			AddControl(GetControls(toolbarPanel), microphoneButton);
			AddControl(GetControls(toolbarPanel), optionsButton);
			SetPanelControlState(toolbarPanel, CCWin.SkinClass.ControlState.Normal);
			SetDownBack(toolbarPanel, null);
			SetLocation(toolbarPanel, new System.Drawing.Point(4, 3));
			SetMouseBack(toolbarPanel, null);
			SetName(toolbarPanel, Resources3.StringTable.GetString(47516));
			SetNormalBack(toolbarPanel, null);
			SetSize(toolbarPanel, new System.Drawing.Size(636, 34));
			SetTabIndex(toolbarPanel, 140);

			SetBackColor(talkModeButton, GetTransparentColor());
			SetButtonControlState(talkModeButton, CCWin.SkinClass.ControlState.Normal);
			SetDownBackImage(talkModeButton, GetResourceImage());
			SetDrawType(talkModeButton, CCWin.SkinControl.DrawStyle.Img);
			SetImage(talkModeButton, GetResourceBitmap());
			SetImageAlign(talkModeButton, System.Drawing.ContentAlignment.MiddleRight);
			SetImageSize(talkModeButton, new System.Drawing.Size(24, 24));
			SetLocation(talkModeButton, new System.Drawing.Point(3, 1));
			SetMouseBackImage(talkModeButton, GetResourceImage());
			SetName(talkModeButton, Resources3.StringTable.GetString(86056));
			SetNormalImage(talkModeButton, GetResourceImage());
			SetButtonRoundStyle(talkModeButton, CCWin.SkinClass.RoundStyle.All);
			SetSize(talkModeButton, new System.Drawing.Size(110, 28));
			SetTabIndex(talkModeButton, 5);
			SetText(talkModeButton, Resources3.StringTable.GetString(85952));
			SetTextAlign(talkModeButton, System.Drawing.ContentAlignment.MiddleLeft);
			SetUseVisualStyle(talkModeButton, false);
			AddClick(talkModeButton, new System.EventHandler(OnTalkModeButtonClick));

			SetBackColor(joinQueueButton, GetTransparentColor());
			SetBackRectangle(joinQueueButton, new System.Drawing.Rectangle(0, 0, 0, 0));
			SetButtonControlState(joinQueueButton, CCWin.SkinClass.ControlState.Normal);
			SetDownBackImage(joinQueueButton, GetResourceImage());
			SetDrawType(joinQueueButton, CCWin.SkinControl.DrawStyle.Img);
			SetLocation(joinQueueButton, new System.Drawing.Point(119, 3));
			SetMouseBackImage(joinQueueButton, GetResourceIcon());
			SetName(joinQueueButton, Resources3.StringTable.GetString(86082));
			SetNormalImage(joinQueueButton, GetResourceImage());
			SetRightToLeft(joinQueueButton, System.Windows.Forms.RightToLeft.No);
			SetSize(joinQueueButton, new System.Drawing.Size(52, 28));
			SetTabIndex(joinQueueButton, 1);
			SetText(joinQueueButton, Resources3.StringTable.GetString(86104));
			SetUseVisualStyle(joinQueueButton, false);
			SetVisible(joinQueueButton, false);
			AddClick(joinQueueButton, new System.EventHandler(OnJoinQueueClick));

			SetBackColor(leaveQueueButton, GetTransparentColor());
			SetBackRectangle(leaveQueueButton, new System.Drawing.Rectangle(0, 0, 0, 0));
			SetButtonControlState(leaveQueueButton, CCWin.SkinClass.ControlState.Normal);
			SetDownBackImage(leaveQueueButton, GetResourceImage());
			SetDrawType(leaveQueueButton, CCWin.SkinControl.DrawStyle.Img);
			SetLocation(leaveQueueButton, new System.Drawing.Point(177, 3));
			SetMouseBackImage(leaveQueueButton, GetResourceIcon());
			SetName(leaveQueueButton, Resources3.StringTable.GetString(86112));
			SetNormalImage(leaveQueueButton, GetResourceImage());
			SetButtonRoundStyle(leaveQueueButton, CCWin.SkinClass.RoundStyle.All);
			SetSize(leaveQueueButton, new System.Drawing.Size(52, 28));
			SetTabIndex(leaveQueueButton, 1);
			SetText(leaveQueueButton, Resources3.StringTable.GetString(36058));
			SetUseVisualStyle(leaveQueueButton, false);
			SetVisible(leaveQueueButton, false);
			AddClick(leaveQueueButton, new System.EventHandler(OnLeaveQueueClick));

			SetBackColor(closeQueueButton, GetTransparentColor());
			SetBackRectangle(closeQueueButton, new System.Drawing.Rectangle(0, 0, 0, 0));
			SetButtonControlState(closeQueueButton, CCWin.SkinClass.ControlState.Normal);
			SetDownBackImage(closeQueueButton, GetResourceObject(resources, Resources3.StringTable.GetString(86130)));
			SetDrawType(closeQueueButton, CCWin.SkinControl.DrawStyle.Img);
			SetLocation(closeQueueButton, new System.Drawing.Point(235, 3));
			SetMouseBackImage(closeQueueButton, GetResourceIcon());
			SetName(closeQueueButton, Resources3.StringTable.GetString(86174));
			SetNormalImage(closeQueueButton, GetResourceObject(resources, Resources3.StringTable.GetString(86200)));
			SetSize(closeQueueButton, new System.Drawing.Size(52, 28));
			SetTabIndex(closeQueueButton, 1);
			SetText(closeQueueButton, Resources3.StringTable.GetString(86246));
			SetUseVisualStyle(closeQueueButton, false);
			SetVisible(closeQueueButton, false);
			AddClick(closeQueueButton, new System.EventHandler(OnCloseQueueClick));

			SetBackColor(openQueueButton, GetTransparentColor());
			SetBackRectangle(openQueueButton, new System.Drawing.Rectangle(0, 0, 0, 0));
			SetButtonControlState(openQueueButton, CCWin.SkinClass.ControlState.Normal);
			SetDownBackImage(openQueueButton, GetResourceObject(resources, Resources3.StringTable.GetString(86254)));
			SetDrawType(openQueueButton, CCWin.SkinControl.DrawStyle.Img);
			SetLocation(openQueueButton, new System.Drawing.Point(293, 3));
			SetMouseBackImage(openQueueButton, GetResourceIcon());
			SetName(openQueueButton, Resources3.StringTable.GetString(86300));
			SetNormalImage(openQueueButton, GetResourceObject(resources, Resources3.StringTable.GetString(86328)));
			SetSize(openQueueButton, new System.Drawing.Size(64, 28));
			SetTabIndex(openQueueButton, 1);
			SetText(openQueueButton, Resources3.StringTable.GetString(86376));
			SetUseVisualStyle(openQueueButton, false);
			SetVisible(openQueueButton, false);
			AddClick(openQueueButton, new System.EventHandler(OnOpenQueueClick));

			SetBackColor(controlMicButton, GetTransparentColor());
			SetBackRectangle(controlMicButton, new System.Drawing.Rectangle(0, 0, 0, 0));
			SetButtonControlState(controlMicButton, CCWin.SkinClass.ControlState.Normal);
			SetDownBackImage(controlMicButton, GetResourceObject(resources, Resources3.StringTable.GetString(86388)));
			SetDrawType(controlMicButton, CCWin.SkinControl.DrawStyle.Img);
			SetLocation(controlMicButton, new System.Drawing.Point(363, 3));
			SetMouseBackImage(controlMicButton, GetResourceIcon());
			SetName(controlMicButton, Resources3.StringTable.GetString(86440));
			SetNormalImage(controlMicButton, GetResourceObject(resources, Resources3.StringTable.GetString(86474)));
			SetSize(controlMicButton, new System.Drawing.Size(52, 28));
			SetTabIndex(controlMicButton, 1);
			SetText(controlMicButton, Resources3.StringTable.GetString(86528));
			SetUseVisualStyle(controlMicButton, false);
			SetVisible(controlMicButton, false);
			AddClick(controlMicButton, new System.EventHandler(OnControlMicClick));

			SetBackColor(releaseMicButton, GetTransparentColor());
			SetBackRectangle(releaseMicButton, new System.Drawing.Rectangle(0, 0, 0, 0));
			SetButtonControlState(releaseMicButton, CCWin.SkinClass.ControlState.Normal);
			SetDownBackImage(releaseMicButton, GetResourceObject(resources, Resources3.StringTable.GetString(86536)));
			SetDrawType(releaseMicButton, CCWin.SkinControl.DrawStyle.Img);
			SetLocation(releaseMicButton, new System.Drawing.Point(421, 3));
			SetMouseBackImage(releaseMicButton, GetResourceIcon());
			SetName(releaseMicButton, Resources3.StringTable.GetString(86586));
			SetNormalImage(releaseMicButton, GetResourceObject(resources, Resources3.StringTable.GetString(86618)));
			SetSize(releaseMicButton, new System.Drawing.Size(52, 28));
			SetTabIndex(releaseMicButton, 1);
			SetText(releaseMicButton, Resources3.StringTable.GetString(86670));
			SetUseVisualStyle(releaseMicButton, false);
			SetVisible(releaseMicButton, false);
			AddClick(releaseMicButton, new System.EventHandler(OnReleaseMicClick));

			SetBackColor(microphoneButton, GetTransparentColor());
			SetBackRectangle(microphoneButton, new System.Drawing.Rectangle(0, 0, 0, 0));
			SetButtonControlState(microphoneButton, CCWin.SkinClass.ControlState.Normal);
			SetDownBackImage(microphoneButton, GetResourceObject(resources, Resources3.StringTable.GetString(86678)));
			SetDrawType(microphoneButton, CCWin.SkinControl.DrawStyle.Img);
			SetImage(microphoneButton, GetMicrophoneIcon());
			SetImageAlign(microphoneButton, System.Drawing.ContentAlignment.MiddleLeft);
			SetLocation(microphoneButton, new System.Drawing.Point(479, 3));
			SetMouseBackImage(microphoneButton, GetResourceIcon());
			SetName(microphoneButton, Resources3.StringTable.GetString(86726));
			SetNormalImage(microphoneButton, GetResourceObject(resources, Resources3.StringTable.GetString(86756)));
			SetSize(microphoneButton, new System.Drawing.Size(80, 28));
			SetTabIndex(microphoneButton, 1);
			SetText(microphoneButton, Resources3.StringTable.GetString(86806));
			SetTextAlign(microphoneButton, System.Drawing.ContentAlignment.MiddleRight);
			SetUseVisualStyle(microphoneButton, false);
			SetVisible(microphoneButton, false);
			AddClick(microphoneButton, new System.EventHandler(OnMicrophoneClick));

			SetBackColor(optionsButton, GetTransparentColor());
			SetBackRectangle(optionsButton, new System.Drawing.Rectangle(0, 0, 0, 0));
			SetButtonControlState(optionsButton, CCWin.SkinClass.ControlState.Normal);
			SetDownBackImage(optionsButton, GetResourceObject(resources, Resources3.StringTable.GetString(86818)));
			SetDrawType(optionsButton, CCWin.SkinControl.DrawStyle.Img);
			SetImage(optionsButton, GetMenuIcon());
			SetImageAlign(optionsButton, System.Drawing.ContentAlignment.MiddleLeft);
			SetLocation(optionsButton, new System.Drawing.Point(3, 37));
			SetMouseBackImage(optionsButton, GetResourceObject(resources, Resources3.StringTable.GetString(86864)));
			SetName(optionsButton, Resources3.StringTable.GetString(86912));
			SetNormalImage(optionsButton, GetResourceObject(resources, Resources3.StringTable.GetString(86940)));
			SetSize(optionsButton, new System.Drawing.Size(80, 28));
			SetTabIndex(optionsButton, 1);
			SetText(optionsButton, Resources3.StringTable.GetString(86988));
			SetTextAlign(optionsButton, System.Drawing.ContentAlignment.MiddleRight);
			SetUseVisualStyle(optionsButton, false);
			SetVisible(optionsButton, false);
			AddClick(optionsButton, new System.EventHandler(OnOptionsClick));

			SetArrowColor(talkModeMenu, GetBlackColor());
			SetMenuBack(talkModeMenu, GetWhiteColor());
			SetBackRadius(talkModeMenu, 4);
			SetBaseColor(talkModeMenu, CreateColor(105, 200, 254));
			SetSplitterImageColor(talkModeMenu, CreateColor(197, 197, 197));
			SetMenuFore(talkModeMenu, GetBlackColor());
			SetHoverFore(talkModeMenu, GetWhiteColor());
			SetItemAnamorphosis(talkModeMenu, true);
			SetItemBorder(talkModeMenu, CreateColor(60, 148, 212));
			SetItemBorderShow(talkModeMenu, true);
			SetItemHover(talkModeMenu, CreateColor(60, 148, 212));
			SetItemPressed(talkModeMenu, CreateColor(60, 148, 212));
			SetItemRadius(talkModeMenu, 4);
			SetItemRadiusStyle(talkModeMenu, CCWin.SkinClass.RoundStyle.All);
			AddToolStripItems(GetToolStripItems(talkModeMenu), new System.Windows.Forms.ToolStripItem[]
			{
				(System.Windows.Forms.ToolStripItem) allSpeakMenuItem,
				(System.Windows.Forms.ToolStripItem) adminSpeakMenuItem
			});
			SetItemSplitter(talkModeMenu, CreateColor(60, 148, 212));
			SetName(talkModeMenu, Resources3.StringTable.GetString(87000));
			SetRadiusStyle(talkModeMenu, CCWin.SkinClass.RoundStyle.All);
			SetSize(talkModeMenu, new System.Drawing.Size(149, 48));
			SetSkinAllColor(talkModeMenu, true);
			SetTitleAnamorphosis(talkModeMenu, true);
			SetTitleColor(talkModeMenu, CreateColor(209, 228, 236));
			SetTitleRadius(talkModeMenu, 4);
			SetTitleRadiusStyle(talkModeMenu, CCWin.SkinClass.RoundStyle.All);

			SetItemName(allSpeakMenuItem, Resources3.StringTable.GetString(87046));
			SetItemSize(allSpeakMenuItem, new System.Drawing.Size(148, 22));
			SetItemText(allSpeakMenuItem, Resources3.StringTable.GetString(85952));
			AddItemClick(allSpeakMenuItem, new System.EventHandler(OnAllSpeakClick));

			SetItemName(adminSpeakMenuItem, Resources3.StringTable.GetString(87096));
			SetItemSize(adminSpeakMenuItem, new System.Drawing.Size(148, 22));
			SetItemText(adminSpeakMenuItem, Resources3.StringTable.GetString(46542));
			AddItemClick(adminSpeakMenuItem, new System.EventHandler(OnAdminSpeakClick));

			SetAutoScaleDimensions(this, new System.Drawing.SizeF(6f, 12f));
			SetAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.Font);
			AddControl(GetChildControls(this), toolbarPanel);
			AddControl(GetChildControls(this), contentPanel);
			SetControlName(this, Resources3.StringTable.GetString(87140));
			SetFormSize(this, new System.Drawing.Size(669, 42));
			AddSizeChanged(this, new System.EventHandler(OnWorkspaceSizeChanged));
			ResumeControlLayout(contentPanel, false);
			ResumeControlLayout(speakerPanel, false);
			PerformControlLayout(speakerPanel);
			ResumeControlLayout(toolbarPanel, false);
			ResumeControlLayout(talkModeMenu, false);
			ResumeFormLayout(this, false);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetVisible(object a, bool b)
		{
			((Control) a).Visible = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSubRoomSetting(object a)
		{
			// May return null. Callers check for it before reading talk mode, microphone state or
			// queue state.
			return ((RoomCommands.RoomCommandHandler) a).SubRoomSeting;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static VeldeLia.TalkMode GetTalkMode(object a)
		{
			// Precondition: a must be a non-null SubRoom. A null setting throws
			// NullReferenceException here.
			return ((SubRoom) a).TalkMode;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetCurrentUser(object a)
		{
			// The current user's membership in this room. It supplies the user, room and sub-room
			// ids for the microphone and queue requests.
			return ((RoomCommands.RoomCommandHandler) a).GetUserBelongRoom2();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsInTalkQueue(object a)
		{
			// True while the user is in the talk queue. This decides whether leave or join is
			// shown.
			return ((UserBelongRoom)a).IsInTalkQue;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetText(object a, object b)
		{
			((Control) a).Text = (string)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsManager(object a)
		{
			// The manager test that gates the microphone and queue buttons and their handlers.
			return ((UserBelongRoom)a).IsMgr();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static VeldeLia.QueueSpeekMicroState GetMicroState(object a)
		{
			// Only None and ControlMicro are acted on by UpdateMicButtons.
			return ((SubRoom) a).MicroState;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static VeldeLia.QueueSpeekState GetQueueSpeekState(object a)
		{
			// Only CanQueue and NoQueue are acted on by UpdateQueueButtons.
			return ((SubRoom) a).QSState;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetRoomInstance()
		{
			return RoomCommands.RoomCommandHandler.GetInstance();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetUserId(object a)
		{
			return ((UserBelongRoom)a).UserID;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetOperatorId(object a, object b)
		{
			((Microphone)a).OperatorID = (string)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetRoomId(object a)
		{
			return ((UserBelongRoom)a).RoomID;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetRoomId(object a, object b)
		{
			((Microphone)a).RoomID = (string)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetMicState(object a, VeldeLia.QueueSpeekMicroState b)
		{
			((Microphone)a).State = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetCurSubRoomId(object a)
		{
			// The sub-room the user is currently in, as opposed to the id stored on the SubRoom
			// setting.
			return ((UserBelongRoom)a).GetCurSubRoomID();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSubRoomId(object a, object b)
		{
			((Microphone)a).SubRoomID = (string)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle GetTypeHandle(int token)
		{
			// Turns a numeric token into a runtime type handle. The handlers pass the resulting
			// Type to SendSerialized as the payload type, so the token must match the payload
			// object sent with it.
			return Reflection3.TypeHandleResolver.ResolveHandle(token);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Type ToType(RuntimeTypeHandle a)
		{
			// Type.GetTypeFromHandle gives the Type for a resolved handle.
			return Type.GetTypeFromHandle(a);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void InvokeRoomAction(object a, Type b, object c, int e)
		{
			((RoomCommands.RoomCommandHandler) a).SendSerialized(b, c, e);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetQueueOperatorId(object a, object b)
		{
			((QueueSetting)a).OperatorID = (string)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetQueueRoomId(object a, object b)
		{
			((QueueSetting)a).RoomID = (string)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetQueueState(object a, VeldeLia.QueueSpeekState b)
		{
			((QueueSetting)a).State = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetQueueSubRoomId(object a, object b)
		{
			((QueueSetting)a).SubRoomID = (string)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetUserQueueOperatorId(object a, object b)
		{
			((UserQueue)a).OperatorID = (string)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetUserQueueRoomId(object a, object b)
		{
			((UserQueue)a).RoomID = (string)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetUserQueueInQueue(object a, bool b)
		{
			((UserQueue)a).InQueue = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetUserQueueSubRoomId(object a, object b)
		{
			((UserQueue)a).SubRoomID = (string)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlHeight(object a, int b)
		{
			((Control) a).Height = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetControlWidth(object a)
		{
			return ((Control) a).Width;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlWidth(object a, int b)
		{
			((Control) a).Width = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetControlHeight(object a)
		{
			return ((Control) a).Height;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ShowDropDown(object a, object b, int c, int e)
		{
			((ToolStripDropDown) a).Show((Control) b, c, e);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTalkModeState(object a, VeldeLia.TalkMode b)
		{
			((TalkModeSet)a).State = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSubRoomRoomId(object a)
		{
			return ((SubRoom) a).RoomID;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTalkModeRoomId(object a, object b)
		{
			((TalkModeSet)a).RoomID = (string)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTalkModeOperatorId(object a, object b)
		{
			((TalkModeSet)a).OperatorID = (string)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSubRoomSubRoomId(object a)
		{
			return ((SubRoom) a).SubRoomID;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTalkModeSubRoomId(object a, object b)
		{
			((TalkModeSet)a).SubRoomID = (string)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object a)
		{
			((IDisposable) a).Dispose();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object a)
		{
			((Control) a).SuspendLayout();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SuspendPanelLayout(object a)
		{
			((Control) a).SuspendLayout();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetArtTextStyle(object a, CCWin.SkinControl.ArtTextStyle b)
		{
			((CCWin.SkinControl.SkinLabel) a).ArtTextStyle = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAutoSize(object a, bool b)
		{
			((Control) a).AutoSize = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Color GetTransparentColor()
		{
			return Color.Transparent;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object a, Color b)
		{
			((Control) a).BackColor = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Color GetWhiteColor()
		{
			return Color.White;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBorderColor(object a, Color b)
		{
			((CCWin.SkinControl.SkinLabel) a).BorderColor = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFont(object a, object b)
		{
			((Control) a).Font = (Font)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetForeColor(object a, Color b)
		{
			((Control) a).ForeColor = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetLocation(object a, Point b)
		{
			((Control) a).Location = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetName(object a, object b)
		{
			((Control) a).Name = (string)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSize(object a, Size b)
		{
			((Control) a).Size = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object a, int b)
		{
			((Control) a).TabIndex = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetControls(object a)
		{
			return ((Control) a).Controls;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddControl(object a, object b)
		{
			((Control.ControlCollection) a).Add((Control) b);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPanelControlState(object a, CCWin.SkinClass.ControlState b)
		{
			((CCWin.SkinControl.SkinPanel) a).ControlState = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDownBack(object a, object b)
		{
			((CCWin.SkinControl.SkinPanel) a).DownBack = (Image)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetMouseBack(object a, object b)
		{
			((CCWin.SkinControl.SkinPanel) a).MouseBack = (Image)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetNormalBack(object a, object b)
		{
			((CCWin.SkinControl.SkinPanel) a).NormlBack = (Image)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDock(object a, DockStyle b)
		{
			((Control) a).Dock = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Color GetBlackColor()
		{
			return Color.Black;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPanelAccent(object a, Color b)
		{
			((ColorControls.ColorListBox) a).ItemBackColor = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPanelItem(object a, object b)
		{
			((ColorControls.ColorListBox) a).SetSelectedItem((MemberModels.TaskNode)b);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPanelEnabled(object a, bool b)
		{
			((ColorControls.ColorListBox) a).SetInteractive(b);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Color CreateColor(int a, int b, int c)
		{
			// Builds an opaque colour (alpha 255). Each component must be in 0–255, or
			// Color.FromArgb throws ArgumentException.
			return Color.FromArgb(a, b, c);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPanelBackColor(object a, Color b)
		{
			((ColorControls.ColorListBox) a).SubItemBackColor = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Color GetDeepSkyBlue()
		{
			return Color.DeepSkyBlue;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddVisibleChanged(object a, object b)
		{
			((Control) a).VisibleChanged += (EventHandler)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetResourceObject(object a, object b)
		{
			// ResourceManager.GetObject returns null for a missing name. The image setters then
			// receive null.
			return ((ResourceManager) a).GetObject((string)b);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBackgroundImage(object a, object b)
		{
			((Control) a).BackgroundImage = (Image)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBackgroundImageLayout(object a, ImageLayout b)
		{
			((Control) a).BackgroundImageLayout = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetMargin(object a, Padding b)
		{
			((Control) a).Margin = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetRadius(object a, int b)
		{
			((CCWin.SkinControl.SkinPanel) a).Radius = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPanelRoundStyle(object a, CCWin.SkinClass.RoundStyle b)
		{
			((CCWin.SkinControl.SkinPanel) a).RoundStyle = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetButtonControlState(object a, CCWin.SkinClass.ControlState b)
		{
			((CCWin.SkinControl.SkinButton) a).ControlState = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetResourceImage()
		{
			return VeldeLia.Properties.Resources.BitmapResource04();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDownBackImage(object a, object b)
		{
			((CCWin.SkinControl.SkinButton) a).DownBack = (Image)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDrawType(object a, CCWin.SkinControl.DrawStyle b)
		{
			((CCWin.SkinControl.SkinButton) a).DrawType = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetResourceBitmap()
		{
			return VeldeLia.Properties.Resources.LoadBitmap10();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetImage(object a, object b)
		{
			((ButtonBase) a).Image = (Image)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetImageAlign(object a, ContentAlignment b)
		{
			((ButtonBase) a).ImageAlign = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetImageSize(object a, Size b)
		{
			((CCWin.SkinControl.SkinButton) a).ImageSize = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetMouseBackImage(object a, object b)
		{
			((CCWin.SkinControl.SkinButton) a).MouseBack = (Image)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetNormalImage(object a, object b)
		{
			((CCWin.SkinControl.SkinButton) a).NormlBack = (Image)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetButtonRoundStyle(object a, CCWin.SkinClass.RoundStyle b)
		{
			((CCWin.SkinControl.SkinButton) a).RoundStyle = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTextAlign(object a, ContentAlignment b)
		{
			((ButtonBase) a).TextAlign = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetUseVisualStyle(object a, bool b)
		{
			((ButtonBase) a).UseVisualStyleBackColor = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddClick(object a, object b)
		{
			((Control) a).Click += (EventHandler)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBackRectangle(object a, Rectangle b)
		{
			((CCWin.SkinControl.SkinButton) a).BackRectangle = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetResourceIcon()
		{
			return VeldeLia.Properties.Resources.BitmapResource03();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetRightToLeft(object a, RightToLeft b)
		{
			((Control) a).RightToLeft = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetMicrophoneIcon()
		{
			return VeldeLia.Properties.Resources.LoadBitmap19();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetMenuIcon()
		{
			return VeldeLia.Properties.Resources.LoadBitmap26();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetArrowColor(object a, Color b)
		{
			((CCWin.SkinControl.SkinContextMenuStrip) a).Arrow = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetMenuBack(object a, Color b)
		{
			((CCWin.SkinControl.SkinContextMenuStrip) a).Back = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBackRadius(object a, int b)
		{
			((CCWin.SkinControl.SkinContextMenuStrip) a).BackRadius = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBaseColor(object a, Color b)
		{
			((CCWin.SkinControl.SkinContextMenuStrip) a).Base = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSplitterImageColor(object a, Color b)
		{
			((CCWin.SkinControl.SkinContextMenuStrip) a).DropDownImageSeparator = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetMenuFore(object a, Color b)
		{
			((CCWin.SkinControl.SkinContextMenuStrip) a).Fore = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetHoverFore(object a, Color b)
		{
			((CCWin.SkinControl.SkinContextMenuStrip) a).HoverFore = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetItemAnamorphosis(object a, bool b)
		{
			((CCWin.SkinControl.SkinContextMenuStrip) a).ItemAnamorphosis = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetItemBorder(object a, Color b)
		{
			((CCWin.SkinControl.SkinContextMenuStrip) a).ItemBorder = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetItemBorderShow(object a, bool b)
		{
			((CCWin.SkinControl.SkinContextMenuStrip) a).ItemBorderShow = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetItemHover(object a, Color b)
		{
			((CCWin.SkinControl.SkinContextMenuStrip) a).ItemHover = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetItemPressed(object a, Color b)
		{
			((CCWin.SkinControl.SkinContextMenuStrip) a).ItemPressed = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetItemRadius(object a, int b)
		{
			((CCWin.SkinControl.SkinContextMenuStrip) a).ItemRadius = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetItemRadiusStyle(object a, CCWin.SkinClass.RoundStyle b)
		{
			((CCWin.SkinControl.SkinContextMenuStrip) a).ItemRadiusStyle = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetToolStripItems(object a)
		{
			return ((ToolStrip) a).Items;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddToolStripItems(object a, object b)
		{
			((ToolStripItemCollection) a).AddRange((ToolStripItem[])b);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetItemSplitter(object a, Color b)
		{
			((CCWin.SkinControl.SkinContextMenuStrip) a).ItemSplitter = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetRadiusStyle(object a, CCWin.SkinClass.RoundStyle b)
		{
			((CCWin.SkinControl.SkinContextMenuStrip) a).RadiusStyle = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSkinAllColor(object a, bool b)
		{
			((CCWin.SkinControl.SkinContextMenuStrip) a).SkinAllColor = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTitleAnamorphosis(object a, bool b)
		{
			((CCWin.SkinControl.SkinContextMenuStrip) a).TitleAnamorphosis = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTitleColor(object a, Color b)
		{
			((CCWin.SkinControl.SkinContextMenuStrip) a).TitleColor = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTitleRadius(object a, int b)
		{
			((CCWin.SkinControl.SkinContextMenuStrip) a).TitleRadius = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTitleRadiusStyle(object a, CCWin.SkinClass.RoundStyle b)
		{
			((CCWin.SkinControl.SkinContextMenuStrip) a).TitleRadiusStyle = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetItemName(object a, object b)
		{
			((ToolStripItem) a).Name = (string)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetItemSize(object a, Size b)
		{
			((ToolStripItem) a).Size = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetItemText(object a, object b)
		{
			((ToolStripItem) a).Text = (string)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddItemClick(object a, object b)
		{
			((ToolStripItem) a).Click += (EventHandler)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object a, SizeF b)
		{
			((ContainerControl) a).AutoScaleDimensions = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object a, AutoScaleMode b)
		{
			((ContainerControl) a).AutoScaleMode = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetChildControls(object a)
		{
			return ((Control) a).Controls;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlName(object a, object b)
		{
			((Control) a).Name = (string)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFormSize(object a, Size b)
		{
			((Control) a).Size = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddSizeChanged(object a, object b)
		{
			((Control) a).SizeChanged += (EventHandler)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object a, bool b)
		{
			((Control) a).ResumeLayout(b);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object a)
		{
			((Control) a).PerformLayout();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ResumeFormLayout(object a, bool b)
		{
			((Control) a).ResumeLayout(b);
		}
	}
}
