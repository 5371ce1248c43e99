using System;
using ESFramework.Server.UserManagement;

namespace ESPlus.Application.P2PSession
{
    /// <summary>
    /// Pairs a user ID with that user's peer address; the address stays null until it is assigned.
    /// </summary>
    [Serializable]
    public class UserAddressInfo
    {
        private string userID;
        private P2PAddress agileIPE;

        public string UserID
        {
            get { return userID; }
            set { userID = value; }
        }

        public P2PAddress P2PAddress_0
        {
            get { return agileIPE; }
            set { agileIPE = value; }
        }

        public UserAddressInfo()
        {
            this.agileIPE = null;
        }
    }
}
