using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using ESBasic;
using ESPlus.Serialization;
using ZenroNex.Controls;
using VeldeLia;
using Packets2;
using RoomCommands;
using Scheduling;

// ReSharper disable once CheckNamespace

namespace App.Ui
{
	internal partial class MainForm : Form
	{
		private PageView room;
		private DDZZhuoItem player;
		private AutoResetEvent seatEvent = new AutoResetEvent(true);
		private AutoResetEvent connectEvent = new AutoResetEvent(true);
		private PictureBox[] cardControls;
		private Multiplier configValue;
		private object cardData;
		private Lists.WorkflowRunner dataSource;
		private Lists.WorkflowRunner alphabet;
		private Lists.WorkflowRunner dealerCards;
		private object bitReader;
		private object arrayReader;
		private object cachedState;
		private object progressBar;
		private object chatLog;
		private object chatInput;
		private object matchTimer;
		private object memberName;
		private object clickHandler;
		private object randomSource;
		private object deckState;
		private bool isLoaded;
		private bool isLoaded2;
		private bool isBidding;
		private bool isDirty;
		private bool isBusy2;
		private bool isBusy;
		private bool isConnected;
		private object matchedPairs;
		private int retryCount;
		private int offsetY = 109;
		private string chatText = "";
		private int cursorIndex;
		private int firstCount;
		private int leadSeat;
		private int thirdCount;
		private System.ComponentModel.IContainer disposable;
		private object bottomCards;
		private System.Windows.Forms.Label multiplier;
		private System.Windows.Forms.Label bidCache;
		private object seatCache;
		private System.Windows.Forms.Label cardCache;
		private object trickCache;
		private object scoreCache;
		private object chatCache;
		private System.Windows.Forms.Button inputCache;
		private System.Windows.Forms.Label headerLabel;
		private System.Windows.Forms.Label footerLabel;
		private System.Windows.Forms.Label labelCache;
		private System.Windows.Forms.Button deckCache;
		private TextBox outputPath;
		private object roomCache;
		private System.Windows.Forms.Label sessionSlot;
		private System.Windows.Forms.Button seatSlot;
		private System.Windows.Forms.Button handSlot;
		private System.Windows.Forms.Button trickSlot;
		private System.Windows.Forms.Button scoreSlot;
		private System.Windows.Forms.Button chatSlot;
		private Panel contextMenu;
		private System.Windows.Forms.Button flagOne;
		private System.Windows.Forms.Button flagTwo;
		private System.Windows.Forms.Button flagThree;
		private object deckSlot;
		private System.Windows.Forms.Label bidSlot;
		private object commandTarget;
		private System.Windows.Forms.Button statusSlot;
		private System.Windows.Forms.Button roomSlot;
		private System.Windows.Forms.Label dealSlot;
		private System.Windows.Forms.Label footerLabel2;
		private System.Windows.Forms.Button titleSlot;
		private System.Windows.Forms.Label hintLabel;
		private System.Windows.Forms.Label resultLabel;
		private System.Windows.Forms.Label dateLabel;
		private System.Windows.Forms.Button countSlot;
		private PictureBox chatBufferSlot;
		private System.Windows.Forms.Timer lobbySlot;
		private TextBox currentItem;
		private DoudizhuTable.DoudizhuSeatPanel onUserChanged;
		private DoudizhuTable.DoudizhuSeatPanel onUserJoined;
		private DoudizhuTable.DoudizhuSeatPanel firstUserControl;
		private System.Windows.Forms.Label statusLabel;
		private System.Windows.Forms.Label ownSeatLabel;

		[DllImport("user32.dll")]
		public static extern bool FlashWindow(IntPtr hWnd, bool bInvert);

		[DllImport("user32.dll")]
		public static extern IntPtr LoadCursorFromFile(string fileName);

		[DllImport("user32.dll")]
		public static extern IntPtr SetCursor(IntPtr cursor);

		[DllImport("user32.dll")]
		public static extern uint DestroyCursor(IntPtr cursor);

