using ZenroNex.Controls;
using VeldeLia;
using VeldeLia.Models;
using VeldeLia.MTalk;
using System;

namespace RoomCommands
{
    internal partial class RoomCommandHandler : ModelEntity<RoomCommandHandler>
    {
        /// <summary>
        /// Every helper here casts the untyped target to one fixed type. Any other type throws
        /// InvalidCastException, and a null target throws NullReferenceException on the member
        /// access.
        /// </summary>
        internal static void SetTempPageStartTime(object target, DateTime datetime)
        {
            ((ReleasedTaskTempPage)target).StartTime = datetime;
        }

        internal static void SetTempPageEndTime(object target, DateTime datetime)
        {
            ((ReleasedTaskTempPage)target).EndTime = datetime;
        }

        /// <summary>
        /// The (string) cast passes null through unchanged, but a boxed non-string value throws
        /// InvalidCastException rather than being converted with ToString.
        /// </summary>
        internal void SetReleasedPageUserId(object target, object value)
        {
            ((ReleasedTaskPage)target).UserID = (string)value;
        }

        internal static void SetReleasedPageAccountLevel(object target, AccountLevel val)
        {
            ((ReleasedTaskPage)target).AccountLevel = val;
        }

        internal static void SetReleasedPageTaskEquipment(object target, TaskEquipment val)
        {
            ((ReleasedTaskPage)target).TaskEquipment = val;
        }

        internal static void SetReleasedPagePayMethods(object target, TaskPayMethods val)
        {
            ((ReleasedTaskPage)target).TaskPayMethods = val;
        }

        internal void SetReleasedPagePageIndex(object target, int num)
        {
            ((ReleasedTaskPage)target).PageIndex = num;
        }

        internal static void SetReleasedPageTaskPlatform(object target, TaskPlatform val)
        {
            ((ReleasedTaskPage)target).TaskPlatform = val;
        }

        internal static void SetOtherReleasedPageUserId(object target, object value)
        {
            ((OtherReleasedTaskPage)target).UserID = (string)value;
        }

        internal static void SetOtherReleasedPageTaskEquipment(object target, TaskEquipment val)
        {
            ((OtherReleasedTaskPage)target).TaskEquipment = val;
        }

        internal static void SetOtherReleasedPagePageIndex(object target, int num)
        {
            ((OtherReleasedTaskPage)target).PageIndex = num;
        }

        internal void SetReleasedPageStartTime(object target, DateTime datetime)
        {
            ((ReleasedTaskPage)target).StartTime = datetime;
        }

        internal void SetReleasedPageEndTime(object target, DateTime datetime)
        {
            ((ReleasedTaskPage)target).EndTime = datetime;
        }

        internal void SetReleasedPageIsMy(object target, bool flag)
        {
            ((ReleasedTaskPage)target).IsMy = flag;
        }

        internal void SetTaskPageUserId(object target, object value)
        {
            ((TaskPage)target).UserID = (string)value;
        }

        internal void SetTaskPageKey(object target, object value)
        {
            ((TaskPage)target).Key = (string)value;
        }

        internal void SetTaskPageStartTime(object target, DateTime datetime)
        {
            ((TaskPage)target).StartTime = datetime;
        }

        internal void SetTaskPageEndTime(object target, DateTime datetime)
        {
            ((TaskPage)target).EndTime = datetime;
        }

        internal void SetTaskPageIsFinished(object target, bool flag)
        {
            ((TaskPage)target).IsFinished = flag;
        }

        internal void SetTaskPagePageIndex(object target, int num)
        {
            ((TaskPage)target).PageIndex = num;
        }

        /// <summary>
        /// TaskPage spells this property IsBuyser, so the helper name and the property name differ.
        /// </summary>
        internal void SetTaskPageIsBuyer(object target, bool flag)
        {
            ((TaskPage)target).IsBuyser = flag;
        }

        internal void SetTaskPageTaskPlatform(object target, TaskPlatform val)
        {
            ((TaskPage)target).TaskPlatform = val;
        }

        internal void SetOtherTaskPageUserId(object target, object value)
        {
            ((OtherTaskPage)target).UserID = (string)value;
        }

        internal void SetOtherTaskPageStartTime(object target, DateTime datetime)
        {
            ((OtherTaskPage)target).StartTime = datetime;
        }

