using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bootstrap5;
using CCWin.SkinClass;
using CCWin.SkinControl;
using Chat.Forms;
using ChatClient4;
using ClientCore;
using VeldeLia;
using VeldeLia.Properties;
using Packets2;
using Reflection3;
using Resources3;
using RoomCommands;

namespace SeatView
{
	internal partial class TablePanel : SkinPanel
	{
		private SkinPictureBox pictureHead;

		private SkinLabel lblPrice;

		private SkinLabel lblNick;

		private SkinPanel panelSeat;

		private SkinPanel panelPrice;

		private SkinButton btnSetPrice;

		private SkinTextBox txtPrice;

		private SkinPanel panelOrder;

		private SkinButton btnSubmit;

		private SkinTextBox txtTitle;

		private SkinTextBox txtAccount;

		private SkinButton btnFinish;

		private SkinButton btnReady;

		private SkinButton btnChat;

		private SkinPictureBox pictureState;

		private HSSeler seatPlayer;

		private int seatNumber;

		private int roomIndex;

		private PageView seatInfo;

		private RoomTable room;

		public AccountInfo Account => RoomCommandHandler.GetInstance().AccountInfo;

		partial void PrepareControl(TablePanel panel);

		public TablePanel()
		{
			RunStartupTask();
			PrepareControl(this);
			InitializeComponent();
		}

