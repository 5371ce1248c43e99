using System.Collections.Generic;

namespace RoomCommands
{
	internal partial class RoomCommandHandler : VeldeLia.Models.ModelEntity<RoomCommandHandler>
	{
		/// <summary>
		/// Maps a requested power to the manager power that governs it, so holding the manager
		/// power counts as rights over it. Powers not listed return false, and ManagerMgr itself
		/// needs Admin.
		/// </summary>
		public bool HasManagerPowerFor(VeldeLia.UserPower userPower)
		{ 
			if(GetUserPowerInfo() == null){return false;}

			switch (userPower)
			{ 
				case VeldeLia.UserPower.RecvTask:
				case VeldeLia.UserPower.RecvAdvanceTask:
					return HasUserPower(GetUserPowerInfo(), VeldeLia.UserPower.ManagerRecvTask);
				case VeldeLia.UserPower.SendTask:
				case VeldeLia.UserPower.NotSendAdvanceTask:
					return HasUserPower(GetUserPowerInfo(), VeldeLia.UserPower.ManagerSendTask);
				case VeldeLia.UserPower.Verify:
				case VeldeLia.UserPower.Recharge:
				case VeldeLia.UserPower.ManagerRecvTask:
				case VeldeLia.UserPower.ManagerSendTask:
					return HasUserPower(GetUserPowerInfo(), VeldeLia.UserPower.ManagerMgr);
				case VeldeLia.UserPower.ManagerMgr:
					return HasUserPower(GetUserPowerInfo(), VeldeLia.UserPower.Admin);
			} 
			
			return false;
		}

		/// <summary>
		/// Returns false when no power info is loaded, even if the current user is set.
		/// </summary>
		public bool HasPower(VeldeLia.UserPower userPower)
		{ 
			if(GetUserPowerInfo() == null){return false;}	
	
			return HasUserPower(this.currentUser, userPower);
		}

		public bool IsForbidden
		{
			get{return this.isForbidden;}
			set{this.isForbidden = value;}
		}

		private void ProcessVirtualPeopleCommand(VeldeLia.Models.CommandEventArgs e)
		{
			try
			{
				if (GetUserBelongRoom() == null)
				{
					return;
				}

				// Commands aimed at the operator's own entry do nothing; the same self-check
				// guards the handlers below.
				if (AreStringsEqual(GetUserId2(GetUserBelongRoom()), GetUserId2(GetUserBelongRoom2())))
				{
					return;
				}

				//为虚拟人
				if (GetUserBelongRoom().IsVirtualPeople)
				{
					return;
				}

				// The chat form is looked up by the member's id, so a member already open reuses
				// that window instead of opening another.
				ChatClient4.ChatForm chatForm = (ChatClient4.ChatForm)GetChatFormByKey(GetRoomRights(), GetUserId2(GetUserBelongRoom()));
				ShowControl(chatForm);
				FocusControl(chatForm);
			}
			catch{}
		}

		private void ProcessRoomMessageCommand(VeldeLia.Models.CommandEventArgs e)
		{
			try
			{
				if (GetUserBelongRoom() == null)
				{
					return;
				}

				RoomMemberUi.RoomMemberForm memberForm = new RoomMemberUi.RoomMemberForm();
				ProcessUserBelongRoom(memberForm, GetUserBelongRoom());
				ShowControl(memberForm);
			}
			catch{}
		}

		//设置人员状态
		private void ApplyTalkModeState(VeldeLia.Models.CommandEventArgs e)
		{
			try
			{
				if (GetUserBelongRoom() == null)
				{
					return;
				}

				if (AreStringsEqual(GetUserId2(GetUserBelongRoom()), GetUserId2(GetUserBelongRoom2())))
				{
					return;
				}

				if (!IsRoomManager(GetUserBelongRoom2()))
				{
					return;
				}

				// Unlike the other toggles, the status sent here is always false and no receiver
				// id is set.
				VeldeLia.SetUserStateBool sus = new VeldeLia.SetUserStateBool();
				SetUserStateCommand(sus, VeldeLia.UserStateInRoomCmd.TalkMode);
				SetUserStateStatus(sus, false);
				SetUserStateRoomId(sus, GetSubRoomId(SubRoomSeting));
				SetUserStateSubRoomId(sus, GetSubRoomId2(SubRoomSeting));
				SetUserStateOperatorId(sus, GetUserId2(GetUserBelongRoom2()));

				// Uses the same message code, 133, as the speak, text and picture toggles.
				SendSerialized(typeof(VeldeLia.SetUserStateBool), sus, 133);
			}
			catch{}
		}

