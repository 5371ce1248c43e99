namespace RoomCommands
{
    using VeldeLia;
    using VeldeLia.Models;
    using SubRoomCreation;
    using SubRoomManagement;

    internal partial class RoomCommandHandler : ModelEntity<RoomCommandHandler>
    {
        /// <summary>
        /// Asks the server to make the target a SubAdmin. GetUserBelongRoom() is the target
        /// (RecvId) and GetUserBelongRoom2() is the operator (OperatorId). Any exception is
        /// swallowed, so a refused or failed request is silent.
        /// </summary>
        private void SetSubAdmin(CommandEventArgs a)
        {
            try
            {
                if(GetUserBelongRoom() == null)
                {
                    return;
                }

                // A user can never change their own rank.
                if(AreStringsEqual(GetUserId2(GetUserBelongRoom()), GetUserId2(GetUserBelongRoom2())))
                {
                    return;
                }

                // The operator's rank must be above 13. For example, 13 returns here and 14 goes
                // on.
                if((int)GetUserMemberVip(GetUserBelongRoom2()) <= 13)
                {
                    return;
                }

                // The comparison is strict, so equal ranks cannot change each other. For example,
                // an operator at 14 cannot touch a target at 14, but can touch one at 12.
                if((int)GetUserMemberVip(GetUserBelongRoom()) >= (int)GetUserMemberVip(GetUserBelongRoom2()))
                {
                    return;
                }

                SetUserStateBool setUserStateBool = new SetUserStateBool();
                SetUserStateCommand(setUserStateBool, VeldeLia.UserStateInRoomCmd.MemberVip);
                SetUserStateStatus(setUserStateBool, false);
                // Room and sub-room ids come from SubRoomSeting, not from CurrentSubRoom().
                SetUserStateRoomId(setUserStateBool, GetSubRoomId(SubRoomSeting));
                SetUserStateSubRoomId(setUserStateBool, GetSubRoomId2(SubRoomSeting));
                SetUserStateOperatorId(setUserStateBool, GetUserId2(GetUserBelongRoom2()));
                SetUserStateMemberVip(setUserStateBool, VeldeLia.MemberVIP.SubAdmin);
                SetUserStateRecvId(setUserStateBool, GetUserId2(GetUserBelongRoom()));
                // All rank commands send the same message type and code. Only the MemberVip value
                // differs, so the type and the code must stay paired.
                SendSerialized(GetTypeFromRuntimeHandle(GetTypeHandleFromToken(33555427)), setUserStateBool, 133);
            }
            catch
            {
                // ignore
            }
        }

        /// <summary>
        /// Same flow as SetSubAdmin, but grants MainMgr and only needs an operator rank above 8.
        /// </summary>
        private void SetMainManager(CommandEventArgs a)
        {
            try
            {
                if(GetUserBelongRoom() == null)
                {
                    return;
                }

                if(AreStringsEqual(GetUserId2(GetUserBelongRoom()), GetUserId2(GetUserBelongRoom2())))
                {
                    return;
                }

                // Rank 8 returns here and 9 goes on.
                if((int)GetUserMemberVip(GetUserBelongRoom2()) <= 8)
                {
                    return;
                }

                if((int)GetUserMemberVip(GetUserBelongRoom()) >= (int)GetUserMemberVip(GetUserBelongRoom2()))
                {
                    return;
                }

                SetUserStateBool setUserStateBool = new SetUserStateBool();
                SetUserStateCommand(setUserStateBool, VeldeLia.UserStateInRoomCmd.MemberVip);
                SetUserStateStatus(setUserStateBool, false);
                SetUserStateRoomId(setUserStateBool, GetSubRoomId(SubRoomSeting));
                SetUserStateSubRoomId(setUserStateBool, GetSubRoomId2(SubRoomSeting));
                SetUserStateOperatorId(setUserStateBool, GetUserId2(GetUserBelongRoom2()));
                SetUserStateMemberVip(setUserStateBool, VeldeLia.MemberVIP.MainMgr);
                SetUserStateRecvId(setUserStateBool, GetUserId2(GetUserBelongRoom()));
                SendSerialized(GetTypeFromRuntimeHandle(GetTypeHandleFromToken(33555427)), setUserStateBool, 133);
            }
            catch
            {
                // ignore
            }
        }

        /// <summary>
        /// Same flow, granting SubMgr to targets when the operator's rank is above 7.
        /// </summary>
        private void SetSubManager(CommandEventArgs a)
        {
            try
            {
                if(GetUserBelongRoom() == null)
                {
                    return;
                }

                if(AreStringsEqual(GetUserId2(GetUserBelongRoom()), GetUserId2(GetUserBelongRoom2())))
                {
                    return;
                }

                // The check is "<= 7", so rank 7 is refused here. SetMember and RemoveMembership
                // use "< 7" and accept rank 7.
                if((int)GetUserMemberVip(GetUserBelongRoom2()) <= 7)
                {
                    return;
                }

                if((int)GetUserMemberVip(GetUserBelongRoom()) >= (int)GetUserMemberVip(GetUserBelongRoom2()))
                {
                    return;
                }

                SetUserStateBool setUserStateBool = new SetUserStateBool();
                SetUserStateCommand(setUserStateBool, VeldeLia.UserStateInRoomCmd.MemberVip);
                SetUserStateStatus(setUserStateBool, false);
                SetUserStateRoomId(setUserStateBool, GetSubRoomId(SubRoomSeting));
                SetUserStateSubRoomId(setUserStateBool, GetSubRoomId2(SubRoomSeting));
                SetUserStateOperatorId(setUserStateBool, GetUserId2(GetUserBelongRoom2()));
                SetUserStateMemberVip(setUserStateBool, VeldeLia.MemberVIP.SubMgr);
                SetUserStateRecvId(setUserStateBool, GetUserId2(GetUserBelongRoom()));
                SendSerialized(GetTypeFromRuntimeHandle(GetTypeHandleFromToken(33555427)), setUserStateBool, 133);
            }
            catch
            {
                // ignore
            }
        }

        /// <summary>
        /// Grants Member. An operator at rank 7 or higher may do it.
        /// </summary>
        private void SetMember(CommandEventArgs a)
        {
            try
            {
                if(GetUserBelongRoom() == null)
                {
                    return;
                }

                if(AreStringsEqual(GetUserId2(GetUserBelongRoom()), GetUserId2(GetUserBelongRoom2())))
                {
                    return;
                }

                if((int)GetUserMemberVip(GetUserBelongRoom2()) < 7)
                {
                    return;
                }

                if((int)GetUserMemberVip(GetUserBelongRoom()) >= (int)GetUserMemberVip(GetUserBelongRoom2()))
                {
                    return;
                }

                SetUserStateBool setUserStateBool = new SetUserStateBool();
                SetUserStateCommand(setUserStateBool, VeldeLia.UserStateInRoomCmd.MemberVip);
                SetUserStateStatus(setUserStateBool, false);
                SetUserStateRoomId(setUserStateBool, GetSubRoomId(SubRoomSeting));
                SetUserStateSubRoomId(setUserStateBool, GetSubRoomId2(SubRoomSeting));
                SetUserStateOperatorId(setUserStateBool, GetUserId2(GetUserBelongRoom2()));
                SetUserStateMemberVip(setUserStateBool, VeldeLia.MemberVIP.Member);
                SetUserStateRecvId(setUserStateBool, GetUserId2(GetUserBelongRoom()));
                SendSerialized(GetTypeFromRuntimeHandle(GetTypeHandleFromToken(33555427)), setUserStateBool, 133);
            }
            catch
            {
                // ignore
            }
        }

        /// <summary>
        /// Sets the target's rank to None instead of removing the user. It is guarded exactly like
        /// SetMember.
        /// </summary>
        private void RemoveMembership(CommandEventArgs a)
        {
            try
            {
                if(GetUserBelongRoom() == null)
                {
                    return;
                }

                if(AreStringsEqual(GetUserId2(GetUserBelongRoom()), GetUserId2(GetUserBelongRoom2())))
                {
                    return;
                }

                if((int)GetUserMemberVip(GetUserBelongRoom2()) < 7)
                {
                    return;
                }

                if((int)GetUserMemberVip(GetUserBelongRoom()) >= (int)GetUserMemberVip(GetUserBelongRoom2()))
                {
                    return;
                }

                SetUserStateBool setUserStateBool = new SetUserStateBool();
                SetUserStateCommand(setUserStateBool, VeldeLia.UserStateInRoomCmd.MemberVip);
                SetUserStateStatus(setUserStateBool, false);
                SetUserStateRoomId(setUserStateBool, GetSubRoomId(SubRoomSeting));
                SetUserStateSubRoomId(setUserStateBool, GetSubRoomId2(SubRoomSeting));
                SetUserStateOperatorId(setUserStateBool, GetUserId2(GetUserBelongRoom2()));
                SetUserStateMemberVip(setUserStateBool, VeldeLia.MemberVIP.None);
                SetUserStateRecvId(setUserStateBool, GetUserId2(GetUserBelongRoom()));
                SendSerialized(GetTypeFromRuntimeHandle(GetTypeHandleFromToken(33555427)), setUserStateBool, 133);
            }
            catch
            {
                // ignore
            }
        }

        /// <summary>
        /// Uses IsRoomManager instead of a numeric rank threshold. The strict rank comparison below
        /// still applies.
        /// </summary>
        private void SetGuest(CommandEventArgs a)
        {
            try
            {
                if(GetUserBelongRoom() == null)
                {
                    return;
                }

                if(AreStringsEqual(GetUserId2(GetUserBelongRoom()), GetUserId2(GetUserBelongRoom2())))
                {
                    return;
                }

                if(!IsRoomManager(GetUserBelongRoom2()))
                {
                    return;
                }

                if((int)GetUserMemberVip(GetUserBelongRoom()) >= (int)GetUserMemberVip(GetUserBelongRoom2()))
                {
                    return;
                }

                SetUserStateBool setUserStateBool = new SetUserStateBool();
                SetUserStateCommand(setUserStateBool, VeldeLia.UserStateInRoomCmd.MemberVip);
                SetUserStateStatus(setUserStateBool, false);
                SetUserStateRoomId(setUserStateBool, GetSubRoomId(SubRoomSeting));
                SetUserStateSubRoomId(setUserStateBool, GetSubRoomId2(SubRoomSeting));
                SetUserStateOperatorId(setUserStateBool, GetUserId2(GetUserBelongRoom2()));
                SetUserStateMemberVip(setUserStateBool, VeldeLia.MemberVIP.Guest);
                SetUserStateRecvId(setUserStateBool, GetUserId2(GetUserBelongRoom()));
                SendSerialized(GetTypeFromRuntimeHandle(GetTypeHandleFromToken(33555427)), setUserStateBool, 133);
            }
            catch
            {
                // ignore
            }
        }

        /// <summary>
        /// Requests a move into CurrentSubRoom() for the current user. The user id comes from
        /// GetUserId, not GetUserId2 as in the rank commands.
        /// </summary>
        private void JoinSubRoom(CommandEventArgs a)
        {
            try
            {
                if(CurrentSubRoom() == null)
                {
                    return;
                }

                JionRoomReq joinRoomReq = new JionRoomReq();
                // Sub-room id and room id come from GetSubRoomId2 and GetSubRoomId respectively,
                // matching the rank commands.
                SetJoinSubRoomId(joinRoomReq, GetSubRoomId2(CurrentSubRoom()));
                SetJoinRoomId(joinRoomReq, GetSubRoomId(CurrentSubRoom()));
                SetJoinUserId(joinRoomReq, GetUserId(GetCurrentUser()));
                SetJoinRoomIsJump(joinRoomReq, true);
                SendSerialized(GetTypeFromRuntimeHandle(GetTypeHandleFromToken(33555354)), joinRoomReq, 420);
            }
            catch
            {
                // ignore
            }
        }

        /// <summary>
        /// Copies an invitation text built from the room and the operator's current sub-room. All
        /// three sources must be non-null, or nothing is copied.
        /// </summary>
        private void CopyRoomInvitation(CommandEventArgs a)
        {
            try
            {
                if(CurrentSubRoom() == null)
                {
                    return;
                }

                if(GetUserBelongRoom2() == null)
                {
                    return;
                }

                if(GetRoom() == null)
                {
                    return;
                }

                string roomId = (string)GetRoomExternalId(GetRoom());
                // Falls back to the plain room id when no external id is set.
                if(IsTextEmpty(roomId))
                {
                    roomId = (string)GetRoomId(GetRoom());
                }

                // roomId fills two argument slots, 0 and 2. The argument order must match the
                // placeholders of the format string.
                CopyTextToClipboard(FormatString(Resources3.StringTable.GetString(48570), new object[]{roomId, GetRoomName(GetRoom()), roomId, GetCurrentSubRoomId(GetUserBelongRoom2())}));
            }
            catch
            {
                // ignore
            }
        }

        private void ShowSubRoomSettings(CommandEventArgs a)
        {
            try
            {
                if(CurrentSubRoom() == null)
                {
                    return;
                }

                SubRoomSettingsForm subRoomSettingsForm = new SubRoomSettingsForm();
                ShowControl(subRoomSettingsForm);
                FocusControl(subRoomSettingsForm);
            }
            catch
            {
                // ignore
            }
        }

        /// <summary>
        /// Only room managers can open the creation form.
        /// </summary>
        private void CreateSubRoom(CommandEventArgs a)
        {
            try
            {
                if(!IsRoomManager(GetUserBelongRoom2()))
                {
                    return;
                }

                CreateSubRoomForm createSubRoomForm = new CreateSubRoomForm();
                // Without a current sub-room, the form opens with no parent set.
                if(CurrentSubRoom() != null)
                {
                    // A sub-room with no parent, or whose parent equals its own GetSubRoomId, is
                    // top-level. The new sub-room then becomes its child.
                    if(IsTextEmpty(GetSubRoomParentId(CurrentSubRoom())) || AreStringsEqual(GetSubRoomParentId(CurrentSubRoom()), GetSubRoomId(CurrentSubRoom())))
                    {
                        SetParentId(createSubRoomForm, GetSubRoomId2(CurrentSubRoom()));
                    }
                }

                ShowFormDialog(createSubRoomForm);
            }
            catch
            {
                // ignore
            }
        }

        /// <summary>
        /// Opens the creation form so the new sub-room shares the current sub-room's parent.
        /// </summary>
        private void CreateSiblingSubRoom(CommandEventArgs a)
        {
            try
            {
                if(!IsRoomManager(GetUserBelongRoom2()))
                {
                    return;
                }

                CreateSubRoomForm createSubRoomForm = new CreateSubRoomForm();
                if(CurrentSubRoom() != null)
                {
                    // This is the exact complement of the test in CreateSubRoom. Top-level
                    // sub-rooms set no parent here, so the form opens unparented.
                    if(!IsTextEmpty(GetSubRoomParentId(CurrentSubRoom())) && IsTextNotEqual(GetSubRoomParentId(CurrentSubRoom()), GetSubRoomId(CurrentSubRoom())))
                    {
                        SetParentId(createSubRoomForm, GetSubRoomParentId(CurrentSubRoom()));
                    }
                }

                ShowFormDialog(createSubRoomForm);
            }
            catch
            {
                // ignore
            }
        }
    }
}