		/// <summary>
		/// panelPrice and panelOrder share one spot, as do btnFinish, btnReady and btnChat, so
		/// SetSeatPlayer's visibility settings decide which one shows.
		/// </summary>
		private void InitializeComponent()
		{
			lblNick = new SkinLabel();
			lblPrice = new SkinLabel();
			pictureHead = new SkinPictureBox();
			pictureState = new SkinPictureBox();
			panelSeat = new SkinPanel();
			panelPrice = new SkinPanel();
			btnSetPrice = new SkinButton();
			txtPrice = new SkinTextBox();
			panelOrder = new SkinPanel();
			btnSubmit = new SkinButton();
			txtTitle = new SkinTextBox();
			txtAccount = new SkinTextBox();
			btnFinish = new SkinButton();
			btnReady = new SkinButton();
			btnChat = new SkinButton();
			((ISupportInitialize)pictureHead).BeginInit();
			((ISupportInitialize)pictureState).BeginInit();
			panelSeat.SuspendLayout();
			panelPrice.SuspendLayout();
			txtPrice.SuspendLayout();
			panelOrder.SuspendLayout();
			txtTitle.SuspendLayout();
			txtAccount.SuspendLayout();
			SuspendLayout();
			lblNick.ArtTextStyle = ArtTextStyle.None;
			lblNick.AutoSize = true;
			lblNick.BackColor = Color.Transparent;
			lblNick.BorderColor = Color.White;
			lblNick.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			lblNick.ForeColor = Color.White;
			lblNick.Location = new Point(7, 183);
			lblNick.Name = StringTable.GetString(30646);
			lblNick.Size = new Size(32, 17);
			lblNick.TabIndex = 0;
			lblNick.Text = "";
			lblPrice.ArtTextStyle = ArtTextStyle.None;
			lblPrice.AutoSize = true;
			lblPrice.BackColor = Color.Transparent;
			lblPrice.BorderColor = Color.White;
			lblPrice.Font = new Font(StringTable.GetString(1276), 10f, FontStyle.Bold, GraphicsUnit.Point, 134);
			lblPrice.ForeColor = Color.Red;
			lblPrice.Location = new Point(7, 202);
			lblPrice.Name = StringTable.GetString(30664);
			lblPrice.Size = new Size(56, 17);
			lblPrice.TabIndex = 0;
			lblPrice.Text = "";
			pictureHead.BackColor = Color.Transparent;
			pictureHead.BackgroundImageLayout = ImageLayout.Stretch;
			pictureHead.Location = new Point(5, 3);
			pictureHead.Name = StringTable.GetString(30694);
			pictureHead.Controls.Add(pictureState);
			pictureHead.Size = new Size(166, 180);
			pictureHead.SizeMode = PictureBoxSizeMode.StretchImage;
			pictureHead.TabIndex = 1;
			pictureHead.TabStop = false;
			pictureState.BackColor = Color.Transparent;
			pictureState.Image = Resources.BitmapResource25();
			pictureState.Location = new Point(100, 120);
			pictureState.Name = StringTable.GetString(30718);
			pictureState.Size = new Size(60, 60);
			pictureState.SizeMode = PictureBoxSizeMode.Zoom;
			pictureState.TabIndex = 2;
			pictureState.TabStop = false;
			panelSeat.BackColor = Color.Transparent;
			panelSeat.BackgroundImage = Resources.BitmapResource28();
			panelSeat.BackgroundImageLayout = ImageLayout.Stretch;
			panelSeat.Controls.Add(pictureHead);
			panelSeat.Controls.Add(lblPrice);
			panelSeat.Controls.Add(lblNick);
			panelSeat.ControlState = ControlState.Normal;
			panelSeat.DownBack = null;
			panelSeat.Location = new Point(31, 3);
			panelSeat.MouseBack = null;
			panelSeat.Name = StringTable.GetString(7272);
			panelSeat.NormlBack = null;
			panelSeat.Size = new Size(175, 222);
			panelSeat.TabIndex = 3;
			panelPrice.BackColor = Color.Transparent;
			panelPrice.Controls.Add(btnSetPrice);
			panelPrice.Controls.Add(txtPrice);
			panelPrice.ControlState = ControlState.Normal;
			panelPrice.DownBack = null;
			panelPrice.Location = new Point(5, 226);
			panelPrice.MouseBack = null;
			panelPrice.Name = StringTable.GetString(30746);
			panelPrice.NormlBack = null;
			panelPrice.Size = new Size(204, 37);
			panelPrice.TabIndex = 4;
			btnSetPrice.BackColor = Color.Transparent;
			btnSetPrice.ControlState = ControlState.Normal;
			btnSetPrice.DownBack = null;
			btnSetPrice.InheritColor = false;
			btnSetPrice.Location = new Point(133, 5);
			btnSetPrice.MouseBack = null;
			btnSetPrice.Name = StringTable.GetString(30766);
			btnSetPrice.NormlBack = null;
			btnSetPrice.Size = new Size(63, 23);
			btnSetPrice.TabIndex = 1;
			btnSetPrice.Text = StringTable.GetString(30786);
			btnSetPrice.UseVisualStyleBackColor = false;
			btnSetPrice.Click += BtnSetPrice_Click;
			txtPrice.BackColor = Color.Transparent;
			txtPrice.Icon = null;
			txtPrice.IconIsButton = false;
			txtPrice.IconMouseState = ControlState.Normal;
			txtPrice.Location = new Point(30, 4);
			txtPrice.Margin = new Padding(0);
			txtPrice.MinimumSize = new Size(28, 28);
			txtPrice.MouseBack = null;
			txtPrice.MouseState = ControlState.Normal;
			txtPrice.Name = StringTable.GetString(38912);
			txtPrice.NormlBack = null;
			txtPrice.Padding = new Padding(5);
			txtPrice.Size = new Size(95, 28);
			txtPrice.SkinTxt.BorderStyle = BorderStyle.None;
			txtPrice.SkinTxt.Dock = DockStyle.Fill;
			txtPrice.SkinTxt.Font = new Font(StringTable.GetString(1276), 9.75f);
			txtPrice.SkinTxt.Location = new Point(5, 5);
			txtPrice.SkinTxt.Name = StringTable.GetString(7378);
			txtPrice.SkinTxt.Size = new Size(85, 18);
			txtPrice.SkinTxt.TabIndex = 0;
			txtPrice.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
			txtPrice.SkinTxt.WaterText = StringTable.GetString(38930);
			txtPrice.SkinTxt.KeyPress += TxtPrice_KeyPress;
			txtPrice.TabIndex = 0;
			panelOrder.BackColor = Color.Transparent;
			panelOrder.Controls.Add(btnSubmit);
			panelOrder.Controls.Add(txtTitle);
			panelOrder.Controls.Add(txtAccount);
			panelOrder.ControlState = ControlState.Normal;
			panelOrder.DownBack = null;
			panelOrder.Location = new Point(5, 226);
			panelOrder.MouseBack = null;
			panelOrder.Name = StringTable.GetString(38942);
			panelOrder.NormlBack = null;
			panelOrder.Size = new Size(207, 65);
			panelOrder.TabIndex = 4;
			btnSubmit.BackColor = Color.Transparent;
			btnSubmit.ControlState = ControlState.Normal;
			btnSubmit.DownBack = null;
			btnSubmit.InheritColor = false;
			btnSubmit.Location = new Point(136, 17);
			btnSubmit.MouseBack = null;
			btnSubmit.Name = StringTable.GetString(38968);
			btnSubmit.NormlBack = null;
			btnSubmit.Size = new Size(63, 34);
			btnSubmit.TabIndex = 1;
			btnSubmit.Text = StringTable.GetString(38994);
			btnSubmit.UseVisualStyleBackColor = false;
			btnSubmit.Click += BtnSubmit_Click;
			txtTitle.BackColor = Color.Transparent;
			txtTitle.Icon = null;
			txtTitle.IconIsButton = false;
			txtTitle.IconMouseState = ControlState.Normal;
			txtTitle.Location = new Point(4, 32);
			txtTitle.Margin = new Padding(0);
			txtTitle.MinimumSize = new Size(28, 28);
			txtTitle.MouseBack = null;
			txtTitle.MouseState = ControlState.Normal;
			txtTitle.Name = StringTable.GetString(39002);
			txtTitle.NormlBack = null;
			txtTitle.Padding = new Padding(5);
			txtTitle.Size = new Size(124, 28);
			txtTitle.SkinTxt.BorderStyle = BorderStyle.None;
			txtTitle.SkinTxt.Dock = DockStyle.Fill;
			txtTitle.SkinTxt.Font = new Font(StringTable.GetString(1276), 9.75f);
			txtTitle.SkinTxt.Location = new Point(5, 5);
			txtTitle.SkinTxt.Name = StringTable.GetString(7378);
			txtTitle.SkinTxt.Size = new Size(114, 18);
			txtTitle.SkinTxt.TabIndex = 0;
			txtTitle.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
			txtTitle.SkinTxt.WaterText = StringTable.GetString(39020);
			txtTitle.TabIndex = 0;
			txtAccount.BackColor = Color.Transparent;
			txtAccount.Icon = null;
			txtAccount.IconIsButton = false;
			txtAccount.IconMouseState = ControlState.Normal;
			txtAccount.Location = new Point(4, 4);
			txtAccount.Margin = new Padding(0);
			txtAccount.MinimumSize = new Size(28, 28);
			txtAccount.MouseBack = null;
			txtAccount.MouseState = ControlState.Normal;
			txtAccount.Name = StringTable.GetString(39040);
			txtAccount.NormlBack = null;
			txtAccount.Padding = new Padding(5);
			txtAccount.Size = new Size(124, 28);
			txtAccount.SkinTxt.BorderStyle = BorderStyle.None;
			txtAccount.SkinTxt.Dock = DockStyle.Fill;
			txtAccount.SkinTxt.Font = new Font(StringTable.GetString(1276), 9.75f);
			txtAccount.SkinTxt.Location = new Point(5, 5);
			txtAccount.SkinTxt.Name = StringTable.GetString(7378);
			txtAccount.SkinTxt.Size = new Size(114, 18);
			txtAccount.SkinTxt.TabIndex = 0;
			txtAccount.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
			txtAccount.SkinTxt.WaterText = StringTable.GetString(39066);
			txtAccount.TabIndex = 0;
			btnFinish.BackColor = Color.Transparent;
			btnFinish.ControlState = ControlState.Normal;
			btnFinish.DownBack = null;
			btnFinish.InheritColor = false;
			btnFinish.Location = new Point(141, 233);
			btnFinish.MouseBack = null;
			btnFinish.Name = StringTable.GetString(39078);
			btnFinish.NormlBack = null;
			btnFinish.Size = new Size(63, 23);
			btnFinish.TabIndex = 1;
			btnFinish.Text = StringTable.GetString(39112);
			btnFinish.UseVisualStyleBackColor = false;
			btnFinish.Click += BtnFinish_Click;
			btnReady.BackColor = Color.Transparent;
			btnReady.ControlState = ControlState.Normal;
			btnReady.DownBack = null;
			btnReady.InheritColor = false;
			btnReady.Location = new Point(141, 233);
			btnReady.MouseBack = null;
			btnReady.Name = StringTable.GetString(39124);
			btnReady.NormlBack = null;
			btnReady.Size = new Size(63, 23);
			btnReady.TabIndex = 1;
			btnReady.Text = StringTable.GetString(39152);
			btnReady.UseVisualStyleBackColor = false;
			btnReady.Click += BtnReady_Click;
			btnChat.BackColor = Color.Transparent;
			btnChat.ControlState = ControlState.Normal;
			btnChat.DownBack = null;
			btnChat.InheritColor = false;
			btnChat.Location = new Point(141, 233);
			btnChat.MouseBack = null;
			btnChat.Name = StringTable.GetString(39164);
			btnChat.NormlBack = null;
			btnChat.Size = new Size(63, 23);
			btnChat.TabIndex = 1;
			btnChat.Text = StringTable.GetString(39182);
			btnChat.UseVisualStyleBackColor = false;
			btnChat.Click += BtnChat_Click;
			BackColor = Color.Transparent;
			ControlState = ControlState.Normal;
			DownBack = null;
			MouseBack = null;
			NormlBack = null;
			BackgroundImageLayout = ImageLayout.Stretch;
			Controls.Add(btnChat);
			Controls.Add(btnReady);
			Controls.Add(btnFinish);
			Controls.Add(panelOrder);
			Controls.Add(panelPrice);
			Controls.Add(panelSeat);
			Location = new Point(241, 374);
			Name = StringTable.GetString(39190);
			Size = new Size(306, 365);
			((ISupportInitialize)pictureHead).EndInit();
			((ISupportInitialize)pictureState).EndInit();
			panelSeat.ResumeLayout(false);
			panelSeat.PerformLayout();
			panelPrice.ResumeLayout(false);
			txtPrice.ResumeLayout(false);
			txtPrice.PerformLayout();
			panelOrder.ResumeLayout(false);
			txtTitle.ResumeLayout(false);
			txtTitle.PerformLayout();
			txtAccount.ResumeLayout(false);
			txtAccount.PerformLayout();
			ResumeLayout(false);
		}