		private void ProcessRoomProfileUpdate(VeldeLia.Models.CommandEventArgs e)
		{
			try
			{
				if (GetUserBelongRoom() == null)
				{
					return;
				}

				if (AreStringsEqual(GetUserId2(GetUserBelongRoom()), GetUserId2(GetUserBelongRoom2())))
				{
					return;
				}

				// The modal dialog is disposed as soon as it closes.
				using (RoomSettingsForms.RoomUserDialog dialog = new RoomSettingsForms.RoomUserDialog())
				{
					SetUserIdOnTarget(dialog, GetUserId2(GetUserBelongRoom()));
					ShowFormDialog(dialog);
				}
			}
			catch{}
		}

		private void ProcessLevelProfileUpdate(VeldeLia.Models.CommandEventArgs e)
		{
			try
			{
				if (GetCurrentUser() == null || GetUserBelongRoom2() == null)
				{
					return;
				}

				// Members whose level is below 7 never get the dialog; it opens for the current
				// user, not the selected member.
				if ((int)GetUserMemberVip(GetUserBelongRoom2()) < 7)
				{
					return;
				}

				using (RoomSettingsForms.RoomUserDialog dialog = new RoomSettingsForms.RoomUserDialog())
				{
					SetUserIdOnTarget(dialog, GetUserId(GetCurrentUser()));
					ShowFormDialog(dialog);
				}
			}
			catch{}
		}

		//设置可以远端说话
		private void ApplySpeakState(VeldeLia.Models.CommandEventArgs e)
		{
			try
			{
				if (GetUserBelongRoom() == null)
				{
					return;
				}

				if (AreStringsEqual(GetUserId2(GetUserBelongRoom()), GetUserId2(GetUserBelongRoom2())))
				{
					return;
				}

				if (!IsRoomManager(GetUserBelongRoom2()))
				{
					return;
				}

				// The status sent is the inverse of the member's current no-speak flag. For
				// example, a flag of true sends false and a flag of false sends true.
				bool b = !GetUserNoSpeek(GetUserBelongRoom());
				VeldeLia.SetUserStateBool sus = new VeldeLia.SetUserStateBool();

				SetUserStateCommand(sus, VeldeLia.UserStateInRoomCmd.Speek);
				SetUserStateStatus(sus, b);
				SetUserStateRoomId(sus, GetSubRoomId(SubRoomSeting));
				SetUserStateSubRoomId(sus, GetSubRoomId2(SubRoomSeting));
				SetUserStateOperatorId(sus, GetUserId2(GetUserBelongRoom2()));
				SetUserStateRecvId(sus, GetUserId2(GetUserBelongRoom()));

				SendSerialized(typeof(VeldeLia.SetUserStateBool), sus, 133);
			}
			catch{}
		}

		//设置可以远端发文字
		private void ApplySendTextState(VeldeLia.Models.CommandEventArgs e)
		{
			try
			{
				if (GetUserBelongRoom() == null)
				{
					return;
				}

				if (AreStringsEqual(GetUserId2(GetUserBelongRoom()), GetUserId2(GetUserBelongRoom2())))
				{
					return;
				}

				if (!IsRoomManager(GetUserBelongRoom2()))
				{
					return;
				}

				// The status sent is the inverse of the member's no-send-text flag, as for
				// speaking.
				bool b = !GetUserNoSendText(GetUserBelongRoom());
				VeldeLia.SetUserStateBool sus = new VeldeLia.SetUserStateBool();

				SetUserStateCommand(sus, VeldeLia.UserStateInRoomCmd.SendText);
				SetUserStateStatus(sus, b);
				SetUserStateRoomId(sus, GetSubRoomId(SubRoomSeting));
				SetUserStateSubRoomId(sus, GetSubRoomId2(SubRoomSeting));
				SetUserStateOperatorId(sus, GetUserId2(GetUserBelongRoom2()));
				SetUserStateRecvId(sus, GetUserId2(GetUserBelongRoom()));

				SendSerialized(typeof(VeldeLia.SetUserStateBool), sus, 133);
			}
			catch{}
		}

