using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using App.ChatClient;
using ClientCore;
using ESBasic;
using ESBasic.Helpers;
using ESPlus.Serialization;
using VeldeLia;
using VeldeLia.TaskCtrls;
using RoomCommands;
using _SCREEN_CAPTURE;

namespace ChatRoomClient
{
	/// <summary>
	/// 聊天界面
	/// </summary>
	internal class RoomChatWorkspace : WorkSpace
	{
		private const string SenderFormat = "{0}({1})";

		public RoomChatWorkspace()
		{
			InitializeComponent();
			// The sender/time line of each message is written in the panel's own font.
			this.messageFont = this.Font;
			this.inputChatBox.GotFocus += new EventHandler(this.ShareInput);
			this.inputChatBox.LostFocus += new EventHandler(this.ReleaseSharedInput);
		}

		#region 界面元素

		private Font messageFont;
		private ZenroNex.Controls.EmotionForm emotionForm;
		private System.ComponentModel.IContainer components = null;
		private CCWin.SkinControl.SkinPanel bottomPanel;
		private CCWin.SkinControl.SkinToolStrip sendToolStrip;
		private ToolStripSplitButton sendSplitButton;
		private ToolStripMenuItem enterSendMenuItem;
		private ToolStripMenuItem ctrlEnterSendMenuItem;
		private ZenroNex.Controls.ChatBox inputChatBox;
		private CCWin.SkinControl.SkinToolStrip functionToolStrip;
		private ToolStripButton fontToolStripButton;
		private ToolStripButton emotionToolStripButton;
		private ToolStripButton captureToolStripButton;
		private ToolStripButton imageToolStripButton;
		private FontDialog fontDialog;
		private ZenroNex.Controls.ChatBox outputChatBox;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}

			// Passes a handler equal to the one OnLoad hands to AddPacketReceivedListener, and this runs whether
			// or not disposing is true.
			this.ClientSession().RemovePacketReceivedListener(new CbGeneric<string, int, byte[]>(this.OnMessageReceived));
			this.ClientSession().RemovePacketListener(new CbGeneric<string, string, int, byte[]>(this.OnPacketReceived));