		public HSSeler GetSeatPlayer()
		{
			return seatPlayer;
		}

		public void SetSeatPlayer(HSSeler value)
		{
			seatPlayer = value;
			pictureHead.Image = null;
			lblNick.Text = string.Empty;
			lblPrice.Text = string.Empty;
			pictureState.Visible = false;
			btnChat.Visible = false;
			panelOrder.Visible = false;
			panelPrice.Visible = false;
			btnFinish.Visible = false;
			btnReady.Visible = false;
			if (seatPlayer == null)
			{
				return;
			}
			// Every control was reset above, so an empty seat returns with a blank panel and
			// nothing left over from the previous occupant.
			pictureHead.Image = ClientState.LoadAvatar(seatPlayer.HeadIndex);
			// Each state shows at most the one action that fits this client's seat: price entry or
			// order form for GetPosition(), ready or finish for GetLastIndex(), chat for
			// GetNextIndex().
			switch (seatPlayer.HSWorkState)
			{
			case HSWorkState.None:
				pictureState.Visible = false;
				if (seatPlayer.SeatIndex == seatInfo.GetPosition())
				{
					panelPrice.Visible = true;
				}
				break;
			case HSWorkState.WaitReady:
				pictureState.Image = Resources.BitmapResource27();
				pictureState.Visible = true;
				if (seatInfo.GetLastIndex() == seatPlayer.SeatIndex)
				{
					btnReady.Visible = true;
				}
				break;
			case HSWorkState.Readyed:
				pictureState.Image = Resources.BitmapResource25();
				pictureState.Visible = true;
				if (seatInfo.GetNextIndex() == seatPlayer.SeatIndex)
				{
					btnChat.Visible = true;
				}
				break;
			case HSWorkState.Working:
				pictureState.Visible = false;
				if (seatPlayer.SeatIndex == seatInfo.GetPosition())
				{
					panelOrder.Visible = true;
				}
				if (seatInfo.GetNextIndex() == seatPlayer.SeatIndex)
				{
					btnChat.Visible = true;
				}
				break;
			case HSWorkState.WaitFinish:
				pictureState.Image = Resources.BitmapResource26();
				pictureState.Visible = true;
				if (seatInfo.GetLastIndex() == seatPlayer.SeatIndex)
				{
					btnFinish.Visible = true;
				}
				if (seatInfo.GetNextIndex() == seatPlayer.SeatIndex)
				{
					btnChat.Visible = true;
				}
				break;
			case HSWorkState.Finished:
				pictureState.Image = Resources.BitmapResource24();
				pictureState.Visible = true;
				if (seatInfo.GetNextIndex() == seatPlayer.SeatIndex)
				{
					btnChat.Visible = true;
				}
				break;
			}
			lblNick.Text = seatPlayer.Nick;
			// A price of zero or less leaves the label blank.
			if (seatPlayer.Price > 0m)
			{
				lblPrice.Text = string.Format(StringTable.GetString(39222), seatPlayer.Price);
			}
		}