        internal void SetOtherTaskPageEndTime(object target, DateTime datetime)
        {
            ((OtherTaskPage)target).EndTime = datetime;
        }

        internal void SetOtherTaskPageIsFinished(object target, bool flag)
        {
            ((OtherTaskPage)target).IsFinished = flag;
        }

        internal void SetOtherTaskPagePageIndex(object target, int num)
        {
            ((OtherTaskPage)target).PageIndex = num;
        }

        internal void SetOtherTaskPageIsBuyser(object target, bool flag)
        {
            ((OtherTaskPage)target).IsBuyser = flag;
        }

        internal void SetRoomGroupRoomId(object target, object value)
        {
            ((RoomGroup)target).RoomID = (string)value;
        }

        /// <summary>
        /// Reads the single byte at index num; any nonzero byte gives true. A null array throws
        /// ArgumentNullException, and num outside 0..Length-1 throws ArgumentOutOfRangeException.
        /// </summary>
        internal bool ReadBoolFromBytes(object bytes, int num)
        {
            return BitConverter.ToBoolean((byte[])bytes, num);
        }

        internal static object GetControlChildren(object target)
        {
            // This is the control's own live collection, not a snapshot, so later adds and removes
            // show through it.
            return ((System.Windows.Forms.Control)target).Controls;
        }

        internal static object GetLayoutElementsEnumerator(object target)
        {
           // Control.ControlCollection derives from ArrangedElementCollection, so the result of
           // GetControlChildren can be passed here. Adding or removing controls while enumerating
           // can make the enumerator throw.
           return ((System.Windows.Forms.Layout.ArrangedElementCollection)target).GetEnumerator();
        }

        internal static void SetControlDock(object target, System.Windows.Forms.DockStyle dstyle)
        {
            ((System.Windows.Forms.Control)target).Dock = dstyle;
        }

        /// <summary>
        /// A control that already has a parent is moved out of the old parent's collection when
        /// added here.
        /// </summary>
        internal static void AddControlToCollection(object target, object value)
        {
            ((System.Windows.Forms.Control.ControlCollection)target).Add((System.Windows.Forms.Control)value);
        }

        /// <summary>
        /// Despite the name, this hands the delegate to Completed rather than subscribing to an
        /// event. Only a System.EventHandler is accepted; other delegate types fail the cast.
        /// </summary>
        internal void AddHostEventHandler(object target, object value)
        {
            ((App.Waiting.WaitPanel)target).Completed = (System.EventHandler)value;
        }

        internal void SetHostValue(object target, int num)
        {
            ((App.Waiting.WaitPanel)target).Interval = num;
        }

        /// <summary>
        /// Despite the name, this starts a wait by calling BeginWait.
        /// </summary>
        internal void ResetHost(object target)
        {
            ((App.Waiting.WaitPanel)target).BeginWait();
        }

        internal bool IsHostReady(object target)
        {
            // Not a pure query: every call runs TryFinishSuccess and returns its result.
            return ((App.Waiting.WaitPanel)target).TryFinishSuccess();
        }

        internal void StopHost(object target)
        {
            ((App.Waiting.WaitPanel)target).CancelWait();
        }

        internal object IntToBytes(int value)
        {
            // Returns 4 bytes in machine byte order (see BitConverter.IsLittleEndian). On
            // little-endian hardware, 258 becomes {0x02, 0x01, 0x00, 0x00}.
            return BitConverter.GetBytes(value);
        }

        /// <summary>
        /// Uses +=, so registering the same handler twice makes it run twice on close. Only a
        /// FormClosedEventHandler is accepted.
        /// </summary>
        internal static void AddFormClosedHandler(object target, object value)
        {
            ((System.Windows.Forms.Form)target).FormClosed += (System.Windows.Forms.FormClosedEventHandler)value;
        }

        internal void ShowControl(object target)
        {
            ((System.Windows.Forms.Control)target).Show();
        }

        internal object LongToBytes(long value)
        {
            // Like IntToBytes but 8 bytes wide; on little-endian hardware 1L gives {1, 0, 0, 0, 0,
            // 0, 0, 0}.
            return BitConverter.GetBytes(value);
        }

        internal static bool HasUserPower(object target, UserPower val)
        {
            return ((UserPowerInfo)target).Containt(val);
        }

        internal static object GetChatFormByKey(object target, object value)
        {
            return ((Chat.Forms.IChatFormManager)target).GetChatForm((string)value);
        }

