using System;
using System.Net;
using ESBasic;

namespace ESFramework.Server.UserManagement
{
    // Own engine type, written from its callers: one logged-on user as the server keeps it.
    [Serializable]
    public class UserData
    {
        [NonSerialized]
        private CbGeneric<UserData> tagChanged;

        public UserData()
        {
        }

        public UserData(string userID, IPEndPoint address, string appServerID)
        {
            this.UserID = userID;
            this.Address = address;
            this.AppServerID = appServerID;
            this.TimeLogon = DateTime.Now;
        }

        public string UserID { get; set; }
        public IPEndPoint Address { get; set; }

        /// <summary>
        /// The application server the user is connected to (in a cluster).
        /// </summary>
        public string AppServerID { get; set; }

        public DateTime TimeLogon { get; set; }
        public object Tag { get; set; }
        public P2PAddress P2PAddress_0 { get; private set; }

        public void SetTag(object tag)
        {
            this.Tag = tag;
            CbGeneric<UserData> h = this.tagChanged;
            if (h != null)
            {
                h(this);
            }
        }

        public void AddTagChanged(CbGeneric<UserData> handler)
        {
            this.tagChanged += handler;
        }

        public void SetP2PAddress(P2PAddress address)
        {
            this.P2PAddress_0 = address;
        }
    }
}
