using System.Collections.Generic;
using System.Text;
using ESPlus.Application.Basic.Passive;
using ESPlus.Rapid;
using ESPlus.Serialization;
using VeldeLia;
using VeldeLia.Models;
using SOLTADEX.Passive.MultiChat;


namespace RoomCommands
{
    internal partial class RoomCommandHandler : ModelEntity<RoomCommandHandler>
    {

        #region 属性

        public SubRoom SubRoomSeting
        {
            get { return (SubRoom)this.cacheState; }
            set
            {
                // Values are compared by reference, so assigning a different but equal instance
                // still raises both notices.
                if (this.cacheState != (object)value)
                {
                    // Listeners receive the name "subRoom", not the property's own name, so
                    // handlers must filter on that string. The changing notice fires before the
                    // assignment and the changed notice after it, so a handler can read the old
                    // value first and the new value second.
                    RaisePropertyChanging(this, "subRoom");
                    this.cacheState = value;
                    RaisePropertyChanged(this, "subRoom");
                }
            }

        }


        /// <summary>
        /// 麦序和静默配置及管理模式。
        /// </summary>
        public MultimediaConfig GetMultimediaConfig()
        {
            // Only a non-null reply is cached. If the server returns nothing, the cache stays
            // null, so the next call queries the server again, and the caller must handle a null
            // result.
            if (this.multimediaConfigCache == null)
            {
                this.multimediaConfigCache = this.LoadMultimediaConfig();
            }
            return (MultimediaConfig)this.multimediaConfigCache;
        }

        private MultimediaConfig LoadMultimediaConfig()
        {
            // Sends query code 23 with the current user's ID as UTF-8 bytes. SetRapidEngine and
            // SetSession must have been called first, because GetCurrentUser dereferences the
            // session.
            byte[] bs = ((IRapidPassiveEngine)this.accountStore).CustomizeOutter.Query(23, Encoding.UTF8.GetBytes(this.GetCurrentUser().UserID));
            if (bs == null)
            {
                return null;
            }
            // The reply is deserialized from offset 0, so the whole byte array must hold exactly
            // one MultimediaConfig.
            return CompactPropertySerializer.Default.Deserialize<MultimediaConfig>(bs, 0);
        }
       



        /// <summary>
        /// 当前登录的用户。
        /// </summary>
        public TBUser GetCurrentUser()
        {
            // Fails with a NullReferenceException if no session has been set.
            return this.GetSession().CurrentUser;
        }


        public UserBelongRoom GetUserBelongRoom()
        {
            return this.userBelongRoom;
        }

        public void SetUserBelongRoom(UserBelongRoom value)
        {
            this.userBelongRoom = value;
        }



        /// <summary>
        /// 口令保护配置。
        /// </summary>
        public UserPwdProtect GetUserPwdProtect()
        {
            // This is the same lazy pattern as the multimedia config, with query code 554. A null
            // reply is not stored, so later calls retry the server until one succeeds. After that,
            // the cached value is returned without asking the server again.
            if (this.heartbeatState == null)
            {
                byte[] bs = ((IRapidPassiveEngine)this.accountStore).CustomizeOutter.Query(554, Encoding.UTF8.GetBytes(this.GetCurrentUser().UserID));
                if (bs != null)
                {
                    this.heartbeatState = CompactPropertySerializer.Default.Deserialize<UserPwdProtect>(bs, 0);
                }
                else
                {
                    return null;
                }
            }
            return (UserPwdProtect)this.heartbeatState;
        }

      



        /// <summary>
        /// 当前房间。
        /// </summary>
        public Room GetRoom()
        {
            return (Room)this.room;
        }

        public void SetRoom(Room value)
        {
            this.room = value;
        }



        public Chat.Forms.IChatFormManager GetRoomRights()
        {
            return this.roomRights;
        }

        public void SetRoomRights(Chat.Forms.IChatFormManager value)
        {
            this.roomRights = value;
        }