        internal static bool FocusControl(object target)
        {
            // Returns false when the control cannot take focus, for example while it is hidden or
            // disabled.
            return ((System.Windows.Forms.Control)target).Focus();
        }

        internal static void ProcessUserBelongRoom(object target, object value)
        {
            ((RoomMemberUi.RoomMemberForm)target).CurrentUser = (VeldeLia.UserBelongRoom)value;
        }

        internal static bool IsRoomManager(object target)
        {
            return ((UserBelongRoom)target).IsMgr();
        }

        internal static void SetUserStateCommand(object target, UserStateInRoomCmd val)
        {
            ((SetUserStateBool)target).Cmd = val;
        }

        internal static void SetUserStateStatus(object target, bool flag)
        {
            ((SetUserStateBool)target).Status = flag;
        }

        internal static void SetUserStateRoomId(object target, object value)
        {
            ((SetUserStateBool)target).RoomID = (string)value;
        }

        internal static void SetUserStateSubRoomId(object target, object value)
        {
            ((SetUserStateBool)target).SubRoomID = (string)value;
        }

        internal static void SetUserStateOperatorId(object target, object value)
        {
            ((SetUserStateBool)target).OperatorID = (string)value;
        }

        internal static void SetUserIdOnTarget(object target, object value)
        {
            ((RoomSettingsForms.RoomUserDialog)target).UserID = (string)value;
        }

        internal static void SetUserStateRecvId(object target, object value)
        {
            ((SetUserStateBool)target).RecvID = (string)value;
        }

        internal static void SetForbidLogOperatorId(object target, object value)
        {
            ((ForbidLog)target).OperatorID = (string)value;
        }

        internal static void SetForbidLogOperatorNick(object target, object value)
        {
            ((ForbidLog)target).OperatorNick = (string)value;
        }

        internal static void SetForbidLogRoomId(object target, object value)
        {
            ((ForbidLog)target).RoomID = (string)value;
        }

        internal static void SetForbidLogUserId(object target, object value)
        {
            ((ForbidLog)target).UserID = (string)value;
        }

        internal static void SetForbidLogMacAddr(object target, object value)
        {
            ((ForbidLog)target).MACAddr = (string)value;
        }

        internal static void SetForbidLogIsFengMac(object target, bool flag)
        {
            ((ForbidLog)target).IsFengMac = flag;
        }

        internal static void SetUserStateMemberVip(object target, MemberVIP val)
        {
            ((SetUserStateBool)target).MemberVip = val;
        }

        internal static void SetJoinRoomIsJump(object target, bool flag)
        {
            ((JionRoomReq)target).IsJump = flag;
        }

        internal static object GetRoomExternalId(object target)
        {
            // ExternalID comes back boxed as object, so callers must cast it back to its real
            // type.
            return ((Room)target).ExternalID;
        }

        internal static object FormatString(object format, object args)
        {
            // args must already be an object[]. A placeholder index past its length throws
            // FormatException, and a null format throws ArgumentNullException. Example: "{0}/{1}"
            // with {"a", "b"} gives "a/b".
            return string.Format((string)format, (object[])args);
        }

        internal static void CopyTextToClipboard(object text)
        {
            // Clipboard.SetText throws ArgumentNullException for null or empty text, and
            // ThreadStateException when the calling thread is not STA.
            System.Windows.Forms.Clipboard.SetText((string)text);
        }

        internal static void SetParentId(object target, object value)
        {
            ((SubRoomCreation.CreateSubRoomForm)target).ParentID = (string)value;
        }

        internal static void SetDeleteSubRoomOperatorId(object target, object value)
        {
            ((DeleteSubRoomReq)target).OperatorID = (string)value;
        }

        internal static void SetDeleteSubRoomRoomId(object target, object value)
        {
            ((DeleteSubRoomReq)target).RoomID = (string)value;
        }

        internal static void SetDeleteSubRoomSubRoomId(object target, object value)
        {
            ((DeleteSubRoomReq)target).SubRoomID = (string)value;
        }

        internal static bool IsRoomShareBuyer(object target)
        {
            return ((Room)target).IsShareBuyer;
        }

        internal static void SetChangeRoomShareBuyer(object target, bool flag)
        {
            ((ChangeRoomInfoReq)target).IsShareBuyer = flag;
        }