		private void BtnReady_Click(object sender, EventArgs e)
		{
			SetHSWorkStatePacket packet = new SetHSWorkStatePacket();
			packet.HSWorkState = HSWorkState.Readyed;
			// The packet targets the seat at GetLastIndex(), the same seat whose panel shows this
			// button.
			packet.SeatIndex = GetSeatInfo().GetLastIndex();
			SendWorkState(packet);
		}

		private void BtnFinish_Click(object sender, EventArgs e)
		{
			SetHSWorkStatePacket packet = new SetHSWorkStatePacket();
			packet.HSWorkState = HSWorkState.Finished;
			packet.SeatIndex = GetSeatInfo().GetLastIndex();
			SendWorkState(packet);
		}

		private void BtnSetPrice_Click(object sender, EventArgs e)
		{
			if (Account == null)
			{
				return;
			}
			if (string.IsNullOrEmpty(txtPrice.SkinTxt.Text))
			{
				MessageBox.Show(StringTable.GetString(39242));
				return;
			}
			decimal price;
			// The accepted range is GetSeatNumber() to GetRoomIndex(), both inclusive; with 5 and
			// 50, "4.99" and "50.01" are refused and "5" is sent.
			if (!decimal.TryParse(txtPrice.SkinTxt.Text, out price) || price < GetSeatNumber() || price > GetRoomIndex())
			{
				MessageBox.Show(string.Format(StringTable.GetString(39262), GetSeatNumber(), GetRoomIndex()));
				return;
			}
			SetHSWorkStatePacket packet = new SetHSWorkStatePacket();
			packet.HSWorkState = HSWorkState.WaitReady;
			packet.SeatIndex = GetSeatInfo().GetPosition();
			packet.Price = price;
			SendWorkState(packet);
		}

