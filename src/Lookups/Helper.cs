using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Lookups;
using Storage3;
using Channels3;
using Callbacks2;
using Manina.Windows.Forms;
using Messaging14;
using Handlers3;
using ZenroNex.Records;

namespace Lookups
{
	internal interface IItemProvider
	{
		Catalog.IMessageHandler FindItem(int iid);
	}
}

namespace Storage3
{
	internal struct SlotBuffer
	{
		public int Capacity;

		public Fixtures.Carrier[] Items;
	}
}

namespace Callbacks2
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal delegate Dictionary<Guid, bool> GuidFlagMapProvider();
}

namespace Messaging14
{
	internal interface IMessage : ICloneable
	{
		string UserID { get; set; }

		string DestUserID { get; set; }

		int MessageType { get; set; }

		int MessageID { get; set; }

		[SpecialName]
		SOLTADEX.Communication.Basic.ClientType GetClientKind();

		[SpecialName]
		void SetClientKind(SOLTADEX.Communication.Basic.ClientType clientType);
	}
}

namespace Handlers3
{
	internal interface IRequestHandler
	{
		void HandleInformation(string who, int id, byte[] data);


		byte[] HandleQuery(string who, int id, byte[] data);
	}
}

namespace Channels3
{
	internal interface IClientSession : ICloneable, IMessage
	{
		[SpecialName]
		StringCodec.IStringCodec GetSessionInfo();
	}
}

namespace Manina.Windows.Forms
{
	public enum CacheMode
	{
		OnDemand,
		Continuous
	}

	public enum CacheState
	{
		Unknown,
		Cached,
		Error
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	public delegate void ColumnClickEventHandler(object sender, ColumnClickEventArgs e);

	[EditorBrowsable(EditorBrowsableState.Never)]
	public delegate void ColumnHoverEventHandler(object sender, ColumnHoverEventArgs e);

	[Flags]
	public enum ColumnState
	{
		None = 0,
		Hovered = 1,
		SeparatorHovered = 2,
		SeparatorSelected = 4
	}

	public enum ColumnType
	{
		Name,
		DateAccessed,
		DateCreated,
		DateModified,
		FileType,
		FileName,
		FilePath,
		FileSize,
		Dimensions,
		Resolution,
		ImageDescription,
		EquipmentModel,
		DateTaken,
		Artist,
		Copyright,
		ExposureTime,
		FNumber,
		ISOSpeed,
		ShutterSpeed,
		Aperture,
		UserComment
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	public delegate void ColumnWidthChangedEventHandler(object sender, ColumnEventArgs e);

	[EditorBrowsable(EditorBrowsableState.Never)]
	public delegate void DropFilesEventHandler(object sender, DropFileEventArgs e);

	[EditorBrowsable(EditorBrowsableState.Never)]
	public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

	[EditorBrowsable(EditorBrowsableState.Never)]
	public delegate void ItemDoubleClickEventHandler(object sender, ItemClickEventArgs e);

	public enum ItemDrawOrder
	{
		ItemIndex,
		ZOrder,
		HoveredNormalSelected,
		HoveredSelectedNormal,
		NormalHoveredSelected,
		NormalSelectedHovered,
		SelectedHoveredNormal,
		SelectedNormalHovered
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	public delegate void ItemHoverEventHandler(object sender, ItemHoverEventArgs e);

	[Flags]
	public enum ItemState
	{
		None = 0,
		Selected = 1,
		Focused = 2,
		Hovered = 4
	}

	public enum ItemVisibility
	{
		NotVisible,
		PartiallyVisible,
		Visible
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	public delegate void RetrieveVirtualItemDetailsEventHandler(object sender, VirtualItemDetailsEventArgs e);

	[EditorBrowsable(EditorBrowsableState.Never)]
	public delegate void RetrieveVirtualItemImageEventHandler(object sender, VirtualItemImageEventArgs e);

	[EditorBrowsable(EditorBrowsableState.Never)]
	public delegate void RetrieveVirtualItemThumbnailEventHandler(object sender, VirtualItemThumbnailEventArgs e);

	[EditorBrowsable(EditorBrowsableState.Never)]
	public delegate void ThumbnailCachedEventHandler(object sender, ThumbnailCachedEventArgs e);

	[EditorBrowsable(EditorBrowsableState.Never)]
	public delegate void ThumbnailCachingEventHandler(object sender, ItemEventArgs e);

	public enum UseEmbeddedThumbnails
	{
		Always,
		Auto,
		Never
	}