        internal static bool IsRoomShareSeller(object target)
        {
            return ((Room)target).IsShareSeller;
        }

        internal static void SetChangeRoomShareSeller(object target, bool flag)
        {
            ((ChangeRoomInfoReq)target).IsShareSeller = flag;
        }

        internal static int GetRoomExtensionPercent(object target)
        {
            return ((Room)target).ExtensionPercent;
        }

        internal static void SetChangeRoomExtensionPercent(object target, int num)
        {
            ((ChangeRoomInfoReq)target).ExtensionPercent = num;
        }

        internal static void SetChangeRoomName(object target, object value)
        {
            ((ChangeRoomInfoReq)target).Name= (string)value;
        }

        internal static object GetUserId3(object target)
        {
            return ((TBUser)target).ID;
        }

        internal static void SetChangeRoomOperatorId(object target, object value)
        {
            ((ChangeRoomInfoReq)target).OperatorID = (string)value;
        }

        internal static void SetChangeRoomReceptionRoomId(object target, object value)
        {
            ((ChangeRoomInfoReq)target).ReceptionRoomID = (string)value;
        }

        internal static void SetChangeRoomRoomId(object target, object value)
        {
            ((ChangeRoomInfoReq)target).RoomID= (string)value;
        }

        internal static bool IsSubRoomNoSendText(object target)
        {
            return ((SubRoom)target).IsNoSendText;
        }

        internal static bool IsSubRoomNoSendPic(object target)
        {
            return ((SubRoom)target).IsNoSendPic;
        }

        internal static void ProcessRoom(object target, object value)
        {
            ((App.Ui.Accessors.ControlPropertySetters)target).CurrentRoom = (Room)value;
        }

        internal static object GetRoomTagContent(object target)
        {
            return ((RoomBradTag)target).Content;
        }

        internal static object GZipCompressBytes(object data)
        {
            return CZipUtil.GZipCompress((byte[])data);
        }

        internal static object GetRoomTagRoomId(object target)
        {
            return ((RoomBradTag)target).RoomID;
        }

        internal static object GetUserId2(object target)
        {
            return ((UserBelongRoom)target).UserID;
        }

        internal static MemberVIP GetUserMemberVip(object target)
        {
            return ((UserBelongRoom)target).MemberVip;
        }

        internal static object GetUserNick(object target)
        {
            return ((UserBelongRoom)target).UserNick;
        }

        internal static bool GetUserNoSpeek(object target)
        {
            return ((UserBelongRoom)target).IsNoSpeek;
        }

        internal static bool GetUserNoSendText(object target)
        {
            return ((UserBelongRoom)target).IsNoSendText;
        }

        internal static bool GetUserNoSendPic(object target)
        {
            return ((UserBelongRoom)target).IsNoSendPic;
        }

        internal static int GetUserGender(object target)
        {
            return ((UserBelongRoom)target).Gender;
        }

        internal static object GetUserBelongRoomId(object target)
        {
            return ((UserBelongRoom)target).RoomID;
        }

        internal static object GetCurSubRoomId(object target)
        {
            return ((UserBelongRoom)target).GetCurSubRoomID();
        }

        internal static object GetCurrentSubRoomId(object target)
        {
            return ((UserBelongRoom)target).GetCurSubRoomID();
        }

        internal void SetUserId(object target, object value)
        {
            ((UserBelongRoom)target).UserID = (string)value;
        }

        internal void SetUserNick(object target, object value)
        {
            ((UserBelongRoom)target).UserNick = (string)value;
        }

        internal void SetUserMemberVip(object target, MemberVIP val)
        {
            ((UserBelongRoom)target).MemberVip = val;
        }

        internal void SetUserGender(object target, int num)
        {
            ((UserBelongRoom)target).Gender = num;
        }

        internal void SetUserContribution(object target, int num)
        {
            ((UserBelongRoom)target).Contribution = num;
        }

        internal void SetUserRoomId(object target, object value)
        {
            ((UserBelongRoom)target).RoomID = (string)value;
        }

        internal void SetUserSubRoomId(object target, object value)
        {
            ((UserBelongRoom)target).SubRoomID = (string)value;
        }

        internal static void SetUserCurSubRoomId(object target, object value)
        {
            ((UserBelongRoom)target).CurSubRoomID = (string)value;
        }

