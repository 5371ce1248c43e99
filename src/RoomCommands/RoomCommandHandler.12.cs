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
        internal static void SetReleasedPageUserId(object target, object value)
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

        internal static void SetReleasedPagePageIndex(object target, int num)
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

        internal static void SetReleasedPageStartTime(object target, DateTime datetime)
        {
            ((ReleasedTaskPage)target).StartTime = datetime;
        }

        internal static void SetReleasedPageEndTime(object target, DateTime datetime)
        {
            ((ReleasedTaskPage)target).EndTime = datetime;
        }

        internal static void SetReleasedPageIsMy(object target, bool flag)
        {
            ((ReleasedTaskPage)target).IsMy = flag;
        }

        internal static void SetTaskPageUserId(object target, object value)
        {
            ((TaskPage)target).UserID = (string)value;
        }

        internal static void SetTaskPageKey(object target, object value)
        {
            ((TaskPage)target).Key = (string)value;
        }

        internal static void SetTaskPageStartTime(object target, DateTime datetime)
        {
            ((TaskPage)target).StartTime = datetime;
        }

        internal static void SetTaskPageEndTime(object target, DateTime datetime)
        {
            ((TaskPage)target).EndTime = datetime;
        }

        internal static void SetTaskPageIsFinished(object target, bool flag)
        {
            ((TaskPage)target).IsFinished = flag;
        }

        internal static void SetTaskPagePageIndex(object target, int num)
        {
            ((TaskPage)target).PageIndex = num;
        }

        /// <summary>
        /// TaskPage spells this property IsBuyser, so the helper name and the property name differ.
        /// </summary>
        internal static void SetTaskPageIsBuyer(object target, bool flag)
        {
            ((TaskPage)target).IsBuyser = flag;
        }

        internal static void SetTaskPageTaskPlatform(object target, TaskPlatform val)
        {
            ((TaskPage)target).TaskPlatform = val;
        }

        internal static void SetOtherTaskPageUserId(object target, object value)
        {
            ((OtherTaskPage)target).UserID = (string)value;
        }

        internal static void SetOtherTaskPageStartTime(object target, DateTime datetime)
        {
            ((OtherTaskPage)target).StartTime = datetime;
        }

        internal static void SetOtherTaskPageEndTime(object target, DateTime datetime)
        {
            ((OtherTaskPage)target).EndTime = datetime;
        }

        internal static void SetOtherTaskPageIsFinished(object target, bool flag)
        {
            ((OtherTaskPage)target).IsFinished = flag;
        }

        internal static void SetOtherTaskPagePageIndex(object target, int num)
        {
            ((OtherTaskPage)target).PageIndex = num;
        }

        internal static void SetOtherTaskPageIsBuyser(object target, bool flag)
        {
            ((OtherTaskPage)target).IsBuyser = flag;
        }

        internal static void SetRoomGroupRoomId(object target, object value)
        {
            ((RoomGroup)target).RoomID = (string)value;
        }

        /// <summary>
        /// Reads the single byte at index num; any nonzero byte gives true. A null array throws
        /// ArgumentNullException, and num outside 0..Length-1 throws ArgumentOutOfRangeException.
        /// </summary>
        internal static bool ReadBoolFromBytes(object bytes, int num)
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
        /// Despite the name, this hands the delegate to SetCompleted rather than subscribing to an
        /// event. Only a System.EventHandler is accepted; other delegate types fail the cast.
        /// </summary>
        internal static void AddHostEventHandler(object target, object value)
        {
            ((App.Waiting.WaitPanel)target).SetCompleted((System.EventHandler)value);
        }

        internal static void SetHostValue(object target, int num)
        {
            ((App.Waiting.WaitPanel)target).SetInterval(num);
        }

        /// <summary>
        /// Despite the name, this starts a wait by calling BeginWait.
        /// </summary>
        internal static void ResetHost(object target)
        {
            ((App.Waiting.WaitPanel)target).BeginWait();
        }

        internal static bool IsHostReady(object target)
        {
            // Not a pure query: every call runs TryFinishSuccess and returns its result.
            return ((App.Waiting.WaitPanel)target).TryFinishSuccess();
        }

        internal static void StopHost(object target)
        {
            ((App.Waiting.WaitPanel)target).CancelWait();
        }

        internal static object IntToBytes(int value)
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

        internal static void ShowControl(object target)
        {
            ((System.Windows.Forms.Control)target).Show();
        }

        internal static object LongToBytes(long value)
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
            ((RoomMemberUi.RoomMemberForm)target).SetCurrentUser((VeldeLia.UserBelongRoom)value);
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
    }
}