			base.Dispose(disposing);
		}
	

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RoomChatWorkspace));
			this.bottomPanel = new CCWin.SkinControl.SkinPanel();
			this.sendToolStrip = new CCWin.SkinControl.SkinToolStrip();
			this.sendSplitButton = new System.Windows.Forms.ToolStripSplitButton();
			this.enterSendMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ctrlEnterSendMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.inputChatBox = new ZenroNex.Controls.ChatBox();
			this.functionToolStrip = new CCWin.SkinControl.SkinToolStrip();
			this.fontToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.emotionToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.captureToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.imageToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.fontDialog = new System.Windows.Forms.FontDialog();
			this.outputChatBox = new ZenroNex.Controls.ChatBox();
			this.bottomPanel.SuspendLayout();
			this.sendToolStrip.SuspendLayout();
			this.functionToolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// bottomPanel
			// 
			this.bottomPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bottomPanel.Controls.Add(this.sendToolStrip);
			this.bottomPanel.Controls.Add(this.inputChatBox);
			this.bottomPanel.Controls.Add(this.functionToolStrip);
			this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.bottomPanel.Location = new System.Drawing.Point(0, 341);
			this.bottomPanel.Name = "skinPanel1";
			this.bottomPanel.Size = new System.Drawing.Size(699, 48);
			this.bottomPanel.TabIndex = 147;
			this.bottomPanel.SizeChanged += new System.EventHandler(this.bottomPanel_SizeChanged);
			// 
			// sendToolStrip
			// 
			this.sendToolStrip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.sendToolStrip.Arrow = System.Drawing.Color.Black;
			this.sendToolStrip.AutoSize = false;
			this.sendToolStrip.Back = System.Drawing.Color.White;
			this.sendToolStrip.BackColor = System.Drawing.Color.Transparent;
			this.sendToolStrip.BackRadius = 4;
			this.sendToolStrip.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
			this.sendToolStrip.Base = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.sendToolStrip.BaseFore = System.Drawing.Color.Black;
			this.sendToolStrip.BaseForeAnamorphosis = false;
			this.sendToolStrip.BaseForeAnamorphosisBorder = 4;
			this.sendToolStrip.BaseForeAnamorphosisColor = System.Drawing.Color.White;
			this.sendToolStrip.BaseForeOffset = new System.Drawing.Point(0, 0);
			this.sendToolStrip.BaseHoverFore = System.Drawing.Color.White;
			this.sendToolStrip.BaseItemAnamorphosis = true;
			this.sendToolStrip.BaseItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.sendToolStrip.BaseItemBorderShow = true;
			this.sendToolStrip.BaseItemDown = ((System.Drawing.Image)(resources.GetObject("document_051.Image")));
			this.sendToolStrip.BaseItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.sendToolStrip.BaseItemMouse = ((System.Drawing.Image)(resources.GetObject("document_051.Image1")));
			this.sendToolStrip.BaseItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.sendToolStrip.BaseItemRadius = 4;
			this.sendToolStrip.BaseItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
			this.sendToolStrip.BaseItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.sendToolStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.sendToolStrip.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
			this.sendToolStrip.Fore = System.Drawing.Color.Black;
			this.sendToolStrip.GripMargin = new System.Windows.Forms.Padding(2, 2, 4, 2);
			this.sendToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.sendToolStrip.HoverFore = System.Drawing.Color.White;
			this.sendToolStrip.ItemAnamorphosis = false;
			this.sendToolStrip.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.sendToolStrip.ItemBorderShow = false;
			this.sendToolStrip.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.sendToolStrip.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.sendToolStrip.ItemRadius = 3;
			this.sendToolStrip.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.None;
			this.sendToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sendSplitButton});
			this.sendToolStrip.Location = new System.Drawing.Point(631, 0);
			this.sendToolStrip.Name = "skinToolStrip1";
			this.sendToolStrip.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
			this.sendToolStrip.Size = new System.Drawing.Size(60, 37);
			this.sendToolStrip.SkinAllColor = true;
			this.sendToolStrip.TabIndex = 141;
			this.sendToolStrip.Text = "skinToolStrip1";
			this.sendToolStrip.TitleAnamorphosis = false;
			this.sendToolStrip.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
			this.sendToolStrip.TitleRadius = 4;
			this.sendToolStrip.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
			// 
			// sendSplitButton
			// 
			this.sendSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.sendSplitButton.DropDownButtonWidth = 15;
			this.sendSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enterSendMenuItem,
            this.ctrlEnterSendMenuItem});
			this.sendSplitButton.Image = ((System.Drawing.Image)(resources.GetObject("sendMessageToolStripSplitButton.Image")));
			this.sendSplitButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.sendSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.sendSplitButton.Name = "sendMessageToolStripSplitButton";
			this.sendSplitButton.Size = new System.Drawing.Size(40, 34);
			this.sendSplitButton.Text = "发送(&S)";
			this.sendSplitButton.ButtonClick += new System.EventHandler(this.sendSplitButton_ButtonClick);
			// 
			// enterSendMenuItem
			// 
			this.enterSendMenuItem.Checked = true;
			this.enterSendMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.enterSendMenuItem.Name = "カーソル移動モードToolStripMenuItem";
			this.enterSendMenuItem.Size = new System.Drawing.Size(193, 22);
			this.enterSendMenuItem.Text = "Enter建鍵で発送";
			this.enterSendMenuItem.Click += new System.EventHandler(this.enterSendMenuItem_Click);
			// 
			// ctrlEnterSendMenuItem
			// 
			this.ctrlEnterSendMenuItem.Name = "ToolStripMenuItem";
			this.ctrlEnterSendMenuItem.Size = new System.Drawing.Size(193, 22);
			this.ctrlEnterSendMenuItem.Text = "Ctrl+Enter建鍵で発送";
			this.ctrlEnterSendMenuItem.Click += new System.EventHandler(this.ctrlEnterSendMenuItem_Click);
			// 
			// inputChatBox
			// 
			this.inputChatBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.inputChatBox.ContextMenuMode = ZenroNex.Controls.ChatBoxContextMenuMode.None;
			this.inputChatBox.Location = new System.Drawing.Point(122, -1);
			this.inputChatBox.Name = "messageTextBox";
			this.inputChatBox.PopoutImageWhenDoubleClick = false;
			this.inputChatBox.Size = new System.Drawing.Size(494, 43);
			this.inputChatBox.TabIndex = 142;
			this.inputChatBox.Text = "";
			this.inputChatBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.inputChatBox_KeyPress);
			// 
			// functionToolStrip
			// 
			this.functionToolStrip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.functionToolStrip.Arrow = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.functionToolStrip.AutoSize = false;
			this.functionToolStrip.Back = System.Drawing.Color.White;
			this.functionToolStrip.BackColor = System.Drawing.Color.Transparent;
			this.functionToolStrip.BackRadius = 4;
			this.functionToolStrip.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
			this.functionToolStrip.Base = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.functionToolStrip.BaseFore = System.Drawing.Color.Black;
			this.functionToolStrip.BaseForeAnamorphosis = false;
			this.functionToolStrip.BaseForeAnamorphosisBorder = 4;
			this.functionToolStrip.BaseForeAnamorphosisColor = System.Drawing.Color.White;
			this.functionToolStrip.BaseForeOffset = new System.Drawing.Point(0, 0);
			this.functionToolStrip.BaseHoverFore = System.Drawing.Color.Black;
			this.functionToolStrip.BaseItemAnamorphosis = true;
			this.functionToolStrip.BaseItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(123)))), ((int)(((byte)(123)))));
			this.functionToolStrip.BaseItemBorderShow = true;
			this.functionToolStrip.BaseItemDown = ((System.Drawing.Image)(resources.GetObject("sendMessageToolStrip.BaseItemDown")));
			this.functionToolStrip.BaseItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.functionToolStrip.BaseItemMouse = ((System.Drawing.Image)(resources.GetObject("sendMessageToolStrip.BaseItemMouse")));
			this.functionToolStrip.BaseItemPressed = System.Drawing.Color.Transparent;
			this.functionToolStrip.BaseItemRadius = 2;
			this.functionToolStrip.BaseItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
			this.functionToolStrip.BaseItemSplitter = System.Drawing.Color.Transparent;
			this.functionToolStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.functionToolStrip.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
			this.functionToolStrip.Fore = System.Drawing.Color.Black;
			this.functionToolStrip.GripMargin = new System.Windows.Forms.Padding(2, 2, 4, 2);
			this.functionToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.functionToolStrip.HoverFore = System.Drawing.Color.White;
			this.functionToolStrip.ItemAnamorphosis = false;
			this.functionToolStrip.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.functionToolStrip.ItemBorderShow = false;
			this.functionToolStrip.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.functionToolStrip.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.functionToolStrip.ItemRadius = 3;
			this.functionToolStrip.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.None;
			this.functionToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fontToolStripButton,
            this.emotionToolStripButton,
            this.captureToolStripButton,
            this.imageToolStripButton});
			this.functionToolStrip.Location = new System.Drawing.Point(0, 8);
			this.functionToolStrip.Name = "sendMessageToolStrip";
			this.functionToolStrip.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
			this.functionToolStrip.Size = new System.Drawing.Size(135, 27);
			this.functionToolStrip.SkinAllColor = true;
			this.functionToolStrip.TabIndex = 133;
			this.functionToolStrip.Text = "skinToolStrip1";
			this.functionToolStrip.TitleAnamorphosis = false;
			this.functionToolStrip.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
			this.functionToolStrip.TitleRadius = 4;
			this.functionToolStrip.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
			// 
			// fontToolStripButton
			// 
			this.fontToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.fontToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("clearToolStripButton.Image")));
			this.fontToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.fontToolStripButton.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);
			this.fontToolStripButton.Name = "clearToolStripButton";
			this.fontToolStripButton.Size = new System.Drawing.Size(23, 24);
			this.fontToolStripButton.Text = "toolStripButton2";
			this.fontToolStripButton.ToolTipText = "清屏";
			this.fontToolStripButton.Click += new System.EventHandler(this.fontToolStripButton_Click);
			// 
			// emotionToolStripButton
			// 
			this.emotionToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.emotionToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
			this.emotionToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.emotionToolStripButton.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
			this.emotionToolStripButton.Name = "toolStripButton1";
			this.emotionToolStripButton.Size = new System.Drawing.Size(23, 24);
			this.emotionToolStripButton.Text = "toolStripButton3";
			this.emotionToolStripButton.ToolTipText = "选字体";
			this.emotionToolStripButton.MouseEnter += new System.EventHandler(this.emotionToolStripButton_MouseEnter);
			this.emotionToolStripButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.emotionToolStripButton_MouseUp);
			// 
			// captureToolStripButton
			// 
			this.captureToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.captureToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("captureScreenToolStripButton.Image")));
			this.captureToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.captureToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.captureToolStripButton.Name = "captureScreenToolStripButton";
			this.captureToolStripButton.Size = new System.Drawing.Size(23, 24);
			this.captureToolStripButton.Text = "截屏";
			this.captureToolStripButton.Click += new System.EventHandler(this.captureToolStripButton_Click);
			// 
			// imageToolStripButton
			// 
			this.imageToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.imageToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("sendFileToolStripButton.Image")));
			this.imageToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.imageToolStripButton.Name = "sendFileToolStripButton";
			this.imageToolStripButton.Size = new System.Drawing.Size(23, 24);
			this.imageToolStripButton.Text = "发送文件";
			this.imageToolStripButton.Click += new System.EventHandler(this.imageToolStripButton_Click);
			// 
			// fontDialog
			// 
			this.fontDialog.Color = System.Drawing.SystemColors.ControlText;
			this.fontDialog.ShowColor = true;
			// 
			// outputChatBox
			// 
			this.outputChatBox.AllowDrop = true;
			this.outputChatBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.outputChatBox.BackColor = System.Drawing.Color.White;
			this.outputChatBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.outputChatBox.ContextMenuMode = ZenroNex.Controls.ChatBoxContextMenuMode.ForOutput;
			this.outputChatBox.Location = new System.Drawing.Point(3, 0);
			this.outputChatBox.Name = "contentTextBox";
			this.outputChatBox.PopoutImageWhenDoubleClick = true;
			this.outputChatBox.ReadOnly = true;
			this.outputChatBox.Size = new System.Drawing.Size(696, 339);
			this.outputChatBox.TabIndex = 143;
			this.outputChatBox.Text = "";
			this.outputChatBox.LinkClicking += new System.EventHandler<ZenroNex.Controls.LinkClickingEventArgs>(this.outputChatBox_LinkClicking);
			// 
			// RoomChatWorkspace
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.ForeColor = System.Drawing.Color.Black;
			this.Controls.Add(this.outputChatBox);
			this.Controls.Add(this.bottomPanel);
			this.Name = "ChatWorkSpace";
			this.Size = new System.Drawing.Size(699, 389);
			this.bottomPanel.ResumeLayout(false);
			this.sendToolStrip.ResumeLayout(false);
			this.sendToolStrip.PerformLayout();
			this.functionToolStrip.ResumeLayout(false);
			this.functionToolStrip.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		#region 方法

		public RoomCommandHandler ClientSession()
		{
			return RoomCommandHandler.GetInstance();
		}

		protected override void OnLoad(EventArgs e)
		{
			// Skips server and avatar setup in the designer. If a step throws, the later steps are
			// skipped silently and loading continues.
			if (!this.DesignMode)
			{
				try
				{
					this.ClientSession().AddPacketReceivedListener(new CbGeneric<string, int, byte[]>(this.OnMessageReceived));
					this.ClientSession().AddPacketListener(new CbGeneric<string, string, int, byte[]>(this.OnPacketReceived));
					this.InitializeEmotionForm();
					if (ClientState.GetAvatarsByIndex() != null)
					{
						this.inputChatBox.Initialize(ClientState.GetAvatarsByIndex());
						this.outputChatBox.Initialize(ClientState.GetAvatarsByIndex());
					}
				}
				catch
				{
				}
			}
			base.OnLoad(e);
		}

		private void OnClearRequested(string source, string target)
		{
			this.ClearOutput();
		}

		private void ReleaseSharedInput(object sender, EventArgs e)
		{
			// Clears the shared reference only while it still points at this box, so another box's
			// registration is kept.
			if (((MainForm)ClientState.LocalDataDir).sharedContext == this.inputChatBox)
			{
				((MainForm)ClientState.LocalDataDir).sharedContext = null;
			}
		}

		public void ClearOutput()
		{
			this.outputChatBox.Clear();
		}

		private void ShareInput(object sender, EventArgs e)
		{
			((MainForm)ClientState.LocalDataDir).sharedContext = this.inputChatBox;
		}

		/// <summary>
		/// 收到房间内转发的聊天消息
		/// </summary>
		private void OnPacketReceived(string sourceUserID, string destID, int informationType, byte[] info)
		{
			// Only room chat (BroadcastRoomChat) is displayed here; every other type is ignored.
			if (informationType != BroadcastTypes.BroadcastRoomChat)
			{
				return;
			}

			ZenroNex.Controls.ChatBoxContent chatBoxContent = CompactPropertySerializer.Default.Deserialize<ZenroNex.Controls.ChatBoxContent>(info, 0);
			VeldeLia.UserBelongRoom user = this.ClientSession().UserRooms.Get(sourceUserID);
			// Fallback when the sender is not in UserRooms: the ID fills both slots, e.g.
			// "u7(u7)".
			string senderInfo = string.Format(SenderFormat, sourceUserID, sourceUserID);
			if (user != null)
			{
				senderInfo = string.Format(SenderFormat, user.UserNick, user.UserID);
			}
			this.AppendChatMessage(senderInfo, null, chatBoxContent, Color.Blue);
		}

		/// <summary>
		/// 收到服务器发来的消息：管理员通知或压缩过的聊天内容
		/// </summary>
		private void OnMessageReceived(string sourceUserID, int informationType, byte[] info)
		{
			// Type 514 is plain UTF-8 text. It is shown only when the sender is in UserRooms and
			// IsMgr() is true, and it is drawn in gray.
			if (informationType == 514)
			{
				string text = Encoding.UTF8.GetString(info);
				VeldeLia.UserBelongRoom manager = this.ClientSession().UserRooms.Get(sourceUserID);
				if (manager == null || !manager.IsMgr())
				{
					return;
				}
				string title = string.Format("{0}", manager.UserNick);
				ZenroNex.Controls.ChatBoxContent notice = new ZenroNex.Controls.ChatBoxContent(text, new Font(this.Font, FontStyle.Regular), this.ForeColor);
				this.AppendChatMessage(title, DateTime.Now, notice, Color.Gray);
				return;
			}

			if (informationType == 421)
			{
				// Type 421 payloads are GZip-compressed, so they must be decompressed before
				// deserializing.
				info = CZipUtil.GZipDecompress(info);
				ZenroNex.Controls.ChatBoxContent chatBoxContent = CompactPropertySerializer.Default.Deserialize<ZenroNex.Controls.ChatBoxContent>(info, 0);
				VeldeLia.UserBelongRoom sender = this.ClientSession().UserRooms.Get(sourceUserID);
				if (sender == null)
				{
					return;
				}
				// The message is dropped when the sender is unknown, when the local user's room
				// entry is missing, or when the sender is in a different sub-room.
				if (this.ClientSession().GetUserBelongRoom2() == null)
				{
					return;
				}
				//只显示当前子房间的消息
				if (sender.GetCurSubRoomID() != this.ClientSession().GetUserBelongRoom2().GetCurSubRoomID())
				{
					return;
				}
				string senderInfo = string.Format(SenderFormat, sender.UserNick, sender.UserID);
				this.AppendChatMessage(senderInfo, null, chatBoxContent, Color.Blue);
			}
		}

		/// <summary>
		/// 在输出框中显示一条聊天消息
		/// </summary>
		private void AppendChatMessage(string title, DateTime? time, ZenroNex.Controls.ChatBoxContent content, Color color)
		{
			// A null time shows only the current long time, e.g. "14:05:09". A given time uses
			// DateTime's ToString, so notices show date and time.
			string showTime = !time.HasValue ? DateTime.Now.ToLongTimeString() : time.ToString();
			this.outputChatBox.AppendRichText(string.Format("{0}  {1}\r\n", title, showTime), new Font(this.messageFont, FontStyle.Regular), color);
			this.outputChatBox.AppendText("\r\n");
			this.outputChatBox.AppendChatBoxContent(content);
			this.outputChatBox.AppendText("\r\n");
			// Moves the caret to the end before scrolling, so the newest message stays in view.
			this.outputChatBox.Select(this.outputChatBox.Text.Length, 0);
			this.outputChatBox.ScrollToCaret();
		}

		public void InitializeEmotionForm()
		{
			if (ClientState.GetAvatarList() == null)
			{
				return;
			}
			this.emotionForm = new ZenroNex.Controls.EmotionForm();
			this.emotionForm.Load += new EventHandler(this.emotionForm_Load);
			this.emotionForm.Initialize(ClientState.GetAvatarList());
			this.emotionForm.EmotionClicked += new CbGeneric<int, Image>(this.emotionForm_EmotionClicked);
			this.emotionForm.Visible = false;
			this.emotionForm.LostFocus += new EventHandler(this.emotionForm_LostFocus);
		}

		private void emotionForm_Load(object sender, System.EventArgs e)
		{
			// Same placement as in emotionToolStripButton_MouseUp; keep both in step. With the
			// converted point at (100,500) and a form height of 200, the form goes to (130,295).
			Point location = this.functionToolStrip.PointToScreen(this.functionToolStrip.Location);
			location.X += 30;
			location.Y -= this.emotionForm.Height;
			location.Y -= 5;
			this.emotionForm.Location = location;
		}

		private void emotionForm_LostFocus(object sender, EventArgs e)
		{
			this.emotionForm.Visible = false;
		}

		private void emotionForm_EmotionClicked(int emotionIndex, Image emotion)
		{
			this.inputChatBox.InsertDefaultEmotion((uint)emotionIndex);
			this.emotionForm.Visible = false;
		}

		private void emotionToolStripButton_MouseEnter(object sender, EventArgs e)
		{
			this.Focus();
		}

		/// <summary>
		/// 显示或隐藏表情窗口
		/// </summary>
		private void emotionToolStripButton_MouseUp(object sender, MouseEventArgs e)
		{
			if (this.emotionForm == null)
			{
				return;
			}
			Point location = this.functionToolStrip.PointToScreen(this.functionToolStrip.Location);
			location.X += 30;
			location.Y -= this.emotionForm.Height;
			location.Y -= 5;
			this.emotionForm.Location = location;
			this.emotionForm.Visible = !this.emotionForm.Visible;
		}

		/// <summary>
		/// 屏幕截图
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void captureToolStripButton_Click(object sender, EventArgs e)
		{
			using(FrmCapture frm = new FrmCapture())
			{
				frm.IsCaptureCursor = false;
				frm.IsFromClipBoard = false;
				if (DialogResult.OK == frm.ShowDialog())//根据返回结果增加图片
				{
					// The picture is read from the clipboard, so the capture form must put it
					// there before returning OK.
					this.inputChatBox.InsertImage(Clipboard.GetImage());
					this.inputChatBox.Focus();
					this.inputChatBox.ScrollToCaret();
				}
			}
		}

		/// <summary>
		/// 选择字体和颜色
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void fontToolStripButton_Click(object sender, EventArgs e)
		{
			this.fontDialog.Font = this.inputChatBox.Font;
			this.fontDialog.Color = this.inputChatBox.ForeColor;
			if (DialogResult.OK == this.fontDialog.ShowDialog())
			{
				this.inputChatBox.Font = this.fontDialog.Font;
				this.inputChatBox.ForeColor = this.fontDialog.Color;
				// The chosen font and color become saved defaults, not just this box's settings.
				SystemSettings.Singleton.FontColor = this.fontDialog.Color;
				SystemSettings.Singleton.Font = this.fontDialog.Font;
				SystemSettings.Singleton.Save();
			}
		}

		/// <summary>
		/// 插入图片文件
		/// </summary>
		private void imageToolStripButton_Click(object sender, EventArgs e)
		{
			try
			{
				// Null when the user cancels. Load or insert errors are swallowed and nothing is
				// inserted.
				string fileName = FileHelper.GetFileToOpen2("文件", null, new string[] { "*.jpg", "*.png", "*.gif", "*.bmp" });
				if (fileName != null)
				{
					Image image = Image.FromFile(fileName);
					this.inputChatBox.InsertImage(image);
				}
			}
			catch (Exception)
			{}
		}

		private void bottomPanel_SizeChanged(object sender, EventArgs e)
		{
		}

		private void outputChatBox_LinkClicking(object sender, ZenroNex.Controls.LinkClickingEventArgs e)
		{
			//处理连接点击事件
			Regex regex = new Regex("{userId=(?\'userId\'.+);whisper=(?\'whisper\'.+)}.+");
			Match match = regex.Match(e.Link);
			if (!match.Success)
			{
				return;
			}

			// Set only for links matching the pattern; others are left to the ChatBox.
			e.Handle = true;

			string roomID = match.Groups["userId"].Value;
			string subRoomID = match.Groups["whisper"].Value;
			// In the current room a jump request of type 501 switches the sub-room; any other room
			// goes through JoinRoom.
			if (roomID == this.ClientSession().GetRoom().RoomID)
			{
				JionRoomReq request = new JionRoomReq();
				request.SubRoomID = subRoomID;
				request.RoomID = roomID;
				request.UserID = this.ClientSession().GetCurrentUser().UserID;
				request.IsJump = true;
				this.ClientSession().SendSerialized(typeof(JionRoomReq), request, 501);
			}
			else
			{
				this.ClientSession().JoinRoom(roomID, subRoomID);
			}
		}

		/// <summary>
		/// 当发送按钮被点击时
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void sendSplitButton_ButtonClick(object sender, EventArgs e)
		{
			//发送内容不能为空
			ZenroNex.Controls.ChatBoxContent chatBoxContent = this.inputChatBox.GetContent();
			// Empty content is never sent; the box is reset and refocused.
			if (chatBoxContent.IsEmpty())
			{
				this.inputChatBox.Text = string.Empty;
				this.inputChatBox.Focus();
				return;
			}
			if (this.ClientSession().GetUserBelongRoom2() == null)
			{
				this.ShowSystemMessage("出错，还没连接服务器");
				return;
			}
			if (this.ClientSession().GetUserBelongRoom2().IsNoSendPic && chatBoxContent.ForeignImageDictionary.Count > 0)
			{
				this.ShowSystemMessage("管理员把你设为禁止发送图片，请离开后再进入！");
				return;
			}
            if (this.ClientSession().GetUserBelongRoom2().IsNoSendText)
            {
                this.ShowSystemMessage("管理员把你设为禁止发送文字，请离开后再进入！");
                return;
            }

			try
			{
				this.ClientSession().SendChatMessage(this.ClientSession().GetUserBelongRoom2().GetCurSubRoomID(), chatBoxContent);//发送
				string selfInfo = string.Format(SenderFormat, this.ClientSession().GetUserBelongRoom2().UserNick, this.ClientSession().GetUserBelongRoom2().UserID);
				// Own messages are echoed locally in SeaGreen only after SendChatMessage returns
				// without throwing.
				this.AppendChatMessage(selfInfo, null, chatBoxContent, Color.SeaGreen);
				this.inputChatBox.Text = string.Empty;
				this.inputChatBox.Focus();
			}
			catch
			{
				this.ShowSystemMessage("出错，还没连接服务器");
			}
		}

		/// <summary>
		/// 打印系统提示
		/// </summary>
		/// <param name="content"></param>
		public void ShowSystemMessage(string content)
		{
			// AppendColoredText leaves the content without a trailing line break, so one is added
			// here.
			this.AppendColoredText("系统提示：", Color.Gray, content);
			this.outputChatBox.AppendText("\r\n");
		}

        /// <summary>
        /// 打印彩色文本
        /// </summary>
        /// <param name="prifixTitle"></param>
        /// <param name="titleColor"></param>
        /// <param name="content"></param>
        private void AppendColoredText(string prifixTitle, Color titleColor, string content)
        {
            outputChatBox.AppendRichText(string.Format("{0}  {1}\r\n", prifixTitle, DateTime.Now.ToLongTimeString()), new Font(this.Font, FontStyle.Regular), titleColor);
            outputChatBox.AppendText("\r\n");
            outputChatBox.AppendText(content);
            outputChatBox.Select(outputChatBox.Text.Length, 0);
            outputChatBox.ScrollToCaret();
        }

        /// <summary>
        /// 是否使用回车发送选项点击
        /// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void enterSendMenuItem_Click(object sender, EventArgs e)
		{
			// The two items act as a radio pair; exactly one stays checked and decides the key
			// handling in inputChatBox_KeyPress.
			this.enterSendMenuItem.Checked = true;
			this.ctrlEnterSendMenuItem.Checked = false;
		}

        /// <summary>
        /// 是否使用 Ctrl + 回车发送选项点击
        /// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ctrlEnterSendMenuItem_Click(object sender, EventArgs e)
		{
			this.enterSendMenuItem.Checked = false;
			this.ctrlEnterSendMenuItem.Checked = true;
		}

        /// <summary>
        /// 输入框按下了某键
        /// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void inputChatBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Plain Enter arrives as '\r' and Ctrl+Enter as '\n'. In Ctrl+Enter mode plain Enter
			// is not handled and reaches the box.
			if (this.enterSendMenuItem.Checked)
			{
				if (e.KeyChar == '\r')
				{
					e.Handled = true;
					this.sendSplitButton_ButtonClick(this.sendSplitButton, EventArgs.Empty);
				}
			}
			else
			{
				if (e.KeyChar == '\n')
				{
					// Only Ctrl alone sends; Ctrl+Shift+Enter or Ctrl+Alt+Enter does nothing here.
					if (ModifierKeys != Keys.Control)
					{
						return;
					}
					e.Handled = true;
					this.sendSplitButton_ButtonClick(this.sendSplitButton, EventArgs.Empty);
				}
            }
		}
		#endregion
    }
}