        internal static void SetUserNoSpeek(object target, bool flag)
        {
            ((UserBelongRoom)target).IsNoSpeek = flag;
        }

        internal static void SetUserNoSendText(object target, bool flag)
        {
            ((UserBelongRoom)target).IsNoSendText = flag;
        }

        internal static void SetUserNoSendPic(object target, bool flag)
        {
            ((UserBelongRoom)target).IsNoSendPic = flag;
        }

        internal static void SetUserIsLook(object target, bool flag)
        {
            ((UserBelongRoom)target).IsLook = flag;
        }

        internal static UserStateInRoomCmd GetUserStateCommand(object target)
        {
            return ((SetUserStateBool)target).Cmd;
        }

        internal static object GetStateRecvId(object target)
        {
            return ((SetUserStateBool)target).RecvID;
        }

        internal static object GetStateSubRoomId(object target)
        {
            return ((SetUserStateBool)target).SubRoomID;
        }

        internal static bool GetStateStatus(object target)
        {
            return ((SetUserStateBool)target).Status;
        }

        internal static MemberVIP GetStateMemberVip(object target)
        {
            return ((SetUserStateBool)target).MemberVip;
        }

        internal static object GetStateUserNick(object target)
        {
            return ((SetUserStateBool)target).UserNick;
        }

        internal static int GetStateGender(object target)
        {
            return ((SetUserStateBool)target).Gener;
        }

        internal object GetSubRoomId(object target)
        {
            return ((SubRoom)target).RoomID;
        }

        internal static object GetSubRoomParentId(object target)
        {
            return ((SubRoom)target).ParentID;
        }

        internal object GetSubRoomName(object target)
        {
            return ((SubRoom)target).Name;
        }

        internal object GetSubRoomNickFormat(object target)
        {
            return ((SubRoom)target).NickFormat;
        }

        internal int GetSubRoomVirtualCount(object target)
        {
            return ((SubRoom)target).VirtualPeopleNum;
        }

        internal void SetSubRoomName(object target, object value)
        {
            ((SubRoom)target).Name = (string)value;
        }

        internal void SetSubRoomNotice(object target, object value)
        {
            ((SubRoom)target).Notice = (string)value;
        }

        internal void SetSubRoomNickFormat(object target, object value)
        {
            ((SubRoom)target).NickFormat = (string)value;
        }

        internal void SetSubRoomPassword(object target, object value)
        {
            ((SubRoom)target).Password = (string)value;
        }

        internal void SetSubRoomNeedPassword(object target, bool flag)
        {
            ((SubRoom)target).IsNeedPassword = flag;
        }

        internal void SetSubRoomOpenToVip(object target, bool flag)
        {
            ((SubRoom)target).IsOpenToVip = flag;
        }

        internal void SetSubRoomVirtualPeopleNum(object target, int num)
        {
            ((SubRoom)target).VirtualPeopleNum = num;
        }

        internal static void SetSubRoomNoSendText(object target, bool flag)
        {
            ((SubRoom)target).IsNoSendText = flag;
        }

        internal static void SetSubRoomNoSendPic(object target, bool flag)
        {
            ((SubRoom)target).IsNoSendPic = flag;
        }

        internal void SetSubRoomVisitorNoSendText(object target, bool flag)
        {
            ((SubRoom)target).IsVisitorNoSendText = flag;
        }

        internal void SetSubRoomVisitorNoSendPic(object target, bool flag)
        {
            ((SubRoom)target).IsVisitorNoSendPic = flag;
        }

        internal void SetSubRoomVisitorNoSendToMgr(object target, bool flag)
        {
            ((SubRoom)target).IsVisitorNoSendToMgr = flag;
        }

        internal static void SetSubRoomQueueState(object target, QueueSpeekState val)
        {
            ((SubRoom)target).QSState = val;
        }

        internal static void SetSubRoomTalkMode(object target, TalkMode val)
        {
            ((SubRoom)target).TalkMode = val;
        }

        internal static void SetSubRoomMicroState(object target, QueueSpeekMicroState val)
        {
            ((SubRoom)target).MicroState = val;
        }

        internal object GetChangeSubRoomId(object target)
        {
            return ((ChangeSubRoomInfoReq)target).SubRoomID;
        }

        internal object GetChangeSubRoomPassword(object target)
        {
            return ((ChangeSubRoomInfoReq)target).SubRoomPWD;
        }

