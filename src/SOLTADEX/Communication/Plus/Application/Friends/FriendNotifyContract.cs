namespace SOLTADEX.Communication.Plus.Application.Friends
{
    using ESBasic;
    using SOLTADEX.Communication.Basic;

    /// <summary>
    /// Carries one friend's ID together with whether that friend is connected.
    /// </summary>
    public class FriendNotifyContract
    {
        private string friendID;
        /// <summary>
        /// A contract built with the parameterless constructor reports the friend as connected
        /// until Connected is set.
        /// </summary>
        private bool _connected = true;

        public FriendNotifyContract()
        {
        }

        public FriendNotifyContract(string friendID, bool _connected)
        {
            this.friendID = friendID;
            this._connected = _connected;
        }

        public bool Connected
        {
            get
            {
                return this._connected;
            }
            set
            {
                this._connected = value;
            }
        }

        public string FriendUserID
        {
            get
            {
                return this.friendID;
            }
            set
            {
                this.friendID = value;
            }
        }
    }
}