        /// <summary>
        /// 聊天组。
        /// </summary>
        public IChatGroup GetChatGroup()
        {
            return (IChatGroup)this.chatGroup;
        }

        public void SetChatGroup(IChatGroup value)
        {
            this.chatGroup = value;
        }


        /// <summary>
        /// 服务器引擎。
        /// </summary>
        public IRapidPassiveEngine GetRapidEngine()
        {
            return (IRapidPassiveEngine)this.accountStore;
        }

        public void SetRapidEngine(IRapidPassiveEngine value)
        {
            this.accountStore = value;
        }



        public SessionStore.ChatEvent GetSession()
        {
            return this.channelState;
        }

        public void SetSession(SessionStore.ChatEvent value)
        {
            this.channelState = value;
        }



        public bool IsF2
        {
            get { return this.f2Enabled; }
            set
            {
                // A notice is raised only when the value actually changes. Unlike SubRoomSeting,
                // these flags raise no changing notice beforehand.
                if (this.f2Enabled != value)
                {
                    this.f2Enabled = value;
                    RaisePropertyChanged(this, "IsF2");
                }
            }
        }



        /// <summary>
        /// 为真时，表示自由发言。
        /// </summary>
        public bool IsFreeSpeek
        {
            get { return this.freeSpeekEnabled; }
            set
            {
                if (this.freeSpeekEnabled != value)
                {
                    this.freeSpeekEnabled = value;
                    RaisePropertyChanged(this, "IsFreeSpeek");
                }
            }
        }


        /// <summary>
        /// 为真是，表示按回车键发送消息，否则按Ctrl+Enter发送消息。
        /// </summary>
        public bool IsEnterSend
        {
            get { return this.enterSendEnabled; }
            set
            {
                if (this.enterSendEnabled != value)
                {
                    this.enterSendEnabled = value;
                    RaisePropertyChanged(this, "IsEnterSend");
                }

            }
        }


        /// <summary>
        /// 说话前是否使用麦克风控制，即是否需要先连麦。
        /// </summary>
        public bool IsUseMicrophone
        {
            // Backed by the isReady field. The notice still uses the property name
            // "IsUseMicrophone".
            get { return this.isReady; }
            set
            {
                if (this.isReady != value)
                {
                    this.isReady = value;
                    RaisePropertyChanged(this, "IsUseMicrophone");
                }
            }
        }


        /// <summary>
        /// 说话前是否使用扬声器控制。
        /// </summary>
        public bool IsUseSpeaker
        {
            // Backed by the isClosed field. The notice uses "IsUseSpeaker".
            get { return this.isClosed; }
            set
            {
                if (this.isClosed != value)
                {
                    this.isClosed = value;
                    RaisePropertyChanged(this, "IsUseSpeaker");
                }
            }
        }
        #endregion

 
        #region 命令

        /// <summary>
        /// Each CreateCommandNN call builds a new DelegateCommand around the same handler. A caller
        /// that needs one shared command instance has to keep the returned object itself.
        /// </summary>
        public ICommand CreateCommand01()
        {
            return new DelegateCommand<CommandEventArgs>(this.ProcessVirtualPeopleCommand);
        }


        public ICommand CreateCommand02()
        {
            return new DelegateCommand<CommandEventArgs>(this.ProcessRoomMessageCommand);
        }

        public ICommand CreateCommand03()
        {
            return new DelegateCommand<CommandEventArgs>(this.ApplyTalkModeState);
        }


        public ICommand CreateCommand04()
        {
            return new DelegateCommand<CommandEventArgs>(this.ProcessRoomProfileUpdate);
        }




        public ICommand CreateCommand05()
        {
            return new DelegateCommand<CommandEventArgs>(this.ProcessLevelProfileUpdate);
        }

        public ICommand CreateCommand06()
        {
            return new DelegateCommand<CommandEventArgs>(this.ApplySpeakState);
        }

        public ICommand CreateCommand07()
        {
            return new DelegateCommand<CommandEventArgs>(this.ApplySendTextState);
        }

