using System;
using System.Collections.Generic;
using System.Linq;
using ESBasic.ObjectManagement.Managers;
using SOLTADEX.Passive.MultiChat;
using ESBasic;
using SOLTADEX.Contracts;
using ChatConnectors;

namespace GroupChat
{
    /// <summary>
    /// Tracks the other members of one group by user ID. The local user is kept apart in
    /// MyChatUnit.
    /// </summary>
    internal class ChatGroup : IChatGroup
    {
        private string localUserID;
        private ObjectManager<string, IChatUnit> chatUnits;
        private IChatUnit myChatUnit;
        /// <summary>
        /// Created on first access and never stored in chatUnits, so GetOtherMembers never includes
        /// it.
        /// </summary>
        public IChatUnit MyChatUnit
        {
            get
            {
                if (myChatUnit == null)
                {
                    this.myChatUnit = new ChatSession(this.localUserID, this.chatType);
                }

                return myChatUnit;
            }
        }

        public event CbGeneric<IChatUnit> SomeoneJoin;
        public event CbGeneric<string> SomeoneExit;

        private string groupID;
        private ChatType chatType;

        internal ChatGroup()
        {
            chatUnits = new ObjectManager<string, IChatUnit>();
            this.groupID = "";
            this.chatType = ChatType.Audio;
        }

        internal ChatGroup(string localuserID, string groupID, ChatType chatType, List<string> otherUserIDList)
        {
            chatUnits = new ObjectManager<string, IChatUnit>();
            this.groupID = "";
            this.chatType = ChatType.Audio;
            this.localUserID = localuserID;
            this.groupID = groupID;
            this.chatType = chatType;
            foreach (string id in otherUserIDList)
            {
                // The local user is skipped here as well, so chatUnits only ever holds other
                // members.
                if (id != this.localUserID)
                {
                    IChatUnit unit = new ChatSession(id, this.chatType);
                    this.chatUnits.Add(id, unit);
                }
            }
        }

        internal void AddMember(string userID)
        {
            if (userID == this.localUserID)//不会触发事件。
            {
                return;
            }

            // A member may leave and rejoin. A repeat join while the member is still present is
            // ignored and raises no event.
            if (this.chatUnits.Contains(userID))//原来有，并且已经进来过。  ==>群成员进来是可能在一个群内反复进出的。
            {
                return;
            }

            IChatUnit unit = new ChatSession(userID, this.chatType);
            this.chatUnits.Add(userID, unit);

            if (this.SomeoneJoin != null)
            {
                this.SomeoneJoin(unit);
            }
        }


        internal void RemoveMember(string userID)
        {
            if (userID == this.localUserID)//不触发事件。
            {
                return;
            }

            // The cast holds because every unit in chatUnits is a ChatSession made in this class.
            // An unknown ID returns early without an event.
            ChatSession unit = (ChatSession)this.chatUnits.Get(userID);
            if (unit == null)
            {
                return;
            }

            unit.Shutdown();
            this.chatUnits.Remove(userID);

            // Raised after removal, so listeners no longer find the member through GetMember.
            if (this.SomeoneExit != null)
            {
                this.SomeoneExit(userID);
            }
        }

        #region IChatGroup 成员

        public string GroupID
        {
            get { return this.groupID; }
        }

        public ChatType ChatType
        {
            get { return this.chatType; }
        }

        public List<IChatUnit> GetOtherMembers()
        {
            List<IChatUnit> list = chatUnits.GetAllReadonly();

            return list;
        }

        public IChatUnit GetMember(string userID)
        {
            IChatUnit unit;
            if (userID == this.localUserID)
            {
                unit = this.MyChatUnit;
            }
            else
            {
                unit = chatUnits.Get(userID);
            }

            return unit;
        }

        /// <summary>
        /// Only disconnects. Members stay in the list and SomeoneExit is not raised.
        /// </summary>
        public void LeaveAllMembers()
        {
            foreach (ChatSession unit in chatUnits.GetAllReadonly())
            {
                unit.DisconnectConnectors();
            }

            // The field is checked rather than MyChatUnit so that a unit is not created just to be
            // disconnected.
            if (this.myChatUnit != null)
            {
                ((ChatSession)this.myChatUnit).DisconnectConnectors();
            }
        }
        #endregion
    }
}
