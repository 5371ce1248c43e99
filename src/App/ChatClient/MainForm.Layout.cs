using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ESPlus.Application.CustomizeInfo;
using VeldeLia.TaskCtrls;

namespace App.ChatClient
{
	internal partial class MainForm : global::Forms2.SkinFormBase, IIntegratedCustomizeHandler, ICustomizeHandler,
		 global::Chat.Forms.IChatFormManager, global::Events2.IHeadImageProvider, global::ZenroNex.IHeadImageGetter
	{
		/// <summary>
		/// Every content view fills the same panel; all start hidden except cameraDevice, which
		/// shows first.
		/// </summary>
		private void InitializeComponent()
		{
			this.chatService = new global::System.ComponentModel.Container();
			global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			global::CCWin.CmSysButton sysButton = new global::CCWin.CmSysButton();
			this.hotkeyRegistry = new global::CCWin.SkinControl.SkinContextMenuStrip();
			this.traySettings = new global::System.Windows.Forms.ToolStripMenuItem();
			this.pluginHost = new global::System.Windows.Forms.ToolStripMenuItem();
			this.recentSessions = new global::System.Windows.Forms.ToolStripSeparator();
			this.vaultKey = new global::System.Windows.Forms.ToolStripMenuItem();
			this.fontSettings = new global::System.Windows.Forms.ToolStripMenuItem();
			this.colorScheme = new global::System.Windows.Forms.ToolStripMenuItem();
			this.retentionPolicy = new global::System.Windows.Forms.ToolStripSeparator();
			this.encodingProfile = new global::System.Windows.Forms.ToolStripMenuItem();
			this.vipButton = new global::System.Windows.Forms.ToolStripMenuItem();
			this.adminButton = new global::System.Windows.Forms.ToolStripMenuItem();
			this.dialogState = new global::System.Windows.Forms.ToolStripMenuItem();
			this.audioDevice = new global::System.Windows.Forms.ToolStripMenuItem();
			this.updateChannel = new global::System.Windows.Forms.ToolStripSeparator();
			this.profileCache = new global::System.Windows.Forms.ToolStripMenuItem();
			this.bannerState = new global::System.Windows.Forms.ToolStripSeparator();
			this.draftMessages = new global::System.Windows.Forms.ToolStripMenuItem();
			this.searchIndex = new global::System.Windows.Forms.ToolStripMenuItem();
			this.backupSchedule = new global::System.Windows.Forms.ToolStripMenuItem();
			this.statusCache = new global::System.Windows.Forms.ToolStripMenuItem();
			this.headerPanel = new global::CCWin.SkinControl.SkinPanel();
			this.footerPanel = new global::CCWin.SkinControl.SkinButton();
			this.mainPanel = new global::PictureHost.StatePictureBox();
			this.pendingTimer = new global::PictureHost.StatePictureBox();
			this.retryTimer = new global::PictureHost.StatePictureBox();
			this.cancelButton = new global::PictureHost.StatePictureBox();
			this.closeButton = new global::PictureHost.StatePictureBox();
			this.emptyPanel = new global::PictureHost.StatePictureBox();
			this.pendingControl = new global::PictureHost.StatePictureBox();
			this.clipboardHistory = new global::CCWin.SkinControl.SkinPanel();
			this.contactList = new global::TaskDashboard.TaskDashboardForm();
			this.emoticonTable = new global::TabPagesLayout.TabbedWorkspacePanel();
			this.groupList = new global::CRcRDKniChjaPtkjwo0.PlatformTabForm();
			this.avatarCache = new global::ChatClient.ChatForm();
			this.fileTransferQueue = new global::HallRoomClient.RoomHallForm();
			this.footerControl = new global::App.TaskWorkspace.TaskWorkspace2();
			this.chatBoxSink = new global::ContextMenuHost.ComponentHost(this.chatService);
			this.cameraDevice = new global::VeldeLia.TaskCtrls.JionRoomCtrls();
			this.hotkeyRegistry.SuspendLayout();
			this.headerPanel.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.mainPanel)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.pendingTimer)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.retryTimer)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.closeButton)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.emptyPanel)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.pendingControl)).BeginInit();
			this.clipboardHistory.SuspendLayout();
			this.SuspendLayout();
			// 
			// hotkeyRegistry
			// 
			this.hotkeyRegistry.Arrow = global::System.Drawing.Color.Black;
			this.hotkeyRegistry.Back = global::System.Drawing.Color.White;
			this.hotkeyRegistry.BackRadius = 4;
			this.hotkeyRegistry.Base = global::System.Drawing.Color.FromArgb(105, 200, 254);
			this.hotkeyRegistry.DropDownImageSeparator = global::System.Drawing.Color.FromArgb(197, 197, 197);
			this.hotkeyRegistry.Fore = global::System.Drawing.Color.Black;
			this.hotkeyRegistry.HoverFore = global::System.Drawing.Color.White;
			this.hotkeyRegistry.ItemAnamorphosis = false;
			this.hotkeyRegistry.ItemBorder = global::System.Drawing.Color.FromArgb(60, 148, 212);
			this.hotkeyRegistry.ItemBorderShow = false;
			this.hotkeyRegistry.ItemHover = global::System.Drawing.Color.FromArgb(60, 148, 212);
			this.hotkeyRegistry.ItemPressed = global::System.Drawing.Color.FromArgb(60, 148, 212);
			this.hotkeyRegistry.ItemRadius = 4;
			this.hotkeyRegistry.ItemRadiusStyle = global::CCWin.SkinClass.RoundStyle.None;
			this.hotkeyRegistry.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
			this.traySettings,
			this.pluginHost,
			this.recentSessions,
			this.vaultKey,
			this.fontSettings,
			this.colorScheme,
			this.retentionPolicy,
			this.encodingProfile,
			this.vipButton,
			this.adminButton,
			this.dialogState,
			this.audioDevice,
			this.updateChannel,
			this.profileCache,
			this.bannerState,
			this.draftMessages,
			this.searchIndex,
			this.backupSchedule,
			this.statusCache});
			this.hotkeyRegistry.ItemSplitter = global::System.Drawing.Color.FromArgb(197, 197, 197);
			this.hotkeyRegistry.Name = global::Resources3.StringTable.GetString(7296);
			this.hotkeyRegistry.RadiusStyle = global::CCWin.SkinClass.RoundStyle.All;
			this.hotkeyRegistry.Size = new global::System.Drawing.Size(161, 358);
			this.hotkeyRegistry.SkinAllColor = true;
			this.hotkeyRegistry.TitleAnamorphosis = false;
			this.hotkeyRegistry.TitleColor = global::System.Drawing.Color.FromArgb(209, 228, 236);
			this.hotkeyRegistry.TitleRadius = 4;
			this.hotkeyRegistry.TitleRadiusStyle = global::CCWin.SkinClass.RoundStyle.All;
			this.hotkeyRegistry.Opening += new global::System.ComponentModel.CancelEventHandler(this.RefreshUserPowerButtons);
			// 
			// traySettings
			// 
			this.traySettings.Name = global::Resources3.StringTable.GetString(37404);
			this.traySettings.Size = new global::System.Drawing.Size(160, 22);
			this.traySettings.Text = global::Resources3.StringTable.GetString(37434);
			this.traySettings.Click += new global::System.EventHandler(this.ShowAboutMessage);
			// 
			// pluginHost
			// 
			this.pluginHost.Name = global::Resources3.StringTable.GetString(37446);
			this.pluginHost.Size = new global::System.Drawing.Size(160, 22);
			this.pluginHost.Text = global::Resources3.StringTable.GetString(28048);
			this.pluginHost.Visible = false;
			this.pluginHost.Click += new global::System.EventHandler(this.OpenProfileDialog);
			// 
			// recentSessions
			// 
			this.recentSessions.Name = global::Resources3.StringTable.GetString(35684);
			this.recentSessions.Size = new global::System.Drawing.Size(157, 6);
			// 
			// vaultKey
			// 
			this.vaultKey.Name = global::Resources3.StringTable.GetString(37470);
			this.vaultKey.Size = new global::System.Drawing.Size(160, 22);
			this.vaultKey.Text = global::Resources3.StringTable.GetString(37518);
			this.vaultKey.Click += new global::System.EventHandler(this.OnHistoryClick);
			// 
			// fontSettings
			// 
			this.fontSettings.Name = global::Resources3.StringTable.GetString(37532);
			this.fontSettings.Size = new global::System.Drawing.Size(160, 22);
			this.fontSettings.Text = global::Resources3.StringTable.GetString(37574);
			this.fontSettings.Click += new global::System.EventHandler(this.OnNoticeClick);
			// 
			// colorScheme
			// 
			this.colorScheme.Name = global::Resources3.StringTable.GetString(37582);
			this.colorScheme.Size = new global::System.Drawing.Size(160, 22);
			this.colorScheme.Text = global::Resources3.StringTable.GetString(37624);
			this.colorScheme.Click += new global::System.EventHandler(this.OnFriendClick);
			// 
			// retentionPolicy
			// 
			this.retentionPolicy.Name = global::Resources3.StringTable.GetString(4524);
			this.retentionPolicy.Size = new global::System.Drawing.Size(157, 6);
			// 
			// encodingProfile
			// 
			this.encodingProfile.Name = global::Resources3.StringTable.GetString(35726);
			this.encodingProfile.Size = new global::System.Drawing.Size(160, 22);
			this.encodingProfile.Text = global::Resources3.StringTable.GetString(27188);
			this.encodingProfile.Click += new global::System.EventHandler(this.ShowUserInfoMenu);
			// 
			// vipButton
			// 
			this.vipButton.Name = global::Resources3.StringTable.GetString(35748);
			this.vipButton.Size = new global::System.Drawing.Size(160, 22);
			this.vipButton.Text = global::Resources3.StringTable.GetString(35780);
			this.vipButton.Click += new global::System.EventHandler(this.OpenBalanceDialog);
			// 
			// adminButton
			// 
			this.adminButton.Name = global::Resources3.StringTable.GetString(35794);
			this.adminButton.Size = new global::System.Drawing.Size(160, 22);
			this.adminButton.Text = global::Resources3.StringTable.GetString(20758);
			this.adminButton.Click += new global::System.EventHandler(this.OpenPaymentDialog);
			// 
			// dialogState
			// 
			this.dialogState.Name = global::Resources3.StringTable.GetString(35826);
			this.dialogState.Size = new global::System.Drawing.Size(160, 22);
			this.dialogState.Text = global::Resources3.StringTable.GetString(16316);
			this.dialogState.Click += new global::System.EventHandler(this.OpenFeedbackDialog);
			// 
			// audioDevice
			// 
			this.audioDevice.Name = global::Resources3.StringTable.GetString(35858);
			this.audioDevice.Size = new global::System.Drawing.Size(160, 22);
			this.audioDevice.Text = global::Resources3.StringTable.GetString(35884);
			this.audioDevice.Click += new global::System.EventHandler(this.OpenAdminDialog);
			// 
			// updateChannel
			// 
			this.updateChannel.Name = global::Resources3.StringTable.GetString(35902);
			this.updateChannel.Size = new global::System.Drawing.Size(157, 6);
			// 
			// profileCache
			// 
			this.profileCache.Name = global::Resources3.StringTable.GetString(35944);
			this.profileCache.Size = new global::System.Drawing.Size(160, 22);
			this.profileCache.Text = global::Resources3.StringTable.GetString(35974);
			this.profileCache.Click += new global::System.EventHandler(this.OpenAccountDialog);
			// 
			// bannerState
			// 
			this.bannerState.Name = global::Resources3.StringTable.GetString(4326);
			this.bannerState.Size = new global::System.Drawing.Size(157, 6);
			// 
			// draftMessages
			// 
			this.draftMessages.Image = ((global::System.Drawing.Image)(componentResourceManager.GetObject(global::Resources3.StringTable.GetString(35990))));
			this.draftMessages.Name = global::Resources3.StringTable.GetString(36022);
			this.draftMessages.Size = new global::System.Drawing.Size(160, 22);
			this.draftMessages.Text = global::Resources3.StringTable.GetString(24838);
			this.draftMessages.Click += new global::System.EventHandler(this.OpenHelpDialog);
			// 
			// searchIndex
			// 
			this.searchIndex.Name = global::Resources3.StringTable.GetString(37632);
			this.searchIndex.Size = new global::System.Drawing.Size(160, 22);
			this.searchIndex.Text = global::Resources3.StringTable.GetString(37652);
			this.searchIndex.Click += new global::System.EventHandler(this.OnPlaceholderClick2);
			// 
			// backupSchedule
			// 
			this.backupSchedule.Name = global::Resources3.StringTable.GetString(37664);
			this.backupSchedule.Size = new global::System.Drawing.Size(160, 22);
			this.backupSchedule.Text = global::Resources3.StringTable.GetString(37686);
			this.backupSchedule.Click += new global::System.EventHandler(this.ToggleExpandPanel);
			// 
			// statusCache
			// 
			this.statusCache.Image = (global::System.Drawing.Image)GetDefaultImageResource();
			this.statusCache.Name = global::Resources3.StringTable.GetString(36042);
			this.statusCache.Size = new global::System.Drawing.Size(160, 22);
			this.statusCache.Text = global::Resources3.StringTable.GetString(36058);
			this.statusCache.Click += new global::System.EventHandler(this.OnLoadForm);
			// 
			// headerPanel
			// 
			this.headerPanel.BackColor = global::System.Drawing.Color.Transparent;
			this.headerPanel.BackgroundImage = (global::System.Drawing.Image)GetBackgroundResource();
			this.headerPanel.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
			this.headerPanel.Controls.Add(this.footerPanel);
			this.headerPanel.Controls.Add(this.mainPanel);
			this.headerPanel.Controls.Add(this.pendingTimer);
			this.headerPanel.Controls.Add(this.retryTimer);
			this.headerPanel.Controls.Add(this.cancelButton);
			this.headerPanel.Controls.Add(this.closeButton);
			this.headerPanel.Controls.Add(this.emptyPanel);
			this.headerPanel.Controls.Add(this.pendingControl);
			this.headerPanel.ControlState = global::CCWin.SkinClass.ControlState.Normal;
			this.headerPanel.DownBack = null;
			this.headerPanel.Location = new global::System.Drawing.Point(4, 28);
			this.headerPanel.MouseBack = null;
			this.headerPanel.Name = global::Resources3.StringTable.GetString(37694);
			this.headerPanel.NormlBack = null;
			this.headerPanel.Size = new global::System.Drawing.Size(1035, 85);
			this.headerPanel.TabIndex = 1;
			// 
			// footerPanel
			// 
			this.footerPanel.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
			this.footerPanel.BackColor = global::System.Drawing.Color.Transparent;
			this.footerPanel.BackRectangle = new global::System.Drawing.Rectangle(0, 0, 0, 0);
			this.footerPanel.ControlState = global::CCWin.SkinClass.ControlState.Normal;
			this.footerPanel.DownBack = ((global::System.Drawing.Image)(componentResourceManager.GetObject(global::Resources3.StringTable.GetString(37716))));
			this.footerPanel.DrawType = global::CCWin.SkinControl.DrawStyle.Img;
			this.footerPanel.Location = new global::System.Drawing.Point(851, 3);
			this.footerPanel.MouseBack = (global::System.Drawing.Image)GetResourceValue1();
			this.footerPanel.Name = global::Resources3.StringTable.GetString(37756);
			this.footerPanel.NormlBack = ((global::System.Drawing.Image)(componentResourceManager.GetObject(global::Resources3.StringTable.GetString(37778))));
			this.footerPanel.Size = new global::System.Drawing.Size(93, 28);
			this.footerPanel.TabIndex = 6;
			this.footerPanel.Text = global::Resources3.StringTable.GetString(35974);
			this.footerPanel.UseVisualStyleBackColor = false;
			this.footerPanel.Visible = false;
			this.footerPanel.Click += new global::System.EventHandler(this.OpenSettingsDialog);
			// 
			// mainPanel
			// 
			this.mainPanel.BackColor = global::System.Drawing.Color.Transparent;
			InvokeFirstImageSetter(this.mainPanel, GetResourceValue2());
			this.mainPanel.Image = (global::System.Drawing.Image)GetResourceValue3();
			this.mainPanel.Location = new global::System.Drawing.Point(608, 2);
			this.mainPanel.Name = global::Resources3.StringTable.GetString(37820);
			InvokeSecondImageSetter(this.mainPanel, GetResourceValue3());
			InvokePicStateSetter(this.mainPanel, global::VeldeLia.TaskCtrls.PicState.Normal);
			InvokeThirdImageSetter(this.mainPanel, GetResourceValue4());
			this.mainPanel.Size = new global::System.Drawing.Size(100, 80);
			this.mainPanel.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.mainPanel.TabIndex = 5;
			this.mainPanel.TabStop = false;
			this.mainPanel.Click += new global::System.EventHandler(this.OnFooterResize);
			// 
			// pendingTimer
			// 
			this.pendingTimer.BackColor = global::System.Drawing.Color.Transparent;
			InvokeFirstImageSetter(this.pendingTimer, GetResourceValue5());
			this.pendingTimer.Image = (global::System.Drawing.Image)GetResourceValue6();
			this.pendingTimer.Location = new global::System.Drawing.Point(507, 2);
			this.pendingTimer.Name = global::Resources3.StringTable.GetString(37848);
			InvokeSecondImageSetter(this.pendingTimer, GetResourceValue6());
			InvokePicStateSetter(this.pendingTimer, global::VeldeLia.TaskCtrls.PicState.Normal);
			InvokeThirdImageSetter(this.pendingTimer, GetResourceValue7());
			this.pendingTimer.Size = new global::System.Drawing.Size(100, 80);
			this.pendingTimer.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pendingTimer.TabIndex = 5;
			this.pendingTimer.TabStop = false;
			this.pendingTimer.Click += new global::System.EventHandler(this.OnGroupResize);
			// 
			// retryTimer
			// 
			this.retryTimer.BackColor = global::System.Drawing.Color.Transparent;
			InvokeFirstImageSetter(this.retryTimer, GetResourceValue8());
			this.retryTimer.Image = (global::System.Drawing.Image)GetResourceValue9();
			this.retryTimer.Location = new global::System.Drawing.Point(406, 2);
			this.retryTimer.Name = global::Resources3.StringTable.GetString(37874);
			InvokeSecondImageSetter(this.retryTimer, GetResourceValue9());
			InvokePicStateSetter(this.retryTimer, global::VeldeLia.TaskCtrls.PicState.Normal);
			InvokeThirdImageSetter(this.retryTimer, GetResourceValue10());
			this.retryTimer.Size = new global::System.Drawing.Size(100, 80);
			this.retryTimer.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.retryTimer.TabIndex = 5;
			this.retryTimer.TabStop = false;
			this.retryTimer.Click += new global::System.EventHandler(this.OnContactResize);
			// 
			// cancelButton
			// 
			this.cancelButton.BackColor = global::System.Drawing.Color.Transparent;
			InvokeFirstImageSetter(this.cancelButton, GetResourceValue11());
			this.cancelButton.Image = (global::System.Drawing.Image)GetResourceValue12();
			this.cancelButton.Location = new global::System.Drawing.Point(305, 2);
			this.cancelButton.Name = global::Resources3.StringTable.GetString(37904);
			InvokeSecondImageSetter(this.cancelButton, GetResourceValue12());
			InvokePicStateSetter(this.cancelButton, global::VeldeLia.TaskCtrls.PicState.Normal);
			InvokeThirdImageSetter(this.cancelButton, GetResourceValue13());
			this.cancelButton.Size = new global::System.Drawing.Size(100, 80);
			this.cancelButton.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.cancelButton.TabIndex = 5;
			this.cancelButton.TabStop = false;
			this.cancelButton.Click += new global::System.EventHandler(this.OnListResize);
			// 
			// closeButton
			// 
			this.closeButton.BackColor = global::System.Drawing.Color.Transparent;
			InvokeFirstImageSetter(this.closeButton, GetResourceValue14());
			this.closeButton.Image = (global::System.Drawing.Image)GetResourceValue15();
			this.closeButton.Location = new global::System.Drawing.Point(204, 2);
			this.closeButton.Name = global::Resources3.StringTable.GetString(37932);
			InvokeSecondImageSetter(this.closeButton, GetResourceValue15());
			InvokePicStateSetter(this.closeButton, global::VeldeLia.TaskCtrls.PicState.Normal);
			InvokeThirdImageSetter(this.closeButton, GetResourceValue16());
			this.closeButton.Size = new global::System.Drawing.Size(100, 80);
			this.closeButton.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.closeButton.TabIndex = 5;
			this.closeButton.TabStop = false;
			this.closeButton.Click += new global::System.EventHandler(this.OnStatusResize);
			// 
			// emptyPanel
			// 
			this.emptyPanel.BackColor = global::System.Drawing.Color.Transparent;
			InvokeFirstImageSetter(this.emptyPanel, GetResourceValue17());
			this.emptyPanel.Image = (global::System.Drawing.Image)GetResourceValue18();
			this.emptyPanel.Location = new global::System.Drawing.Point(103, 2);
			this.emptyPanel.Name = global::Resources3.StringTable.GetString(37958);
			InvokeSecondImageSetter(this.emptyPanel, GetResourceValue18());
			InvokePicStateSetter(this.emptyPanel, global::VeldeLia.TaskCtrls.PicState.Normal);
			InvokeThirdImageSetter(this.emptyPanel, GetResourceValue19());
			this.emptyPanel.Size = new global::System.Drawing.Size(100, 80);
			this.emptyPanel.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.emptyPanel.TabIndex = 5;
			this.emptyPanel.TabStop = false;
			this.emptyPanel.Click += new global::System.EventHandler(this.OnTitleResize);
			// 
			// pendingControl
			// 
			this.pendingControl.BackColor = global::System.Drawing.Color.Transparent;
			InvokeFirstImageSetter(this.pendingControl, GetResourceValue20());
			this.pendingControl.Image = (global::System.Drawing.Image)GetResourceValue21();
			this.pendingControl.Location = new global::System.Drawing.Point(3, 2);
			this.pendingControl.Name = global::Resources3.StringTable.GetString(37984);
			InvokeSecondImageSetter(this.pendingControl, GetResourceValue21());
			InvokePicStateSetter(this.pendingControl, global::VeldeLia.TaskCtrls.PicState.Normal);
			InvokeThirdImageSetter(this.pendingControl, GetResourceValue22());
			this.pendingControl.Size = new global::System.Drawing.Size(100, 80);
			this.pendingControl.TabIndex = 5;
			this.pendingControl.TabStop = false;
			this.pendingControl.Click += new global::System.EventHandler(this.OnToolbarResize);
			// 
			// clipboardHistory
			// 
			this.clipboardHistory.BackColor = global::System.Drawing.Color.Transparent;
			this.clipboardHistory.Controls.Add(this.cameraDevice);
			this.clipboardHistory.Controls.Add(this.contactList);
			this.clipboardHistory.Controls.Add(this.emoticonTable);
			this.clipboardHistory.Controls.Add(this.groupList);
			this.clipboardHistory.Controls.Add(this.avatarCache);
			this.clipboardHistory.Controls.Add(this.fileTransferQueue);
			this.clipboardHistory.Controls.Add(this.footerControl);
			this.clipboardHistory.ControlState = global::CCWin.SkinClass.ControlState.Normal;
			this.clipboardHistory.DownBack = null;
			this.clipboardHistory.Location = new global::System.Drawing.Point(4, 113);
			this.clipboardHistory.MouseBack = null;
			this.clipboardHistory.Name = global::Resources3.StringTable.GetString(38006);
			this.clipboardHistory.NormlBack = null;
			this.clipboardHistory.Size = new global::System.Drawing.Size(1035, 676);
			this.clipboardHistory.TabIndex = 1;
			// 
			// contactList
			// 
			this.contactList.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.contactList.Location = new global::System.Drawing.Point(0, 0);
			this.contactList.Name = global::Resources3.StringTable.GetString(38028);
			this.contactList.Size = new global::System.Drawing.Size(1035, 676);
			this.contactList.TabIndex = 0;
			this.contactList.Visible = false;
			// 
			// emoticonTable
			// 
			this.emoticonTable.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.emoticonTable.Location = new global::System.Drawing.Point(0, 0);
			this.emoticonTable.Name = global::Resources3.StringTable.GetString(38064);
			this.emoticonTable.Size = new global::System.Drawing.Size(1035, 676);
			this.emoticonTable.TabIndex = 0;
			this.emoticonTable.Visible = false;
			// 
			// groupList
			// 
			this.groupList.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.groupList.Location = new global::System.Drawing.Point(0, 0);
			this.groupList.Name = global::Resources3.StringTable.GetString(38102);
			this.groupList.Size = new global::System.Drawing.Size(1035, 676);
			this.groupList.TabIndex = 0;
			this.groupList.Visible = false;
			// 
			// avatarCache
			// 
			this.avatarCache.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.avatarCache.Location = new global::System.Drawing.Point(0, 0);
			this.avatarCache.Name = global::Resources3.StringTable.GetString(38132);
			InvokeChatItemAdder(this.avatarCache, null);
			this.avatarCache.Size = new global::System.Drawing.Size(1035, 676);
			this.avatarCache.TabIndex = 0;
			this.avatarCache.Visible = false;
			// 
			// fileTransferQueue
			// 
			this.fileTransferQueue.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.fileTransferQueue.Location = new global::System.Drawing.Point(0, 0);
			this.fileTransferQueue.Name = global::Resources3.StringTable.GetString(38166);
			this.fileTransferQueue.Size = new global::System.Drawing.Size(1035, 676);
			this.fileTransferQueue.TabIndex = 0;
			this.fileTransferQueue.Visible = false;
			// 
			// footerControl
			// 
			this.footerControl.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.footerControl.Location = new global::System.Drawing.Point(0, 0);
			this.footerControl.Name = global::Resources3.StringTable.GetString(38198);
			this.footerControl.Size = new global::System.Drawing.Size(1035, 676);
			this.footerControl.TabIndex = 0;
			this.footerControl.Visible = false;
			// 
			// chatBoxSink
			// 
			InvokeContextMenuSetter(this.chatBoxSink, this.hotkeyRegistry);
			SetWrapperVisible(this.chatBoxSink, true);
			InvokeMouseEventAttach(this.chatBoxSink, new global::System.Windows.Forms.MouseEventHandler(this.HandleMouseDown));
			// 
			// cameraDevice
			// 
			this.cameraDevice.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.cameraDevice.Location = new global::System.Drawing.Point(0, 0);
			this.cameraDevice.Name = global::Resources3.StringTable.GetString(38222);
			this.cameraDevice.Size = new global::System.Drawing.Size(1035, 676);
			this.cameraDevice.TabIndex = 1;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = global::System.Drawing.Color.FromArgb(97, 159, 215);
			this.CanResize = true;
			this.ClientSize = new global::System.Drawing.Size(1045, 795);
			this.Controls.Add(this.headerPanel);
			this.Controls.Add(this.clipboardHistory);
			this.MaximizeBox = true;
			this.MinimizeBox = true;
			this.Mobile = global::CCWin.MobileStyle.TitleMobile;
			this.Name = global::Resources3.StringTable.GetString(38254);
			this.SizeGripStyle = global::System.Windows.Forms.SizeGripStyle.Show;
			sysButton.Bounds = new global::System.Drawing.Rectangle(922, -1, 28, 20);
			sysButton.BoxState = global::CCWin.ControlBoxState.Normal;
			sysButton.Location = new global::System.Drawing.Point(922, -1);
			sysButton.Name = global::Resources3.StringTable.GetString(38276);
			sysButton.OwnerForm = this;
			sysButton.SysButtonDown = (global::System.Drawing.Image)GetResourceValue23();
			sysButton.SysButtonMouse = (global::System.Drawing.Image)GetResourceValue24();
			sysButton.SysButtonNorml = (global::System.Drawing.Image)GetResourceValue25();
			sysButton.ToolTip = global::Resources3.StringTable.GetString(38276);
			this.ControlBoxs.AddRange(new global::CCWin.CmSysButton[] {
			sysButton});
			this.Text = global::Resources3.StringTable.GetString(7726);
			this.SysBottomClick += new global::CCWin.CCSkinMain.SysBottomEventHandler(this.OnMenuButtonClick);
			this.hotkeyRegistry.ResumeLayout(false);
			this.headerPanel.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)(this.mainPanel)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.pendingTimer)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.retryTimer)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.emptyPanel)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.pendingControl)).EndInit();
			this.clipboardHistory.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