		private void SendWorkState(SetHSWorkStatePacket packet)
		{
			// SetRoom must run before any button is clicked, since a null room throws here.
			packet.ZhuoIndex = GetRoom().ZhuoIndex;
			packet.HSRoomID = GetRoom().HSRoomID;
			// TaskID is set only while a current seller exists; otherwise the packet keeps its
			// default.
			if (GetSeatInfo() != null && GetSeatInfo().GetCurrentSeller() != null)
			{
				packet.TaskID = GetSeatInfo().GetCurrentSeller().TaskID;
			}
			RoomCommandHandler.GetInstance().SendSerialized(Type.GetTypeFromHandle(TypeHandleResolver.ResolveHandle(33555395)), packet, 198);
		}

		private void BtnSubmit_Click(object sender, EventArgs e)
		{
			// Only refused when both fields are empty; either one may be sent blank.
			if (string.IsNullOrEmpty(txtTitle.SkinTxt.Text) && string.IsNullOrEmpty(txtAccount.SkinTxt.Text))
			{
				MessageBox.Show(StringTable.GetString(39306));
				return;
			}
			SetHSWorkStatePacket packet = new SetHSWorkStatePacket();
			packet.HSWorkState = HSWorkState.WaitFinish;
			packet.SeatIndex = GetSeatInfo().GetPosition();
			packet.Title = txtTitle.SkinTxt.Text;
			packet.TBAccount = txtAccount.SkinTxt.Text;
			SendWorkState(packet);
		}

		private void BtnChat_Click(object sender, EventArgs e)
		{
			// Any failure, such as no seller at the next seat, is swallowed and no chat opens.
			try
			{
				IChatFormManager chatFormManager = RoomCommandHandler.GetInstance().GetRoomRights();
				HSSeler seller = GetRoom().GetHSSelerBySeatIndex(GetSeatInfo().GetNextIndex());
				ChatForm chatForm = chatFormManager.GetChatForm(seller.UserID);
				chatForm.Show();
				chatForm.Focus();
			}
			catch
			{
			}
		}

		private void TxtPrice_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar >= '0' && e.KeyChar <= '9')
			{
				return;
			}
			if (e.KeyChar == '.')
			{
				return;
			}
			// Digits, '.' and backspace pass through; a second '.' still gets in here, and
			// TryParse in BtnSetPrice refuses that text.
			if (e.KeyChar != '\b')
			{
				e.Handled = true;
			}
		}

		public int GetSeatNumber()
		{
			return seatNumber;
		}

		public void SetSeatNumber(int value)
		{
			seatNumber = value;
		}

		public int GetRoomIndex()
		{
			return roomIndex;
		}

		public void SetRoomIndex(int value)
		{
			roomIndex = value;
		}

		public TBUser GetUser()
		{
			return RoomCommandHandler.GetInstance().GetCurrentUser();
		}

		public PageView GetSeatInfo()
		{
			return seatInfo;
		}

		public void SetSeatInfo(PageView value)
		{
			seatInfo = value;
		}

		public RoomTable GetRoom()
		{
			return room;
		}

		public void SetRoom(RoomTable value)
		{
			room = value;
		}

		internal static void RunStartupTask()
		{
			StartupHelper.Run2();
		}
	}
}