	public enum View
	{
		Details,
		Gallery,
		Pane,
		Thumbnails
	}
}

namespace VeldeLia
{
	[Serializable]
	[Flags]
	public enum AccountLevel
	{
		None = 1,
		One = 2,
		Two = 4,
		Three = 8,
		Four = 16,
		Five = 32,
		Drill = 64,
		DoubleDrill = 128,
		ThreeDrill = 256,
		FourDrill = 512,
		FileDrill = 1024,
		Crown = 2048,
		TwoCrown = 4096,
		ThreeCrown = 8192,
		FourCrown = 16384,
		FiveCrown = 32768
	}

	[Serializable]
	[Flags]
	public enum AddFriendResult
	{
		Succeed = 0,
		FriendNotExist = 1
	}

	public enum ArbitrationState
	{
		WaitArbitration,
		Refuse,
		BuyerDisappear,
		BuyerAbuse,
		BuyerThreat,
		BuyerNoRequirement,
		BuyerTiQianShouHuo,
		BuyerOther,
		SelerDisappear,
		SelerAbuse,
		SelerThreat,
		SelerOther,
		SystemRefuse,
		SelerNoYC
	}

	public static class BroadcastTypes
	{
		public const int BroadcastChat = 0;

		public const int SomeoneJoinGroup = 1;

		public const int SomeoneQuitGroup = 2;

		public const int GroupDeleted = 3;

		public const int BroadcastRoomChat = 4;

		public const int SomeoneJoinRoom = 5;

		public const int SomeoneQuitRoom = 6;

		public const int SubRoomDeleted = 7;

		public const int SubRoomCreated = 8;

		public const int SetMicroState = 9;

		public const int SetQueState = 10;

		public const int SetUserInRoomOP = 11;

		public const int UserQueState = 12;

		public const int TalkModeState = 13;

		public const int ReleaseTask = 14;

		public const int SubRoomInfoChanged = 15;

		public const int RoomInfoChanged = 16;

		public const int RoomBroadcast = 17;

		public const int HSJionRoom = 18;

		public const int HSReady = 19;

		public const int HSExitRoom = 20;

		public const int HSFinished = 21;

		public const int HSJionZhuo = 22;

		public const int HSExitZhuo = 23;

		public const int HSSelerChanged = 24;

		public const int HSZhuoFinished = 25;

		public const int SystemBroadcast = 26;

		public const int DDZJionRoom = 30;

		public const int DDZReady = 31;

		public const int DDZExitRoom = 32;

		public const int DDZJionZhuo = 33;

		public const int DDZExitZhuo = 34;

		public const int OtherReleaseTask = 35;

		public const int ReleaseTaskChanged = 36;

		public const int OtherReleaseTaskChanged = 37;

		public const int ReleaseHongBaoTask = 38;
	}

	public enum CertOverride
	{
		Mismatch = 2,
		Time = 4,
		Untrusted = 1
	}

	[Serializable]
	[Flags]
	public enum ChangePasswordResult
	{
		Succeed = 0,
		OldPasswordWrong = 1,
		UserNotExist = 2,
		PwdProtectError = 3
	}

	[Serializable]
	[Flags]
	public enum CreateGroupResult
	{
		Succeed = 0,
		GroupExisted = 1,
		GroupMax = 2,
		ErrorCreate = 3
	}

	public enum DDZRoomType
	{
		DDZ10,
		DDZ20,
		DDZ100,
		DDZ200
	}

	public enum DDZState
	{
		None,
		Readyed,
		Working,
		Finished
	}

	[Serializable]
	[Flags]
	public enum DataAction
	{
		AddNew = 1,
		UpDate = 2,
		Remove = 4,
		Notify = 8,
		Refresh = 16,
		Sync = 32,
		AddOrUpdate = 64
	}

	public enum DisputeTaskState
	{
		None,
		ApplyCancel,
		AgreeCancel,
		Refuse,
		IsLookAutoAgree
	}

	public enum DockHideType
	{
		None,
		Top,
		Left,
		Right
	}

	public enum DouType
	{
		None,
		ChongZhi,
		JieDan,
		FaDan,
		CancelJieDan,
		CancelFaDan,
		HuShua,
		ForcedCancel,
		ToGameJinBi,
		GameJinBiToDou,
		Arbitration,
		HongBaoTask,
		SysFanDou
	}

	public enum GIErrorType
	{
		None,
		LogoutRoom,
		AccountExsit
	}

	public enum GrabTaskState
	{
		Request,
		Agree,
		Reject,
		Busy,
		Error,
		TaskExpire,
		SelerOffLine,
		IsDoneInMonth,
		Cancel,
		NoMoney,
		NoPower,
		HasWorking,
		AccountError
	}