		// The designer part is lost: the three seat panels, the score and status labels, the start,
		// bid and play buttons, the table chat (log, input, send) and the window's own buttons.
		// Controls without a string of their own show their field's name.
		private void InitializeComponent()
		{
			this.disposable = new System.ComponentModel.Container();
			this.commandTarget = this;
			this.firstUserControl = new DoudizhuTable.DoudizhuSeatPanel();
			this.onUserJoined = new DoudizhuTable.DoudizhuSeatPanel();
			this.onUserChanged = new DoudizhuTable.DoudizhuSeatPanel();
			this.cardCache = new Label();
			this.multiplier = new Label();
			this.bidCache = new Label();
			this.bidSlot = new Label();
			this.footerLabel2 = new Label();
			this.dealSlot = new Label();
			this.dateLabel = new Label();
			this.ownSeatLabel = new Label();
			this.statusLabel = new Label();
			this.headerLabel = new Label();
			this.footerLabel = new Label();
			this.labelCache = new Label();
			this.sessionSlot = new Label();
			this.hintLabel = new Label();
			this.resultLabel = new Label();
			this.chatBufferSlot = new PictureBox();
			this.chatSlot = new Button();
			this.flagOne = new Button();
			this.flagTwo = new Button();
			this.flagThree = new Button();
			this.countSlot = new Button();
			this.contextMenu = new Panel();
			this.trickSlot = new Button();
			this.handSlot = new Button();
			this.scoreSlot = new Button();
			this.seatSlot = new Button();
			this.roomSlot = new Button();
			this.titleSlot = new Button();
			this.deckCache = new Button();
			this.statusSlot = new Button();
			this.inputCache = new Button();
			this.currentItem = new TextBox();
			this.outputPath = new TextBox();
			this.lobbySlot = new System.Windows.Forms.Timer(this.disposable);
			this.SuspendLayout();

			// Each control is named after its field; labels and buttons show that name until the
			// game writes their text.
			foreach (System.Reflection.FieldInfo f in typeof(MainForm).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
			{
				Control c = f.GetValue(this) as Control;
				if (c == null || c == this) continue;
				c.Name = f.Name;
				if (c is Label || c is ButtonBase) c.Text = f.Name;
			}
			// The bid buttons carry the three texts OnNextButtonClick tells apart (bids 1, 2, 3).
			this.flagOne.Text = Resources3.StringTable.GetString(28462);
			this.flagTwo.Text = Resources3.StringTable.GetString(28484);
			this.flagThree.Text = Resources3.StringTable.GetString(28506);
			this.sessionSlot.Text = Resources3.StringTable.GetString(28324);
			this.sessionSlot.ForeColor = System.Drawing.Color.Orange;

			// Seats: left (index 0), this client (index 1, bottom), right (index 2).
			this.Place(this.firstUserControl, 10, 60, 113, 151);
			this.Place(this.onUserJoined, 10, 560, 113, 151);
			this.Place(this.onUserChanged, 660, 60, 113, 151);
			this.Place(this.cardCache, 10, 8, 130, 20);
			this.Place(this.multiplier, 150, 8, 130, 20);
			this.Place(this.bidCache, 290, 8, 130, 20);
			this.Place(this.bidSlot, 430, 8, 130, 20);
			this.Place(this.footerLabel2, 570, 8, 200, 20);
			this.Place(this.dealSlot, 10, 32, 760, 20);
			this.Place(this.statusLabel, 10, 215, 113, 20);
			this.Place(this.ownSeatLabel, 350, 515, 120, 20);
			this.Place(this.dateLabel, 660, 215, 113, 20);
			this.Place(this.labelCache, 128, 60, 20, 20);
			this.Place(this.footerLabel, 128, 560, 20, 20);
			this.Place(this.headerLabel, 635, 60, 20, 20);
			this.chatBufferSlot.BackgroundImageLayout = ImageLayout.Stretch;
			this.chatBufferSlot.Visible = false;
			this.Place(this.chatBufferSlot, 320, 515, 24, 24);
			this.Place(this.chatSlot, 340, 300, 100, 32);

			// Bidding: bid 1, 2, 3, or no bid.
			int x = 240;
			foreach (Button b in new Button[] { this.flagOne, this.flagTwo, this.flagThree, this.countSlot })
			{
				this.Place(b, x, 480, 85, 28);
				b.Visible = false;
				b.Click += new EventHandler(this.OnNextButtonClick);
				x += 90;
			}

			// Playing: play the raised cards, pass, hint.
			this.Place(this.contextMenu, 240, 478, 320, 32);
			this.contextMenu.Visible = false;
			this.Place(this.trickSlot, 0, 0, 100, 28, this.contextMenu);
			this.Place(this.handSlot, 105, 0, 100, 28, this.contextMenu);
			this.Place(this.scoreSlot, 210, 0, 100, 28, this.contextMenu);

			// Table chat and the window's own buttons on the right.
			this.currentItem.Multiline = true;
			this.currentItem.ReadOnly = true;
			this.currentItem.ScrollBars = ScrollBars.Vertical;
			this.Place(this.currentItem, 790, 60, 200, 480);
			this.Place(this.outputPath, 790, 550, 140, 24);
			this.Place(this.inputCache, 935, 548, 55, 28);
			this.Place(this.seatSlot, 790, 590, 97, 28);
			this.Place(this.roomSlot, 893, 590, 97, 28);
			this.Place(this.statusSlot, 790, 622, 97, 28);
			this.Place(this.deckCache, 893, 622, 97, 28);
			this.Place(this.titleSlot, 790, 654, 97, 28);
			this.Place(this.sessionSlot, 893, 660, 97, 20);
			this.Place(this.hintLabel, 790, 688, 97, 20);
			this.Place(this.resultLabel, 893, 688, 97, 20);
			this.lobbySlot.Interval = 500;

			this.chatSlot.Click += new EventHandler(this.HandleClosing);
			this.trickSlot.Click += new EventHandler(this.RebuildPageGrid);
			this.handSlot.Click += new EventHandler(this.HandleLoad);
			this.scoreSlot.Click += new EventHandler(this.ProcessPendingLoads);
			this.seatSlot.Click += new EventHandler(this.LayoutThumbnails);
			this.roomSlot.Click += new EventHandler(this.CollectPageImages);
			this.statusSlot.Click += new EventHandler(this.AnimateFormPosition);
			this.deckCache.Click += new EventHandler(this.CloseForm);
			this.titleSlot.Click += new EventHandler(this.HandleExitClick);
			this.sessionSlot.Click += new EventHandler(this.OnToggleButtonClick);
			this.hintLabel.Click += new EventHandler(this.ShowAboutMessage);
			this.resultLabel.Click += new EventHandler(this.OnPlaceholderClick);
			this.inputCache.Click += new EventHandler(this.BuildReport);
			this.currentItem.TextChanged += new EventHandler(this.RefreshListing);
			this.lobbySlot.Tick += new EventHandler(this.FlashFormWindow);
			// The window flashes while it is inactive; FlashWindow is a Windows call, so only there.
			if (Environment.OSVersion.Platform == PlatformID.Win32NT)
			{
				this.Deactivate += new EventHandler(this.StartTimer);
				this.Activated += new EventHandler(this.StopTimer);
			}
			this.MouseDown += new MouseEventHandler(this.OnPageMouseDown);
			this.KeyDown += new KeyEventHandler(this.HandleKeyDown);
			this.FormClosing += new FormClosingEventHandler(this.HandleFormClosing);

			this.KeyPreview = true;
			this.ClientSize = new System.Drawing.Size(1000, 720);
			this.Name = "MainForm";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void Place(Control c, int x, int y, int width, int height, Control parent = null)
		{
			c.SetBounds(x, y, width, height);
			(parent ?? this).Controls.Add(c);
		}

		#region 初始化

		/// <summary>
		///     初始化窗体
		/// </summary>
		public MainForm()
		{
			InitializeComponent();
			SelectControl(outputPath);
			// This is set before any listener is registered, so every packet handled later already
			// runs with it.
			SetCrossThreadCheck(false);
			((RoomCommandHandler)CreateSessionToken()).AddPacketListener(new CbGeneric<string, string, int, byte[]>(HandleLobbyPacket));
			((RoomCommandHandler)CreateSessionToken()).AddPacketReceivedListener(new CbGeneric<string, int, byte[]>(OnPacketReceived));
			configValue = new Multiplier();
		}

		#endregion

		public PageView Room
		{
			get { return room; }
			set
			{
				room = value;
				// Each of the three seat panels is given the same value.
				HandleIncomingPacket(firstUserControl, value);
				HandleIncomingPacket(onUserJoined, value);
				HandleIncomingPacket(onUserChanged, value);
			}
		}

		public DDZZhuoItem Player
		{
			get { return player; }
			set
			{
				player = value;
				HandleTableUpdate(firstUserControl, value);
				HandleTableUpdate(onUserJoined, value);
				HandleTableUpdate(onUserChanged, value);
			}
		}

		#region 事件定义部分

		private void OnPacketReceived(string userId, int informationType, byte[] info)
		{
			// Message types not listed here are ignored.
			switch (informationType)
			{
				case 251:
					HandleUserUpdate(userId, userId, informationType, info);
					break;
				case 253:
					HandleUserJoin(userId, informationType, info);
					break;

				#region 聊天室广播

				case 262:
					HandleChatMsg(userId, informationType, info);
					break;

				#endregion
			}
		}

		/// <summary>
		///     处理服务器发送的聊天室消息
		/// </summary>
		private void HandleChatMsg(string userId, int informationType, byte[] info)
		{
			// The first 4 bytes hold the sender id, and the chat content starts at offset 4.
			// Shorter payloads are dropped.
			if (info == null || info.Length < 4)
				return;
			int senderId = ReadInt32FromBytes(info, 0);
			ChatBoxContent Content = ((ICompactSerializer)GetDefaultSerializer()).Deserialize<ChatBoxContent>(info, 4);
			if (Content == null) return;
			DDZUserItem sender = (DDZUserItem)FindPlayerByUserId(Player, senderId.ToString());
			// Chat from anyone not seated at this table is not shown.
			if (sender == null) return;
			string Title = (string)FormatText(Resources3.StringTable.GetString(7442), GetPlayerNick(sender), GetPlayerUserId(sender));
			ShowTimestamp(Title, new DateTime?(GetCurrentTime()), Content, GetHighlightColor());
		}

		/// <summary>
		///     Appends the title with the time, then the message, to the table's chat log.
		/// </summary>
		private void ShowTimestamp(string Title, DateTime? Date, ChatBoxContent Content, System.Drawing.Color Color)
		{
			string time;
			if (Date != null)
				time = Date.ToString();
			else
				time = DateTime.Now.ToLongTimeString();
			SetCaptionText(currentItem, JoinStrings(new string[] { (string)GetCaptionText(currentItem), Resources3.StringTable.GetString(0x8aa), (string)FormatText(Resources3.StringTable.GetString(2138), Title, time), Resources3.StringTable.GetString(0x6fd6), Content.Text }));
		}

		/// <summary>
		///     更新游戏者信息【该游戏者加入桌子】
		/// </summary>
		private void HandleUserJoin(string userId, int informationType, byte[] info)
		{
			try
			{
				DDZUserItem NewUser = ((ICompactSerializer)GetDefaultSerializer()).Deserialize<DDZUserItem>(info, 0);
				if (NewUser == null) return;
				// Joins for another room or another table are ignored.
				if (IsDifferentString(GetTableRoomId(Player), GetPlayerRoomId(NewUser)) || GetTableIndex(Player) != GetPlayerTableIndex(NewUser))
					return;
				AssignPlayerToSeat(Player, GetPlayerSeatIndex(NewUser), NewUser);
				// The joining player is refreshed first, then every seated player, so all panels
				// reflect the new seating.
				NotifyUserChanged(NewUser, ReadPendingCount(Room));
				foreach (DDZUserItem User in Player.DDZUserItems)
				{
					NotifyUserChanged(User, ReadPendingCount(Room));
				}
			}
			catch
			{
			}
		}

		/// <summary>
		///     处理大厅消息
		/// </summary>
		private void HandleLobbyPacket(string userId, string targetId, int informationType, byte[] info)
		{
			// Any failure while decoding or updating is swallowed, so a bad lobby packet never
			// reaches the caller.
			try
			{
				int UserIdx;
				switch (informationType)
				{
					case 33:
						HandleUserUpdate(userId, targetId, informationType, info);
						break;
					case 31:
						HandleUserExit(userId, targetId, informationType, info);
						break;
					case 25:
						ResetAllUserStates(userId, targetId, informationType, info);
						break;
					case 34:
						JionOrExitHSZhuoPacket packet = ((ICompactSerializer)GetDefaultSerializer()).Deserialize<JionOrExitHSZhuoPacket>(info, 0);
						if (IsDifferentString(GetJoinExitRoomId(packet), GetTableRoomId(Player)))
							return;
						if (GetTableIndex(Player) != GetJoinExitTableIndex(packet))
							return; //只接受同一桌的桌子
						DDZUserItem seatUser = (DDZUserItem)FindPlayerBySeat(Player, GetJoinExitSeatIndex(packet));
						// No one is recorded in that seat, so only the panel for the seat number
						// in the packet is cleared.
						if (seatUser == null)
						{
							BroadcastUserSlot(null, GetJoinExitSeatIndex(packet), ReadPendingCount(Room));
						}
						else
						{
							// Stops at the first matching user id. Removing an entry shifts the
							// later indexes, so the loop must not continue after RemovePlayerAt.
							for (UserIdx = 0; UserIdx < GetPlayerCount(Player.DDZUserItems); UserIdx++)
							{
								if (!IsSameString(GetPlayerUserId(Player.DDZUserItems[UserIdx]), GetPlayerUserId(seatUser))) continue;
								BroadcastUserSlot(null, GetPlayerSeatIndex(Player.DDZUserItems[UserIdx]), ReadPendingCount(Room));
								RemovePlayerAt(Player.DDZUserItems, UserIdx);
								break;
							}
						}
						// Refreshes the players still seated after the leaver's panel was cleared.
						foreach (DDZUserItem t in Player.DDZUserItems)
						{
							NotifyUserChanged(t, ReadPendingCount(Room));
						}
						break;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		///     更新游戏者信息【该游戏者信息改变】
		/// </summary>
		private void HandleUserUpdate(string userId, string targetId, int informationType, byte[] info)
		{
			// HandleUserUpdate has no try of its own. A failure is swallowed when it is called
			// from HandleLobbyPacket, but it propagates when it is called from OnPacketReceived.
			DDZUserItem NewUser = ((ICompactSerializer)GetDefaultSerializer()).Deserialize<DDZUserItem>(info, 0);
			if (NewUser == null) return;
			if (IsDifferentString(GetTableRoomId(Player), GetPlayerRoomId(NewUser)))
				return;
			if (GetTableIndex(Player) != GetPlayerTableIndex(NewUser))
				return; //只接受同一桌的桌子
			AddPlayerToTable(Player, NewUser);
			NotifyUserChanged(NewUser, ReadPendingCount(Room));
			foreach (DDZUserItem User in Player.DDZUserItems)
			{
				NotifyUserChanged(User, ReadPendingCount(Room));
			}
		}

		/// <summary>
		///     更新游戏者信息【该游戏者退出桌子】
		/// </summary>
		private void HandleUserExit(string userId, string targetId, int informationType, byte[] info)
		{
			DDZUserItem ExitUser = ((ICompactSerializer)GetDefaultSerializer()).Deserialize<DDZUserItem>(info, 0);
			if (ExitUser == null) return;
			if (IsDifferentString(GetTableRoomId(Player), GetPlayerRoomId(ExitUser)))
				return;
			if (GetTableIndex(Player) != GetPlayerTableIndex(ExitUser))
				return; //只接受同一桌的桌子
			NotifyUserChanged(ExitUser, ReadPendingCount(Room));
			foreach (DDZUserItem t in Player.DDZUserItems)
			{
				NotifyUserChanged(t, ReadPendingCount(Room));
			}
		}

		/// <summary>
		///     更新游戏者信息【重置所有游戏者的状态】
		/// </summary>
		private void ResetAllUserStates(string userId, string targetId, int informationType, byte[] info)
		{
			// The table index is read from the first 4 bytes, and targetId is matched against the
			// room id.
			int tableIndex = ReadInt32FromBytes(info, 0);
			if (!IsSameString(targetId, GetTableRoomId(Player)))
				return;
			if (tableIndex != GetTableIndex(Player)) return;    //只接受同一桌的桌子
			foreach (DDZUserItem User in Player.DDZUserItems)
			{
				// Clears every seated player's state to None before redrawing that player's panel.
				SetPlayerState(User, DDZState.None);
				NotifyUserChanged(User, ReadPendingCount(Room));
			}
		}

		#endregion

		#region 视图显示部分

		/// <summary>
		///     更新游戏者信息
		/// </summary>
		private void NotifyUserChanged(DDZUserItem _Content, int MySeat)
		{
			BroadcastUserSlot(_Content, GetPlayerSeatIndex(_Content), MySeat);
		}

		/// <summary>
		///     更新游戏者信息
		/// </summary>
		/// <param name="_Content">用户信息</param>
		/// <param name="SeatOrder">用户座位信息</param>
		/// <param name="MySeat">本人的座位信息</param>
		private void BroadcastUserSlot(DDZUserItem _Content, int SeatOrder, int MySeat)
		{
			// A null _Content for this client's own seat is still passed to AttachPlayer.
			if (SeatOrder == MySeat)
				AttachPlayer(Room, _Content);
			//按本人座位修正显示顺序
			int delta = 2 - MySeat - 1;
			// A seat count of zero would divide by zero below. Only indexes 0 to 2 have a panel;
			// any other index is ignored.
			int seatCount = ReadStateCode(ReadCurrentItem(Room));
			int _Index = (SeatOrder + delta + seatCount) % seatCount;
			switch (_Index)
			{
				case 0:
					HandleUserEnter(firstUserControl, _Content);
					break;
				case 1:
					HandleUserEnter(onUserJoined, _Content);
					break;
				case 2:
					HandleUserEnter(onUserChanged, _Content);
					break;
			}
		}

		#endregion
	}
}
