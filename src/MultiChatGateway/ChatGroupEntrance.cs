using System;
using System.Collections.Generic;
using ESBasic.ObjectManagement.Managers;
using SOLTADEX.Passive.MultiChat;
using Channel.Session;
using GroupChat;

namespace MultiChatGateway
{
    /// <summary>
    /// Keeps at most one ChatGroup per chat type and ID. A repeat Join of the same ID returns the
    /// stored group without asking the session again.
    /// </summary>
    class ChatGroupEntrance: IChatGroupEntrance //[!Attention: NOT be thread-safe!]
    {
        public ChatGroupEntrance(ChannelSession session)
        {
            this.p2pGroups = new ObjectManager<string, ChatGroup>(); //the openned chat group must be unique, i.e. not allow to create chat  group with same id.
            this.groupChatGroups = new ObjectManager<string, ChatGroup>();
            this.session = session;
        }

        ObjectManager<string, ChatGroup> p2pGroups;
        ObjectManager<string, ChatGroup> groupChatGroups;
        object session;

        public IChatGroup Join(SOLTADEX.Contracts.ChatType type, string groupID)
        {
            // Any type other than P2PChat uses the group-chat table, so an ID only has to be
            // unique within its own type.
            ObjectManager<string, ChatGroup> groups = (type == SOLTADEX.Contracts.ChatType.P2PChat) ? this.p2pGroups : this.groupChatGroups;
            IChatGroup result = null;
            if (groups.Contains(groupID))
            {
                result = groups.Get(groupID);
            }
            else
            {
                // The member list is loaded from the session only the first time an ID is joined.
                List<string> userList = ((ChannelSession)this.session).GetChatGroupMembers(groupID, type);
                ChatGroup group = new ChatGroup(((ChannelSession)this.session).GetUserId(), groupID, type, userList);
                groups.Add(groupID, group);
                result = group;
            }

            return result;
        }

        public void Exit(SOLTADEX.Contracts.ChatType type, string groupID)
        {
            ObjectManager<string, ChatGroup> groups = (type == SOLTADEX.Contracts.ChatType.P2PChat) ? this.p2pGroups : this.groupChatGroups;
            ChatGroup group = groups.Get(groupID);

            // Exiting an ID that was never joined does nothing, and the session is not told.
            if (group != null)
            {
                // Members are released first, then the group is dropped from the table, then the
                // session is told.
                group.LeaveAllMembers();
                groups.Remove(groupID);
                ((ChannelSession)this.session).ExitChatGroup(groupID, type);
            }
        }

        public void AddUserToGroup(string fromID, string groupID, SOLTADEX.Contracts.ChatType type)
        {
            ObjectManager<string, ChatGroup> groups = (type == SOLTADEX.Contracts.ChatType.P2PChat) ? this.p2pGroups : this.groupChatGroups;
            ChatGroup group = groups.Get(groupID);
            if (group != null)
            {
                group.AddMember(fromID);
            }
        }

        public void RemoveUserFromGroup(string fromID, string groupID, SOLTADEX.Contracts.ChatType type)
        {
            ObjectManager<string, ChatGroup> groups = (type == SOLTADEX.Contracts.ChatType.P2PChat) ? this.p2pGroups : this.groupChatGroups;
            ChatGroup group = groups.Get(groupID);
            if (group != null)
            {
                group.RemoveMember(fromID);
            }
        }

    }
}