	public enum HBType
	{
		None,
		Normal,
		PinRenPin
	}

	public enum HSAddrType
	{
		All,
		Huadong,
		HuaNan,
		HuaZhong,
		HuaBei,
		XiBei,
		XiNan,
		DongBei
	}

	public enum HSRoomType
	{
		HS0_100,
		HS100_200,
		HS200_300,
		HS300_500,
		HS500_800,
		HSBig800
	}

	public enum HSWorkState
	{
		None,
		WaitReady,
		Readyed,
		Working,
		WaitFinish,
		Finished
	}

	[Serializable]
	public enum JionHResult
	{
		Success,
		NeedPassword,
		VisitorNoJion,
		PasswordError,
		Forbid,
		NoExist
	}

	[Serializable]
	[Flags]
	public enum JoinGroupResult
	{
		Succeed = 0,
		GroupNotExist = 1
	}

	public enum LogType
	{
		Normal,
		Manage
	}

	public enum LoginType
	{
		None,
		LoginByPwd,
		LoginIS,
		LoginQT
	}

	public enum LongPayTouchState
	{
		Touch,
		Agree,
		Refuse,
		Cancel
	}

	public enum MTShowType
	{
		RecvHall,
		RecvMgr,
		SendMgr,
		UserCenter,
		MgrCenter
	}

	[Serializable]
	[Flags]
	public enum MemberVIP
	{
		None = 0,
		Member = 1,
		Guest = 2,
		SubMgr = 7,
		MainMgr = 8,
		SubAdmin = 13,
		Admin = 15
	}

	public enum MultiType
	{
		Audio,
		Video,
		AudioVideo
	}

	public enum MyProtocol
	{
		TCP = 6,
		UDP = 17,
		Unknown = -1
	}

	[Serializable]
	[Flags]
	public enum OtherTaskPlatform
	{
		ZhuCe,
		MeiliShuo,
		Mogujie,
		PaiPai
	}

	[Serializable]
	[Flags]
	public enum QueueSpeekMicroState
	{
		None = 0,
		ControlMicro = 1
	}

	[Serializable]
	[Flags]
	public enum QueueSpeekState
	{
		CanQueue = 0,
		NoQueue = 1
	}

	public enum ReleaseTaskState
	{
		Showing,
		Cancel,
		Finished,
		Working,
		Normal = Showing,
		Release = Showing
	}

	public enum ScoreType
	{
		VerySatisfied,
		Satisfied,
		General,
		VeryPoor,
		Cheat
	}

	public enum TBAccountLevel
	{
		None,
		One,
		Two,
		Three,
		Four,
		Five,
		Drill,
		TwoDrill,
		ThreeDrill,
		FourDrill,
		FiveDrill,
		Crown,
		TwoCrown,
		ThreeCrown,
		FourCrown,
		FiveCrown
	}

	[Serializable]
	[Flags]
	public enum TalkMode
	{
		AllSpeek = 0,
		AdminSpeek = 1,
		QueueSpeek = 2
	}

	[Serializable]
	[Flags]
	public enum TaskEquipment
	{
		PC,
		Phone
	}

	[Serializable]
	[Flags]
	public enum TaskPayMethods
	{
		LongRange,
		Advance
	}

	[Serializable]
	[Flags]
	public enum TaskPlatform
	{
		Taobao,
		JingDong,
		HongBao,
		TBLiuLiang,
		JDLiuLiang
	}

	[Serializable]
	[Flags]
	public enum TaskRequrie
	{
		Package = 1,
		Evaluation = 2,
		RouteSearch = 4,
		Share = 8,
		ShoppingCart = 16,
		WangWang = 32,
		LookThrough = 64,
		ModifyPrice = 128,
		RealNameAuthe = 256,
		PlatformSecurity = 512,
		Sign = 1024,
		SpecifiedArea = 2048,
		Comparison = 4096,
		StoreUp = 8192,
		NoChaPing = 16384
	}

	[Serializable]
	[Flags]
	public enum TaskState
	{
		Working,
		BuyerApplyCancel,
		SellerAgree,
		BuyerPayed,
		SelerSended,
		BuyerSign,
		Success,
		ForceCancel
	}

	[Serializable]
	[Flags]
	public enum TsNetDataTablesType
	{
		Default = 0,
		JionRoom = 1,
		SubRooms = 2
	}

	public enum UPISeachType
	{
		None,
		NickError,
		SendTaskMgr,
		RecvTaskMgr,
		MgrMgr,
		Lock
	}