		//设置可以远端发图片
		private void ApplySendPicState(VeldeLia.Models.CommandEventArgs e)
		{
			try
			{
				if (GetUserBelongRoom() == null)
				{
					return;
				}

				if (AreStringsEqual(GetUserId2(GetUserBelongRoom()), GetUserId2(GetUserBelongRoom2())))
				{
					return;
				}

				if (!IsRoomManager(GetUserBelongRoom2()))
				{
					return;
				}

				// The status sent is the inverse of the member's no-send-picture flag, as for
				// speaking.
				bool b = !GetUserNoSendPic(GetUserBelongRoom());
				VeldeLia.SetUserStateBool sus = new VeldeLia.SetUserStateBool();

				SetUserStateCommand(sus, VeldeLia.UserStateInRoomCmd.SendPic);
				SetUserStateStatus(sus, b);
				SetUserStateRoomId(sus, GetSubRoomId(SubRoomSeting));
				SetUserStateSubRoomId(sus, GetSubRoomId2(SubRoomSeting));
				SetUserStateOperatorId(sus, GetUserId2(GetUserBelongRoom2()));
				SetUserStateRecvId(sus, GetUserId2(GetUserBelongRoom()));

				SendSerialized(typeof(VeldeLia.SetUserStateBool), sus, 133);
			}
			catch{}
		}

		/// <summary>
		/// Records a ban on the member with the operator's id, nick and room. Unlike the managed
		/// toggles, no room-manager check is made here.
		/// </summary>
		private void ApplyForbidLog(VeldeLia.Models.CommandEventArgs e)
		{
			try
			{
				if (GetUserBelongRoom() == null)
				{
					return;
				}

				if (AreStringsEqual(GetUserId2(GetUserBelongRoom()), GetUserId2(GetUserBelongRoom2())))
				{
					return;
				}

				VeldeLia.ForbidLog fl = new VeldeLia.ForbidLog();
				SetForbidLogOperatorId(fl, GetUserId(GetCurrentUser()));
				SetForbidLogOperatorNick(fl, GetUserNick(GetCurrentBelongRoom(GetCurrentUser())));
				SetForbidLogRoomId(fl, GetRoomId(GetRoom()));
				SetForbidLogUserId(fl, GetUserId2(GetUserBelongRoom()));
				SetForbidLogMacAddr(fl, string.Empty);

				SendSerialized(typeof(VeldeLia.ForbidLog), fl, 512);
			}
			catch{}
		}

		private void ApplyForbidLogState(VeldeLia.Models.CommandEventArgs e)
		{
			try
			{
				if (GetUserBelongRoom() == null)
				{
					return;
				}

				if (AreStringsEqual(GetUserId2(GetUserBelongRoom()), GetUserId2(GetUserBelongRoom2())))
				{
					return;
				}

				VeldeLia.ForbidLog fl = new VeldeLia.ForbidLog();
				SetForbidLogOperatorId(fl, GetUserId(GetCurrentUser()));
				SetForbidLogOperatorNick(fl, GetUserNick(GetCurrentBelongRoom(GetCurrentUser())));
				SetForbidLogRoomId(fl, GetRoomId(GetRoom()));
				SetForbidLogUserId(fl, GetUserId2(GetUserBelongRoom()));
				// Same record as ApplyForbidLog, but sets IsFengMac instead of clearing the MAC
				// address field.
				SetForbidLogIsFengMac(fl, true);

				SendSerialized(typeof(VeldeLia.ForbidLog), fl, 512);
			}
			catch{}
		}

		/// <summary>
		/// This handler has no try/catch, so exceptions reach the caller, unlike the others.
		/// </summary>
		private void CollectRoomNames(VeldeLia.Models.CommandEventArgs e)
		{
			if (GetUserBelongRoom() == null)
			{
				return;
			}

			if (AreStringsEqual(GetUserId2(GetUserBelongRoom()), GetUserId2(GetUserBelongRoom2())))
			{
				return;
			}

			if (!IsRoomManager(GetUserBelongRoom2()))
			{
				return;
			}

			List<string> peopleIDs = new List<string>();
			peopleIDs.Add((string)GetUserId2(GetUserBelongRoom()));

			// Passes the member's current sub-room first and the operator's sub-room second, with
			// a list holding only this one member.
			MoveUsersToRoom(peopleIDs, (string)GetCurrentSubRoomId(GetUserBelongRoom()), (string)GetCurrentSubRoomId(GetUserBelongRoom2()));
		}
	}
}
