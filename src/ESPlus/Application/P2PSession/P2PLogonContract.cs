using ESFramework.Server.UserManagement;

namespace ESPlus.Application.P2PSession
{
    /// <summary>
    /// P2P会话时的登陆内容
    /// </summary>
    public class P2PLogonContract
    {
        public P2PAddress P2PAddress_0
        {
            get {
                return address;
            }
            set
            {
                this.address = value;
            }
        }
        P2PAddress address;

        /// <summary>
        /// Leaves P2PAddress_0 null until it is assigned.
        /// </summary>
        public P2PLogonContract()
        {
        }

        public P2PLogonContract(P2PAddress addr)
        {
            this.address = addr;
        }
    }

    /// <summary>
    /// 收到的用户信息请求的响应
    /// </summary>
    public class ResUserDataContract : UserAddressInfo
    {
        /// <summary>
        /// Adds nothing to UserAddressInfo. GetUserData deserializes replies into this type.
        /// </summary>
        public ResUserDataContract()
            : base()
        { }

        public ResUserDataContract(string userID, ESFramework.Server.UserManagement.P2PAddress address)
        {
            this.UserID = userID;
            this.P2PAddress_0 = address;
        }
    }
}