        public ICommand CreateCommand08()
        {
            return new DelegateCommand<CommandEventArgs>(this.ApplySendPicState);
        }

        public ICommand CreateCommand09()
        {
            return new DelegateCommand<CommandEventArgs>(this.ApplyForbidLog);
        }

        public ICommand CreateCommand10()
        {
            return new DelegateCommand<CommandEventArgs>(this.ApplyForbidLogState);
        }

        public ICommand CreateCommand11()
        {
            return new DelegateCommand<CommandEventArgs>(this.CollectRoomNames);
        }

        /// <summary>
        /// Sends the move request as message code 136, with the operator taken from
        /// GetUserBelongRoom2. The list is passed as-is, so an empty or duplicated list goes to the
        /// server unchanged.
        /// </summary>
        public void MoveUsersToRoom(List<string> userIDs, string fromRoomID, string toRoomID)
        {
           
            // Every exception is swallowed here. The caller gets no sign that the request failed
            // to build or send.
            try
            {
                MoveToMyRoomReq req = new MoveToMyRoomReq();
                req.FromRoomID = fromRoomID;
                req.ToRoomID = toRoomID;
                req.OperatorID = this.GetUserBelongRoom2().UserID;
                req.UserIDs = userIDs;
                this.SendSerialized(typeof(MoveToMyRoomReq), req, 136);
            }
            catch {  }
        }

        public ICommand CreateCommand12()
        {
            return new DelegateCommand<CommandEventArgs>(this.SetSubAdmin);
        }

        public ICommand CreateCommand13()
        {
            return new DelegateCommand<CommandEventArgs>(this.SetMainManager);
        }

        public ICommand CreateCommand14()
        {
            return new DelegateCommand<CommandEventArgs>(this.SetSubManager);
        }

        public ICommand CreateCommand15()
        {
            return new DelegateCommand<CommandEventArgs>(this.SetMember);
        }

        public ICommand CreateCommand16()
        {
            return new DelegateCommand<CommandEventArgs>(this.RemoveMembership);
        }

        public ICommand CreateCommand17()
        {
            return new DelegateCommand<CommandEventArgs>(this.SetGuest);
        }

        public ICommand CreateCommand18()
        {
            return new DelegateCommand<CommandEventArgs>(this.JoinSubRoom);
        }

        public ICommand CreateCommand19()
        {
            return new DelegateCommand<CommandEventArgs>(this.CopyRoomInvitation);
        }

        public ICommand CreateCommand20()
        {
            return new DelegateCommand<CommandEventArgs>(this.ShowSubRoomSettings);
        }

        public ICommand CreateCommand21()
        {
            return new DelegateCommand<CommandEventArgs>(this.CreateSubRoom);
        }

        public ICommand CreateCommand22()
        {
            return new DelegateCommand<CommandEventArgs>(this.CreateSiblingSubRoom);
        }

        public ICommand CreateCommand23()
        {
            return new DelegateCommand<CommandEventArgs>(this.HandleDeleteSubRoom);
        }

        public ICommand CreateCommand24()
        {
            return new DelegateCommand<CommandEventArgs>(this.HandleChangeRoomInfo);
        }

        public ICommand CreateCommand25()
        {
            return new DelegateCommand<CommandEventArgs>(this.HandleSetTalkMode);
        }

        public ICommand CreateCommand26()
        {
            return new DelegateCommand<CommandEventArgs>(this.HandleSetTextState);
        }

        public ICommand CreateCommand27()
        {
            return new DelegateCommand<CommandEventArgs>(this.HandleSetPicState);
        }

        public ICommand CreateCommand28()
        {
            return new DelegateCommand<CommandEventArgs>(this.NotifySubRoomMembers);
        }

        public ICommand CreateCommand29()
        {
            return new DelegateCommand<CommandEventArgs>(this.LeaveRoom);
        }

        public ICommand CreateCommand30()
        {
            return new DelegateCommand<CommandEventArgs>(this.LeaveCurrentRoom);
        }

        #endregion

    }
}