	public enum UnhandleMessageType
	{
		Friend,
		TBGroup
	}

	public enum UserPower
	{
		None = 0,
		RecvTask = 1,
		SendTask = 2,
		Verify = 4,
		Recharge = 8,
		ManagerRecvTask = 16,
		ManagerSendTask = 32,
		ManagerMgr = 64,
		Admin = 128,
		RecvAdvanceTask = 256,
		NotSendAdvanceTask = 512,
		RecvJD = 8192,
		SendJD = 0x4000,
		RecvLL = 0x8000,
		SendLL = 0x10000
	}

	public enum UserStateInRoomCmd
	{
		None,
		TalkMode,
		Speek,
		SendPic,
		SendText,
		MemberVip,
		UserNick,
		IsLook,
		UserGener
	}

	[Serializable]
	[Flags]
	public enum VerifyState
	{
		None,
		WaitVerify,
		Verifing,
		Faild,
		Success,
		Lock
	}

	public enum WaitResult
	{
		Wait,
		Success,
		Faild,
		TimeOut,
		Cancel
	}
}

namespace VeldeLia.Core
{
	public interface IChatRecordPersister
	{
		void InsertChatMessageRecord(ChatMessageRecord record);

		ChatRecordPage GetChatRecordPage(ChatRecordTimeScope timeScope, string myID, string friendID, int pageSize, int pageIndex);

		ChatRecordPage GetGroupChatRecordPage(ChatRecordTimeScope timeScope, string groupID, int pageSize, int pageIndex);
	}

	public interface IRemotingService : IChatRecordPersister
	{
		string Register(TBUser user);
	}

	public enum RegisterResult
	{
		Succeed,
		Existed,
		Error
	}
}

namespace VeldeLia.Games
{
	public enum ChatSoundType
	{
		CS1000,
		CS1001,
		CS1002,
		CS1003,
		CS1004,
		CS1005,
		CS1006,
		CS1007,
		CS1008,
		CS1009,
		CS1010,
		CS1011
	}

	public enum Guize
	{
		YiZhang,
		DuiZi,
		[Description("N1.wav")]
		N1,
		[Description("N2.wav")]
		N2,
		[Description("N3.wav")]
		N3,
		[Description("N4.wav")]
		N4,
		[Description("N5.wav")]
		N5,
		[Description("N6.wav")]
		N6,
		[Description("N7.wav")]
		N7,
		[Description("N8.wav")]
		N8,
		[Description("N9.wav")]
		N9,
		[Description("N10.wav")]
		N10,
		[Description("N11.wav")]
		N11,
		[Description("N12.wav")]
		N12,
		[Description("N13.wav")]
		N13,
		[Description("N14.wav")]
		N14,
		[Description("N15.wav")]
		N15,
		[Description("BaoJing1.wav")]
		BaoJing1,
		[Description("BaoJing2.wav")]
		BaoJing2,
		[Description("BuJiaBei.wav")]
		BuJiaBei,
		[Description("BuYao1.wav")]
		BuYao1,
		[Description("BuYao2.wav")]
		BuYao2,
		[Description("BuYao3.wav")]
		BuYao3,
		[Description("BuYao4.wav")]
		BuYao4,
		[Description("DaNi1.wav")]
		DaNi1,
		[Description("DaNi2.wav")]
		DaNi2,
		[Description("DaNi3.wav")]
		DaNi3,
		[Description("Dui1.wav")]
		Dui1,
		[Description("Dui2.wav")]
		Dui2,
		[Description("Dui3.wav")]
		Dui3,
		[Description("Dui4.wav")]
		Dui4,
		[Description("Dui5.wav")]
		Dui5,
		[Description("Dui6.wav")]
		Dui6,
		[Description("Dui7.wav")]
		Dui7,
		[Description("Dui8.wav")]
		Dui8,
		[Description("Dui9.wav")]
		Dui9,
		[Description("Dui10.wav")]
		Dui10,
		[Description("Dui11.wav")]
		Dui11,
		[Description("Dui12.wav")]
		Dui12,
		[Description("Dui13.wav")]
		Dui13,
		[Description("Feiji.wav")]
		Feiji2,
		[Description("Feiji.wav")]
		Feiji3,
		[Description("Feiji.wav")]
		Feiji4,
		[Description("Feiji.wav")]
		Feiji5,
		[Description("Feiji.wav")]
		Feiji2Dai2,
		[Description("Feiji.wav")]
		Feiji3Dai3,
		[Description("Feiji.wav")]
		Feiji4Dai4,
		[Description("Feiji.wav")]
		Feiji5Dai5,
		[Description("Feiji.wav")]
		Feiji2Dai2Dui,
		[Description("Feiji.wav")]
		Feiji3Dai3Dui,
		[Description("Feiji.wav")]
		Feiji4Dai4Dui,
		[Description("Feiji.wav")]
		Feiji6,
		[Description("JiaBei.wav")]
		JiaBei,
		[Description("LianDui.wav")]
		LianDui,
		[Description("SanDaiYi.wav")]
		SanDaiYi,
		[Description("SanDaiYiDui.wav")]
		SanDaiYiDui,
		[Description("SanGe.wav")]
		SanGe,
		[Description("Shunzi.wav")]
		Shunzi,
		[Description("SiDaiEr.wav")]
		SiDaiEr,
		[Description("SiDaiLiangDui.wav")]
		SiDaiLiangDui,
		[Description("SuperDouble.wav")]
		SuperDouble,
		[Description("WangZha.wav")]
		WangZha,
		[Description("ZhaDan.wav")]
		ZhaDan,
		[Description("ZhuaDiZhu.wav")]
		ZhuaDiZhu,
		[Description("BuJiao.wav")]
		BuJiao,
		[Description("BuQiang.wav")]
		BuQiang,
		[Description("JiaoDiZhu.wav")]
		JiaoDiZhu,
		[Description("MingPai.wav")]
		MingPai,
		[Description("QiangDiZhu0.wav")]
		QiangDiZhu0,
		[Description("QiangDiZhu1.wav")]
		QiangDiZhu1,
		[Description("QiangDiZhu2.wav")]
		QiangDiZhu2
	}
}

namespace VeldeLia.MTalk
{
	public delegate void Action();

