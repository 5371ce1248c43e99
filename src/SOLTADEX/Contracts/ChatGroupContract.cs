namespace SOLTADEX.Contracts
{
    /// <summary>
    /// Names a chat group and the kind of chat held in it.
    /// </summary>
    public class ChatGroupContract
    {

        #region field

        private string groupID;

        private ChatType chatType;
        

        #endregion

        #region  ctor.

        /// <summary>
        /// Leaves GroupID empty rather than null and the chat type as Audio.
        /// </summary>
        public ChatGroupContract()
        {
            this.GroupID = "";

            this.ChatType = ChatType.Audio;
        }

        public ChatGroupContract(string _groupID, ChatType _chatType)
        {
            this.GroupID = "";

            this.ChatType = ChatType.Audio;

            // Arguments are stored as given, so a null group ID stays null.
            this.ChatType = _chatType;
            this.GroupID = _groupID;
        }

        #endregion

        #region properties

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
