using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ESBasic.ObjectManagement.Managers;
using ESBasic.Loggers;
using ESPlus.Rapid;
using ZenroNex.Controls;
using VeldeLia;
using VeldeLia.Models;
using VeldeLia.MTalk;
using SOLTADEX.Passive;
namespace RoomCommands
{
    internal partial class RoomCommandHandler : VeldeLia.Models.ModelEntity<RoomCommandHandler>
    {
		/// <summary>
		/// NoInlining keeps the JIT from inlining this method into its callers.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void HandleDeleteSubRoom(VeldeLia.Models.CommandEventArgs a)
		{
			try
			{
				// Each guard returns without a message, so a refused delete looks the same to the
				// user as a cancelled one.
				if (CurrentSubRoom() == null) return;
				if (!IsRoomManager(GetUserBelongRoom2())) return;
				// A sub-manager may only delete the sub-room they are currently in. A full room
				// manager skips this check and may delete any sub-room.
				if (GetUserMemberVip(GetUserBelongRoom2()) == VeldeLia.MemberVIP.SubMgr && IsTextNotEqual(GetSubRoomId2(CurrentSubRoom()), GetCurrentSubRoomId(GetUserBelongRoom2()))) return;
				SkinDialogs2.ConfirmDialog confirmDialog = new SkinDialogs2.ConfirmDialog();
				// Anything other than OK, including closing the dialog, sends nothing.
				if (ShowFormDialog(confirmDialog) != System.Windows.Forms.DialogResult.OK) return;
				VeldeLia.DeleteSubRoomReq req = new global::VeldeLia.DeleteSubRoomReq();
				SetDeleteSubRoomOperatorId(req, GetUserId(GetCurrentUser()));
				// The room id comes from GetSubRoomId and the sub-room id from GetSubRoomId2
				// (SubRoomID). Both are read from the same selected sub-room, so keep the two
				// setters paired as shown.
				SetDeleteSubRoomRoomId(req, GetSubRoomId(CurrentSubRoom()));
				SetDeleteSubRoomSubRoomId(req, GetSubRoomId2(CurrentSubRoom()));
				SendSerialized(GetTypeFromRuntimeHandle(GetTypeHandleFromToken(33555341)), req, 507);
			}
			catch
			{
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void HandleChangeRoomInfo(VeldeLia.Models.CommandEventArgs a)
		{
			try
			{
				// A selected sub-room is the only guard here. The other fields are copied
				// unchanged from GetRoom, with the reception room set to the selected sub-room.
				if (CurrentSubRoom() == null) return;
				VeldeLia.ChangeRoomInfoReq req = new global::VeldeLia.ChangeRoomInfoReq();
				SetChangeRoomShareBuyer(req, IsRoomShareBuyer(GetRoom()));
				SetChangeRoomShareSeller(req, IsRoomShareSeller(GetRoom()));
				SetChangeRoomExtensionPercent(req, GetRoomExtensionPercent(GetRoom()));
				SetChangeRoomName(req, GetRoomName(GetRoom()));
				SetChangeRoomOperatorId(req, GetUserId(GetCurrentUser()));
				SetChangeRoomReceptionRoomId(req, GetSubRoomId2(CurrentSubRoom()));
				SetChangeRoomRoomId(req, GetRoomId(GetRoom()));
				SendSerialized(GetTypeFromRuntimeHandle(GetTypeHandleFromToken(33555335)), req, 513);
			}
			catch
			{ 
			}
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HandleSetTalkMode(VeldeLia.Models.CommandEventArgs a)
        {
            try
            {
                if (CurrentSubRoom() == null) return;
                VeldeLia.SetUserStateBool req = new global::VeldeLia.SetUserStateBool();
                // Talk, text and picture changes share one request type and message id, so only
                // this Command value tells the server which permission is meant.
                SetUserStateCommand(req, VeldeLia.UserStateInRoomCmd.TalkMode);
                // The status is always true here. The ids below are read from SubRoomSeting,
                // although only CurrentSubRoom is null-checked.
                SetUserStateStatus(req, true);
                SetUserStateRoomId(req, GetSubRoomId(SubRoomSeting));
                SetUserStateSubRoomId(req, GetSubRoomId2(SubRoomSeting));
                SetUserStateOperatorId(req, GetUserId2(GetUserBelongRoom2()));
                SendSerialized(GetTypeFromRuntimeHandle(GetTypeHandleFromToken(33555427)), req, 133);
            }
            catch
            {
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HandleSetTextState(VeldeLia.Models.CommandEventArgs a)
        {
            try
            {
                if (CurrentSubRoom() == null) return;
                if (!IsRoomManager(GetUserBelongRoom2())) return;
                {
                    VeldeLia.SetUserStateBool req = new global::VeldeLia.SetUserStateBool();
                    SetUserStateCommand(req, VeldeLia.UserStateInRoomCmd.SendText);
                    // The status sent is the inverse of the sub-room's current no-text flag. A
                    // flag of true sends false, and a flag of false sends true.
                    SetUserStateStatus(req, !IsSubRoomNoSendText(CurrentSubRoom()));
                    SetUserStateRoomId(req, GetSubRoomId(CurrentSubRoom()));
                    SetUserStateSubRoomId(req, GetSubRoomId2(CurrentSubRoom()));
                    SetUserStateOperatorId(req, GetUserId2(GetUserBelongRoom2()));
                    SendSerialized(GetTypeFromRuntimeHandle(GetTypeHandleFromToken(33555427)), req, 133);
                }
            }
            catch
            {
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HandleSetPicState(VeldeLia.Models.CommandEventArgs a)
        {
            try
            {
                if (CurrentSubRoom() == null) return;
                if (!IsRoomManager(GetUserBelongRoom2())) return;

                VeldeLia.SetUserStateBool req = new global::VeldeLia.SetUserStateBool();
                SetUserStateCommand(req, VeldeLia.UserStateInRoomCmd.SendPic);
                // This follows the same inversion as the text flag: NoSendPic true sends status
                // false.
                SetUserStateStatus(req, !IsSubRoomNoSendPic(CurrentSubRoom()));
                SetUserStateRoomId(req, GetSubRoomId(CurrentSubRoom()));
                SetUserStateSubRoomId(req, GetSubRoomId2(CurrentSubRoom()));
                SetUserStateOperatorId(req, GetUserId2(GetUserBelongRoom2()));
                SendSerialized(GetTypeFromRuntimeHandle(GetTypeHandleFromToken(33555427)), req, 133);


            }
            catch
            {
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void NotifySubRoomMembers(VeldeLia.Models.CommandEventArgs a)
        {
            try
            {
                if (CurrentSubRoom() == null) return;
                if (!IsRoomManager(GetUserBelongRoom2())) return;

                List<string> names = new List<string>();
                List<UserBelongRoom> infos = UserRooms.GetAll();
                foreach (UserBelongRoom info in infos)
                {
                    // Collects every user whose current sub-room is the selected one, which can
                    // include the caller. This compares with ordinal string ==, so case
                    // differences count.
                    if (!AreStringsEqual(GetCurSubRoomId(info), GetSubRoomId2(CurrentSubRoom()))) continue;
                    names.Add((string)GetUserId2(info));
                }
                // The users are moved from the selected sub-room to the caller's current sub-room.
                // The call is still made when no one matched and the list is empty.
                MoveUsersToRoom(names, (string)GetSubRoomId2(CurrentSubRoom()), (string)GetCurrentSubRoomId(GetUserBelongRoom2()));


            }
            catch
            {
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LeaveRoom(VeldeLia.Models.CommandEventArgs a)
		{
            // Passing null rebuilds the sub-room tree with no sub-room selected. LeaveCurrentRoom
            // passes the current selection instead.
            BuildSubRoomTree(null);
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LeaveCurrentRoom(VeldeLia.Models.CommandEventArgs a)
		{
            BuildSubRoomTree(CurrentSubRoom());
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowConfirmDialog(VeldeLia.Models.CommandEventArgs a)
        {
            try
            {
				// Without a room there is nothing to show, so the dialog is never created.
				if(GetRoom()==null) return;

                App.Ui.Accessors.ControlPropertySetters frmInputbox = new App.Ui.Accessors.ControlPropertySetters();
                try
                {
                    // The form is filled from the room before it is shown. The dialog result is
                    // not used.
                    ProcessRoom(frmInputbox, GetRoom());
                    ShowFormDialog(frmInputbox);
                }
                finally
                {
                    // Disposal runs in finally, so the form is released even when ProcessRoom or
                    // the dialog throws.
                    if (null != frmInputbox) ((System.IDisposable)frmInputbox).Dispose();
                }
            }catch(System.Exception)
            {
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BroadcastChatBox(object a)
        {
            // The as-cast yields null rather than throwing when a is not a RoomBradTag.
            VeldeLia.MTalk.RoomBradTag tag = a as VeldeLia.MTalk.RoomBradTag;
            try
            {
                // The content is serialized and GZip-compressed once, before the loop, so every
                // recipient gets the same byte array.
                byte[] contentBytes = ((ESPlus.Serialization.ICompactSerializer)GetDefaultSerializer()).Serialize<ZenroNex.Controls.ChatBoxContent>((ZenroNex.Controls.ChatBoxContent)GetRoomTagContent(tag));
                byte[] bytes = (byte[])GZipCompressBytes(contentBytes);
                System.Collections.Generic.List<UserBelongRoom> infos = UserRooms.GetAll();
                foreach (UserBelongRoom info in infos)
                {
                    // This skips the sending user, because the inner test is true only when the
                    // two ids are equal.
                    if (!IsTextNotEqual(GetUserId2(info), GetUserId(GetCurrentUser()))) continue;
                    // Only users whose current sub-room id equals the tag's room id receive the
                    // content.
                    if (!AreStringsEqual(GetCurrentSubRoomId(info), GetRoomTagRoomId(tag))) continue;
                    // A throw here stops the loop. Users already sent to keep the message, and the
                    // remaining users do not get it.
                    SendPassiveTextBytes(GetCustomizeOutter(GetRapidEngine()), GetUserId2(info), 421, bytes);
                }
            }
            catch
            {
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ReturnTrue()
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ReturnFalse()
        {
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeServices()
        {
            Bootstrap5.StartupHelper.Run2();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentBelongRoom(object a)
        {
            return ((VeldeLia.TBUser)a).CurrentBelongRoom;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal object GetDefaultSerializer()
        {
            return ESPlus.Serialization.CompactPropertySerializer.Default;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal object GetCustomizeOutter(object a)
        {
            return ((ESPlus.Rapid.IRapidPassiveEngine)a).CustomizeOutter;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal object GetUtf8Encoding()
        {
            return System.Text.Encoding.UTF8;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal object GetRoomId(object a)
        {
            return ((VeldeLia.Room)a).RoomID;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal object GetEncodedBytes(object a, object b)
        {
            // Encoding.GetBytes throws ArgumentNullException when the string is null.
            return ((System.Text.Encoding)a).GetBytes((string)b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal object QueryCustomizeOutter(object a, int b, object c)
        {
            return ((ESPlus.Application.CustomizeInfo.Passive.ICustomizeOutter)a).Query(b, (byte[])c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCurrentBelongRoom(object a, object b)
        {
            ((VeldeLia.TBUser)a).CurrentBelongRoom = (VeldeLia.UserBelongRoom)b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal object GetUserId(object a)
        {
            return ((VeldeLia.TBUser)a).UserID;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RaisePropertyChanged(object a, object b)
        {
            ((RoomCommandHandler)a).OnPropertyChanged((string)b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetAutoId(object a)
        {
            return ((VeldeLia.ShareGroupPrices)a).AutoID;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCameraCount()
        {
            return SOLTADEX.Tools.Camera.GetCameraCount();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCapabilityCount(object a)
        {
            // This throws InvalidCastException unless a is exactly a List of CameraCapability. The
            // same applies to every cast helper in this class.
            return ((System.Collections.Generic.List<SOLTADEX.Tools.CameraCapability>)a).Count;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Size GetVideoSize(object a)
        {
            return ((SOLTADEX.Tools.CameraCapability)a).VideoSize;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetDeviceIndex(object a)
        {
            return ((SOLTADEX.Tools.AudioDeviceInformation)a).Index;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool MoveNextItem(object a)
        {
            // This follows IEnumerator rules. It returns false once the items are exhausted, and
            // it must be called once before the first Current is read.
            return ((System.Collections.IEnumerator)a).MoveNext();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object a)
        {
            ((System.IDisposable)a).Dispose();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMultimediaManager()
        {
            // Every call returns the factory's single shared manager, so the setters below all act
            // on one instance.
            return SOLTADEX.Passive.MultimediaManagerFactory.GetSingleton();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCameraVideoSize(object a, System.Drawing.Size b)
        {
            ((SOLTADEX.Passive.IMultimediaManager)a).CameraVideoSize = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoAdjustCameraEncodeQuality(object a, bool b)
        {
            ((SOLTADEX.Passive.IMultimediaManager)a).AutoAdjustCameraEncodeQuality = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetChannelMode(object a, SOLTADEX.Passive.ChannelMode b)
        {
            ((SOLTADEX.Passive.IMultimediaManager)a).ChannelMode = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSecurityLogEnabled2(object a, bool b)
        {
            ((SOLTADEX.Passive.IMultimediaManager)a).SecurityLogEnabled = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCameraDeviceIndex(object a, int b)
        {
            ((SOLTADEX.Passive.IMultimediaManager)a).CameraDeviceIndex = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMicrophoneDeviceIndex(object a, int b)
        {
            ((SOLTADEX.Passive.IMultimediaManager)a).MicrophoneDeviceIndex = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSpeakerIndex(object a, int b)
        {
            ((SOLTADEX.Passive.IMultimediaManager)a).SpeakerIndex = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDesktopEncodeQuality(object a, int b)
        {
            ((SOLTADEX.Passive.IMultimediaManager)a).DesktopEncodeQuality = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetServerIp(object a)
        {
            return ((VeldeLia.MultimediaConfig)a).ServerIP;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetServerPort(object a)
        {
            return ((VeldeLia.MultimediaConfig)a).ServerPort;
        }

        /// <summary>
        /// The three strings and the port are passed to Initialize in this order: b, c, e, then g.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeMultimediaManager(object a, object b, object c, object e, int g)
        {
            ((SOLTADEX.Passive.IMultimediaManager)a).Initialize((string)b, (string)c, (string)e, g);
        }

        /// <summary>
        /// Call this before a property value changes. RaisePropertyChanged is for after the change.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RaisePropertyChanging(object a, object b)
        {
            ((RoomCommandHandler)a).OnPropertyChanging((string)b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRoomName(object a)
        {
            return ((VeldeLia.Room)a).Name;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetItemCollection(object a)
        {
            return ((global::ColorControls.ColorListBox)a).Items;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetItemAt(object a, int b)
        {
            // This throws ArgumentOutOfRangeException when b is outside the collection's bounds.
            return ((global::ColorControls.ColorListBox.ItemCollection2)a)[b];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal object GetNodeValue(object a)
        {
            return ((MemberModels.TaskNode)a).GetTag();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal object GetSubRoomId2(object a)
        {
            return ((VeldeLia.SubRoom)a).SubRoomID;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool AreStringsEqual(object a, object b)
        {
            // This uses ordinal, case-sensitive string ==. Two nulls compare equal, and null never
            // equals a non-null string.
            return (string)a == (string)b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetText(object a)
        {
            return ((MemberModels.TaskNode)a).Text;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTreeNodeTag(object a, object b)
        {
            ((System.Windows.Forms.TreeNode)a).Tag = b;
        }

        /// <summary>
        /// In Windows Forms, setting Checked raises the tree's BeforeCheck and AfterCheck events,
        /// so any handlers attached to them run.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTreeNodeChecked(object a, bool b)
        {
            ((System.Windows.Forms.TreeNode)a).Checked = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.RuntimeTypeHandle GetTypeHandleFromToken(int token)
        {
            return Reflection3.TypeHandleResolver.ResolveHandle(token);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Type GetTypeFromRuntimeHandle(System.RuntimeTypeHandle handle)
        {
            return System.Type.GetTypeFromHandle(handle);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SendPassiveBytes(object a, int b, object c)
        {
            ((ESPlus.Application.CustomizeInfo.Passive.ICustomizeOutter)a).Send(b, (byte[])c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SendPassiveTextBytes(object a, object b, int c, object e)
        {
            ((ESPlus.Application.CustomizeInfo.Passive.ICustomizeOutter)a).Send((string)b, c, (byte[])e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSecurityLogEnabled(object a, bool b)
        {
            ((ESPlus.Rapid.IRapidPassiveEngine)a).SecurityLogEnabled = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object InitializePassiveEngine(object a, object b, object c, object e, int g, object h)
        {
            return ((ESPlus.Rapid.IRapidPassiveEngine)a).Initialize((string)b, (string)c, (string)e, g, (ESPlus.Application.CustomizeInfo.ICustomizeHandler)h);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static ESPlus.Application.Basic.LogonResult GetLogonResult(object a)
        {
            return ((ESPlus.Application.Basic.LogonResponse)a).LogonResult;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLogonFailureCause(object a)
        {
            return ((ESPlus.Application.Basic.LogonResponse)a).FailureCause;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRoomServiceInstance()
        {
            return Runtime.RuntimeIdentity.macAddress;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSharedInstance()
        {
            return RoomCommandHandler.GetInstance();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SerializeCompact(object a, object b, object c)
        {
            return ((ESPlus.Serialization.ICompactSerializer)a).Serialize((System.Type)b, c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal object DecodeBytes(object a, object b)
        {
            return ((System.Text.Encoding)a).GetString((byte[])b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FormatText(object a, object b, object c, object e)
        {
            return string.Format((string)a, b, c, e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal object ConcatText(object a, object b)
        {
            return (string)a + (string)b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool IsTextEmpty(object a)
        {
            return string.IsNullOrEmpty((string)a);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsTextNotEqual(object a, object b)
        {
            return (string)a != (string)b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.DateTime GetCurrentTime()
        {
            return System.DateTime.Now;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int NextRandomInRange(object a, int b, int c)
        {
            return ((System.Random)a).Next(b, c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool QueueWorkItem(object a, object b)
        {
            return System.Threading.ThreadPool.QueueUserWorkItem((System.Threading.WaitCallback)a, b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal System.Windows.Forms.DialogResult ShowMessageBox(object a)
        {
            return System.Windows.Forms.MessageBox.Show((string)a);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowMessageBoxEx(object a)
        {
            return CCWin.MessageBoxEx.Show((string)a);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowFormDialog(object a)
        {
            return ((System.Windows.Forms.Form)a).ShowDialog();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal object GetGrabHandlerInstance()
        {
            return TaskGrabber.FormManager2.GetInstance();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void HandleGrabTask(object a, object b)
        {
            ((TaskGrabber.FormManager2)a).CloseFormsForGrabTask((VeldeLia.GrabTaskPacket)b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AttachGrabForm(object a, object b)
        {
            ((TaskGrabber.FormManager2)a).TrackForm((System.Windows.Forms.Form)b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void HandleGrabTaskEvent(object a, object b)
        {
            ((TaskGrab.Ui.GrabTaskForm)a).SetCurrentTaskPacket((VeldeLia.GrabTaskPacket)b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNodeSelection(object a)
        {
            return ((RoomBroadcast.BroadcastForm)a).GetRoomTree();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTreeViewNodes(object a)
        {
            return ((System.Windows.Forms.TreeView)a).Nodes;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNodeChildren(object a)
        {
            return ((System.Windows.Forms.TreeNode)a).Nodes;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddNodeToCollection(object a, object b)
        {
            ((System.Windows.Forms.TreeNodeCollection)a).Add((System.Windows.Forms.TreeNode)b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNodeStateImage(object a, int b)
        {
            ((System.Windows.Forms.TreeNode)a).StateImageIndex = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ExpandAllNodes(object a)
        {
            ((System.Windows.Forms.TreeNode)a).ExpandAll();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object a)
        {
            ((System.Windows.Forms.Control)a).SuspendLayout();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object a)
        {
            ((System.Windows.Forms.Control)a).ResumeLayout();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CurrentEnumeratedItem(object a)
        {
            return ((System.Collections.IEnumerator)a).Current;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetRoomNodeCount(object a)
        {
            return ((global::ColorControls.ColorListBox.ItemCollection2)a).GetCount();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BindRoomNode(object a, object b)
        {
            ((global::ColorControls.ColorListBox.ItemCollection2)a).AddItem((MemberModels.TaskNode)b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RefreshRoomNodeBinder(object a)
        {
            ((global::ColorControls.ColorListBox.ItemCollection2)a).ClearItems();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ReloadRoomPanel(object a)
        {
            ((global::ColorControls.ColorListBox)a).SuspendUpdate();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ShowRoomPanel(object a)
        {
            ((global::ColorControls.ColorListBox)a).ResumeUpdate();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RefreshPanel(object a)
        {
            ((global::ColorControls.ColorListBox)a).Invalidate();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal object GetRoomNodeValue(object a)
        {
            return ((MemberModels.TaskNode)a).Children;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRoomNodeSubItems(object a)
        {
            return ((MemberModels.TaskNode)a).GetLabel();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRoomNodeKey(object a, object b)
        {
            ((MemberModels.TaskNode)a).SetLabel((string)b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetRoomNodeText(object a, object b)
        {
            ((MemberModels.TaskNode)a).Text = (string)b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddRoomNodeItem(object a, object b)
        {
            ((MemberModels.TaskNode)a).SetTag(b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRoomNodeMemberVip(object a, VeldeLia.MemberVIP b)
        {
            ((MemberModels.TaskNode)a).SetMemberRole(b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRoomNodeIndex(object a, int b)
        {
            ((MemberModels.TaskNode)a).SetImageMode(b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRoomNodeFlag(object a, bool b)
        {
            ((MemberModels.TaskNode)a).SetHighlighted(b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSessionLocked(object a, bool b)
        {
            ((MemberModels.TaskNode)a).SetCollapsible(b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool CheckRoomNodeFlag(object a)
        {
            return ((MemberModels.TaskNode)a).GetCollapsible();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetQueueEnabled(object a, bool b)
        {
            ((MemberModels.TaskNode)a).SetShowBadge(b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResetQueue(object a)
        {
            ((MemberModels.TaskNode)a).RefreshBounds();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearMicQueue(object a)
        {
            ((MemberModels.TaskNode)a).RegisterWithParent();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object EnumerateChildren(object a)
        {
            return ((System.Collections.IEnumerable)a).GetEnumerator();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int GetNodeListCount(object a)
        {
            return ((MemberModels.TaskNode.TaskNodeCollection)a).GetCount();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal object GetNodeListItem(object a, int b)
        {
            return ((MemberModels.TaskNode.TaskNodeCollection)a)[b];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AddRoomNodeToList(object a, object b)
        {
            ((MemberModels.TaskNode.TaskNodeCollection)a).AddNode((MemberModels.TaskNode)b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetPosition(object a, int b)
        {
            ((MemberModels.TaskNode.TaskNodeCollection)a).RemoveAtIndex(b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ClearRoomNodeList(object a)
        {
            ((MemberModels.TaskNode.TaskNodeCollection)a).SortAndNotify();
        }
    }
}
