namespace ESPlus.Application.Friends
{
    /// <summary>
    /// Plain holder; nothing checks that FriendUserID is set.
    /// </summary>
    public class FriendNotifyContract
    {
        private string friendUserID;
        private bool connected;

        /// <summary>
        /// With no arguments the friend counts as connected and FriendUserID stays null.
        /// </summary>
        public FriendNotifyContract()
        {
            this.connected = true;
        }

        public FriendNotifyContract(string friendID, bool _connected)
        {
            this.friendUserID = friendID;
            this.connected = _connected;
        }

        public string FriendUserID
        {
            get { return this.friendUserID; }
            set { this.friendUserID = value; }
        }

        public bool Connected
        {
            get { return this.connected; }
            set { this.connected = value; }
        }

    }
}