        internal object GetChangeSubRoomName(object target)
        {
            return ((ChangeSubRoomInfoReq)target).Name;
        }

        internal object GetChangeSubRoomNotice(object target)
        {
            return ((ChangeSubRoomInfoReq)target).Notice;
        }

        internal object GetChangeSubRoomNickFormat(object target)
        {
            return ((ChangeSubRoomInfoReq)target).NickFormat;
        }

        internal int GetChangeSubRoomVirtualPeopleNum(object target)
        {
            return ((ChangeSubRoomInfoReq)target).VirtualPeopleNum;
        }

        internal bool GetChangeSubRoomOpenToVip(object target)
        {
            return ((ChangeSubRoomInfoReq)target).IsOpenToVip;
        }

        internal bool GetChangeSubRoomNoSendText(object target)
        {
            return ((ChangeSubRoomInfoReq)target).IsNoSendText;
        }

        internal bool GetChangeSubRoomNoSendPic(object target)
        {
            return ((ChangeSubRoomInfoReq)target).IsNoSendPic;
        }

        internal bool GetChangeSubRoomNoSendToAdmin(object target)
        {
            return ((ChangeSubRoomInfoReq)target).IsNoSendToAdmin;
        }

        internal static object GetReceptionRoomId(object target)
        {
            return ((Room)target).ReceptionRoomID;
        }

        internal void SetRoomName(object target, object value)
        {
            ((Room)target).Name = (string)value;
        }

        internal void SetRoomShareBuyer(object target, bool flag)
        {
            ((Room)target).IsShareBuyer = flag;
        }

        internal void SetRoomShareSeller(object target, bool flag)
        {
            ((Room)target).IsShareSeller = flag;
        }

        internal object GetChangeRoomName(object target)
        {
            return ((ChangeRoomInfoReq)target).Name;
        }

        internal bool GetChangeRoomShareBuyer(object target)
        {
            return ((ChangeRoomInfoReq)target).IsShareBuyer;
        }

        internal bool GetChangeRoomShareSeller(object target)
        {
            return ((ChangeRoomInfoReq)target).IsShareSeller;
        }

        internal static object GetSubRoomsRoom(object target)
        {
            return ((GetSubRoomsPacket)target).Room;
        }

        internal static object GetPowerInfoRoomId(object target)
        {
            return ((UserPowerInfo)target).RoomID;
        }

        internal static object GetPowerInfoUserId(object target)
        {
            return ((UserPowerInfo)target).UserID;
        }

        internal object GetAccountUserId(object target)
        {
            return ((AccountInfo)target).UserID;
        }

        internal static object GetQueueSubRoomId(object target)
        {
            return ((QueueSetting)target).SubRoomID;
        }

        internal static QueueSpeekState GetQueueSpeekState(object target)
        {
            return ((QueueSetting)target).State;
        }

        internal static object GetTalkModeSubRoomId(object target)
        {
            return ((TalkModeSet)target).SubRoomID;
        }

        internal static TalkMode GetTalkMode(object target)
        {
            return ((TalkModeSet)target).State;
        }

        internal static object GetMicrophoneSubRoomId(object target)
        {
            return ((Microphone)target).SubRoomID;
        }

        internal static QueueSpeekMicroState GetMicroState(object target)
        {
            return ((Microphone)target).State;
        }

        internal static void SetJoinRoomId(object target, object value)
        {
            ((JionRoomReq)target).RoomID = (string)value;
        }

        internal static void SetJoinSubRoomId(object target, object value)
        {
            ((JionRoomReq)target).SubRoomID = (string)value;
        }

        internal static void SetJoinUserId(object target, object value)
        {
            ((JionRoomReq)target).UserID = (string)value;
        }

        internal static void SetJoinPassword(object target, object value)
        {
            ((JionRoomReq)target).Password = (string)value;
        }

        internal static object GetExitRoomUserId(object target)
        {
            return ((ExitRoomPacket)target).UserID;
        }

        internal static object GetExitRoomId(object target)
        {
            return ((ExitRoomPacket)target).RoomID;
        }

        internal static object GetExitSubRoomId(object target)
        {
            return ((ExitRoomPacket)target).SubRoomID;
        }

        internal static void SetExitUserId(object target, object value)
        {
            ((ExitRoomPacket)target).UserID = (string)value;
        }

