namespace ESPlus.Application.P2PSession
{
    public class ReqUserDataContract
    {
        private string _FriendID;

        public string FriendID
        {
            get { return _FriendID; }
            set { _FriendID = value; }
        }
        /// <summary>
        /// Leaves FriendID null until it is set through the property.
        /// </summary>
        public ReqUserDataContract()
        {

        }

        public ReqUserDataContract(string _friendID)
        {
            _FriendID = _friendID;
        }
    }
}
