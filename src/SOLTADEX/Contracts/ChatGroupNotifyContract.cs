namespace SOLTADEX.Contracts
{
    /// <summary>
    /// Tells a user about a chat group and that group's chat type.
    /// </summary>
    public class ChatGroupNotifyContract
    {
        #region feild

        private string userID;

        private string groupID;
        private ChatType chatType;
        
        #endregion

        #region ctors

        /// <summary>
        /// Leaves both IDs empty rather than null and the chat type as Audio.
        /// </summary>
        public ChatGroupNotifyContract()
        {
            this.UserID = "";

            this.GroupID = "";

            this.ChatType = ChatType.Audio;
        }

        public ChatGroupNotifyContract(string _userID, string _groupID, ChatType _chatType)
        {
            this.UserID = "";

            this.GroupID = "";

            this.ChatType = ChatType.Audio;

            // Arguments are stored as given, so null IDs stay null.
            this.UserID = _userID;
            this.GroupID = _groupID;
            this.ChatType = _chatType;

        }

        #endregion

        #region properties

        public string UserID
        {
            get { return userID; }
            set { userID = value; }
        }

        public string GroupID
        {
            get { return groupID; }
            set { groupID = value; }
        }

        public ChatType ChatType
        {
            get { return chatType; }
            set { chatType = value; }
        }

        #endregion
    }
}