        internal static void SetExitRoomId(object target, object value)
        {
            ((ExitRoomPacket)target).RoomID = (string)value;
        }

        internal static void SetExitSubRoomId(object target, object value)
        {
            ((ExitRoomPacket)target).SubRoomID = (string)value;
        }

        internal static long GetTaskId(object target)
        {
            return ((Task)target).TaskID;
        }

        internal static object GetTaskSellerId(object target)
        {
            return ((Task)target).SelerID;
        }

        internal static object GetTaskBuyerId(object target)
        {
            return ((Task)target).BuyerID;
        }

        internal static object GetTaskAccount(object target)
        {
            return ((Task)target).TBAccount;
        }

        internal static void SetPacketTaskId(object target, long num)
        {
            ((LongPayTouchPacket)target).TaskID = num;
        }

        internal static void SetPacketState(object target, LongPayTouchState val)
        {
            ((LongPayTouchPacket)target).State = val;
        }

        internal static void SetPacketSellerId(object target, object value)
        {
            ((LongPayTouchPacket)target).SelerID = (string)value;
        }

        internal static void SetPacketBuyerId(object target, object value)
        {
            ((LongPayTouchPacket)target).BuyerID = (string)value;
        }

        internal static void SetPacketAccount(object target, object value)
        {
            ((LongPayTouchPacket)target).TBAccount = (string)value;
        }

        internal static void SetPacketSellerNick(object target, object value)
        {
            ((LongPayTouchPacket)target).SelerNick = (string)value;
        }

        internal static void SetClosePacketTaskId(object target, long num)
        {
            ((CloseLongPayPacket)target).TaskID = num;
        }

        internal static void SetClosePacketSellerId(object target, object value)
        {
            ((CloseLongPayPacket)target).SelerID = (string)value;
        }

        internal static void SetClosePacketBuyerId(object target, object value)
        {
            ((CloseLongPayPacket)target).BuyerID = (string)value;
        }

        internal GrabTaskState GetGrabTaskState(object target)
        {
            return ((GrabTaskPacket)target).State;
        }

        internal object GetGrabTaskSellerId(object target)
        {
            return ((GrabTaskPacket)target).SelerID;
        }

        internal object GetGrabTaskBuyerId(object target)
        {
            return ((GrabTaskPacket)target).BuyerID;
        }

        internal object GetGrabTaskMessage(object target)
        {
            return ((GrabTaskPacket)target).Message;
        }

        internal bool IsReleaseTaskDeleted(object target)
        {
            return ((ReleaseTaskTemp)target).IsDelete;
        }

        internal long GetReleaseTaskId(object target)
        {
            return ((ReleaseTaskTemp)target).ID;
        }

        internal int GetReleaseTaskCount(object target)
        {
            return ((System.Collections.Generic.List<ReleaseTaskTemp>)target).Count;
        }

        internal void RemoveReleaseTaskAt(object target, int num)
        {
            ((System.Collections.Generic.List<ReleaseTaskTemp>)target).RemoveAt(num);
        }

        internal static void SetReleasedTaskUserId(object target, object value)
        {
            ((ReleasedTaskTempPage)target).UserID = (string)value;
        }

        internal static void SetRoomTagContent(object target, object value)
        {
            ((RoomBradTag)target).Content = (ChatBoxContent)value;
        }

        internal static void SetRoomTagRoomId(object target, object value)
        {
            ((RoomBradTag)target).RoomID = (string)value;
        }

        internal static object GetBroadcastText(object target)
        {
            return ((RoomBroadcastPacket)target).BroadcastText;
        }

        internal object DecompressGZip(object data)
        {
            return CZipUtil.GZipDecompress((byte[])data);
        }

        // One shared generator, so each placeholder nick continues the same sequence.
        private static object sharedTextGenerator = new k7UmQH6enV6kw8s8Ie7.RandomTextGenerator();

        internal object GetSharedServiceObject()
        {
            return sharedTextGenerator;
        }

        internal void ResetServiceState(object target)
        {
            ((k7UmQH6enV6kw8s8Ie7.RandomTextGenerator)target).Position = 0;
        }

        internal object LookupServiceItem(object target, object value)
        {
            return (string)value + ((k7UmQH6enV6kw8s8Ie7.RandomTextGenerator)target).BuildRecord(1, true);
        }
    }
}
