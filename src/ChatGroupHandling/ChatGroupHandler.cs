using System;
using System.Timers;
using System.Collections.Generic;

using ESBasic;
using ESBasic.Security;
using SOLTADEX;
using SOLTADEX.Contracts;
using SOLTADEX.Communication.Basic;
using ListenerControl;
using App.ChatMembers;
using App.UserRelations;
using ObjectSerialization;
using Licensing4;

namespace ChatGroupHandling
{
    class ChatGroupHandler : Handlers3.IRequestHandler, CTYNoQ3Deio7eapSpvL.IInformationHandler
    {
        #region IRequestHandler 成员

        UserRelationCache userRelationCache;
        IListener imManager;
        SOLTADEXConfiguration soltadexConfig = null;
        SOLTADEXInfoTypes infoTypes;
        ChatMemberDirectory chatGroupManager = new ChatMemberDirectory();

        /// <summary>
        /// Must run before any information or query is handled, since every handler below uses the
        /// listener, the info types and the directory set here.
        /// </summary>
        public void Initialize(IListener imManager, SOLTADEXInfoTypes infoTypes, SOLTADEXConfiguration soltadexConfig, UserRelationCache userRelationCache)
        {
            this.imManager = imManager;
            this.infoTypes = infoTypes;
            this.soltadexConfig = soltadexConfig;
            this.userRelationCache = userRelationCache;
            this.chatGroupManager.BindSession(this.imManager);
            // Exit notices are wired to the directory's membership-sync callback and join notices
            // to its membership-changed callback.
            this.chatGroupManager.AddMembershipSyncHandler(new CbGeneric<string, string, List<string>, ChatType>(this.MemberExitEvent));
            this.chatGroupManager.AddMembershipChangedHandler(new CbGeneric<string, string, List<string>, ChatType>(this.NewMemberJoin));
        }

        public List<string> GetGroupMembers(ChatType chatType, string groupID)
        {
            return this.chatGroupManager.GetGroupMembers(chatType, groupID);
        }

        /// <summary>
        /// 发送加入群消息
        /// </summary>
        private void NewMemberJoin(string groupID, string newMemberID, List<string> memberIDs, ChatType chatType)
        {
            ChatGroupNotifyContract contract = new ChatGroupNotifyContract(newMemberID, groupID, chatType);
            // Serialized once, so every recipient gets the same packet.
            byte[] packet = PropertySerializer.GetInstance().Serialize222(contract);
            foreach (string member in memberIDs)
            {
                // The joining member gets the member list as its query reply, so it is left out
                // here. A group holding only the new member produces no sends.
                if (member != newMemberID)//发送到其他成员
                {
                    this.imManager.Channel().Send(member, this.infoTypes.JoinChatGroupNotify, packet, true, ActionTypeOnChannelIsBusy.Continue);
                }
            }
        }

        /// <summary>
        /// 发送退出群消息
        /// </summary>
        private void MemberExitEvent(string groupID, string exitMemberID, List<string> memberIDs, ChatType chatType)
        {
            ChatGroupNotifyContract contract = new ChatGroupNotifyContract(exitMemberID, groupID, chatType);
            byte[] packet = PropertySerializer.GetInstance().Serialize222(contract);
            foreach (string member in memberIDs)
            {
                // The leaving member is skipped, so only the remaining members are notified.
                if (member != exitMemberID)//发送到其他成员
                {
                    this.imManager.Channel().Send(member, this.infoTypes.ExitChatGroupNotify, packet, true, ActionTypeOnChannelIsBusy.Continue);
                }
            } 
        }

        public void HandleInformation(string SourceSessionID, int informationType, byte[] packet)
        {
            if (informationType == this.infoTypes.SessionBuilt)
            {
                SessionBuiltContract info = PropertySerializer.GetInstance().Deserialize<SessionBuiltContract>(packet, 0);
                // Records the relation from the sending session to the destination user named in
                // the packet.
                this.userRelationCache.AddRelation(SourceSessionID, info.DestUserID);
            }
            else if (informationType == this.infoTypes.ExitChatGroup)
            {    
                ChatGroupContract contract = PropertySerializer.GetInstance().Deserialize<ChatGroupContract>(packet, 0);
                this.chatGroupManager.LeaveGroup(SourceSessionID, contract.GroupID, contract.ChatType);
            }
        }

        public byte[] HandleQuery(string SourceSessionID, int informationType, byte[] packet)
        {
            byte[] retPacket = null;
            if (informationType == this.infoTypes.GetConfiguration)
            {
                SOLTADEXConfigurationContract contract = new SOLTADEXConfigurationContract(this.soltadexConfig);
                // The code is the MD5 of the requesting session ID, so each session receives a
                // different value.
                contract.Code = SecurityHelper.MD5String(SourceSessionID);
                retPacket = PropertySerializer.GetInstance().Serialize222(contract);

            }
            else if (informationType == this.infoTypes.GetAuthorization)
            {
                AuthorizationContract contract = new AuthorizationContract(LicenseGuard.BuildAuthorization());
                retPacket = PropertySerializer.GetInstance().Serialize222(contract);
            }
            else if (informationType == this.infoTypes.RequestJoinChatGroup)
            {
                ChatGroupContract constract = PropertySerializer.GetInstance().Deserialize<ChatGroupContract>(packet, 0);
                List<string> memberIDs = this.chatGroupManager.JoinGroup(SourceSessionID, constract.GroupID, constract.ChatType);
                // The list the directory returns for the join is sent back to the requester.
                retPacket = PropertySerializer.GetInstance().Serialize222(memberIDs);
            }
            // Stays null for any query type not matched above.
            return retPacket;
        }

        public bool CanHandle(int informationType)
        {
            // Accepts every type in the info set, including ones neither handler acts on.
            return this.infoTypes.Contains(informationType);//可以处理IM协议的全部信息类型
        }

        #endregion
    }
}