	public delegate void Action<T>(T obj);

	public delegate void Action<T1, T2>(T1 arg1, T2 arg2);

	public delegate void Action<T1, T2, T3>(T1 arg1, T2 arg2, T3 arg3);

	public delegate void Action<T1, T2, T3, T4>(T1 arg1, T2 arg2, T3 arg3, T4 arg4);

	public delegate TResult Func<TResult>();

	public delegate TResult Func<T, TResult>(T arg);

	public delegate TResult Func<T1, T2, TResult>(T1 arg1, T2 arg2);

	public delegate TResult Func<T1, T2, T3, TResult>(T1 arg1, T2 arg2, T3 arg3);

	public delegate int HookProc(int code, IntPtr wParam, IntPtr lParam);

	public enum HookType
	{
		WH_JOURNALRECORD,
		WH_JOURNALPLAYBACK,
		WH_KEYBOARD,
		WH_GETMESSAGE,
		WH_CALLWNDPROC,
		WH_CBT,
		WH_SYSMSGFILTER,
		WH_MOUSE,
		WH_HARDWARE,
		WH_DEBUG,
		WH_SHELL,
		WH_FOREGROUNDIDLE,
		WH_CALLWNDPROCRET,
		WH_KEYBOARD_LL,
		WH_MOUSE_LL
	}

	public enum PeopleState
	{
		None,
		Ready
	}

	public enum VirtualKeys
	{
		VK_SHIFT = 16,
		VK_CONTROL,
		VK_MENU,
		VK_PAUSE,
		VK_CAPITAL
	}

	[Flags]
	public enum WindowStyles : uint
	{
		WS_BORDER = 8388608u,
		WS_CAPTION = 12582912u,
		WS_CHILD = 1073741824u,
		WS_CHILDWINDOW = 1073741824u,
		WS_CLIPCHILDREN = 33554432u,
		WS_CLIPSIBLINGS = 67108864u,
		WS_DISABLED = 134217728u,
		WS_DLGFRAME = 4194304u,
		WS_GROUP = 131072u,
		WS_HSCROLL = 1048576u,
		WS_ICONIC = 536870912u,
		WS_MAXIMIZE = 16777216u,
		WS_MAXIMIZEBOX = 65536u,
		WS_MINIMIZE = 536870912u,
		WS_MINIMIZEBOX = 131072u,
		WS_OVERLAPPED = 0u,
		WS_OVERLAPPEDWINDOW = 13565952u,
		WS_POPUP = 2147483648u,
		WS_POPUPWINDOW = 2156396544u,
		WS_SIZEBOX = 262144u,
		WS_SYSMENU = 524288u,
		WS_TABSTOP = 65536u,
		WS_THICKFRAME = 262144u,
		WS_TILED = 0u,
		WS_TILEDWINDOW = 13565952u,
		WS_VISIBLE = 268435456u,
		WS_VSCROLL = 2097152u
	}
}
