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
		private object cardControls;
		private Multiplier configValue;
		private object cardData;
		private object dataSource;
		private object alphabet;
		private object dealerCards;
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
		private object disposable;
		private object bottomCards;
		private object multiplier;
		private object bidCache;
		private object seatCache;
		private object cardCache;
		private object trickCache;
		private object scoreCache;
		private object chatCache;
		private object inputCache;
		private object headerLabel;
		private object footerLabel;
		private object labelCache;
		private object deckCache;
		private object outputPath;
		private object roomCache;
		private object sessionSlot;
		private object seatSlot;
		private object handSlot;
		private object trickSlot;
		private object scoreSlot;
		private object chatSlot;
		private object contextMenu;
		private object flagOne;
		private object flagTwo;
		private object flagThree;
		private object deckSlot;
		private object bidSlot;
		private object commandTarget;
		private object statusSlot;
		private object roomSlot;
		private object dealSlot;
		private object footerLabel2;
		private object titleSlot;
		private object hintLabel;
		private object resultLabel;
		private object dateLabel;
		private object countSlot;
		private object chatBufferSlot;
		private object lobbySlot;
		private object currentItem;
		private object onUserChanged;
		private object onUserJoined;
		private object firstUserControl;
		private object statusLabel;
		private object gLagtR7Z5q;

		[DllImport("user32.dll")]
		public static extern bool FlashWindow(IntPtr hWnd, bool bInvert);

		[DllImport("user32.dll")]
		public static extern IntPtr LoadCursorFromFile(string fileName);

		[DllImport("user32.dll")]
		public static extern IntPtr SetCursor(IntPtr cursor);

		[DllImport("user32.dll")]
		public static extern uint DestroyCursor(IntPtr cursor);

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
			((RoomCommandHandler)CreateSessionToken()).AddMessageListener(new CbGeneric<string, int, byte[]>(OnPacketReceived));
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

		private void ShowTimestamp(string Title, DateTime? Date, ChatBoxContent Content, System.Drawing.Color Color)
		{
			if (Date != null)
				Date.ToString();
			else
				DateTime.Now.ToLongTimeString();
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
