using System.Collections.Generic;
using ESBasic;


namespace SOLTADEX.Communication.Plus.Application.Basic
{
    /// <summary>
    /// 服务端返回的在线用户列表结果
    /// </summary>
    public class ResUsersContract
    {
        /// <summary>
        /// Starts as an empty list, but the constructor and setter store whatever list is given,
        /// including null.
        /// </summary>
        private List<string> userList = new List<string>();

        public ResUsersContract()
        {

        }

        public ResUsersContract(List<string> users)
        {           
            this.userList = users;
        }

        public List<string> UserList
        {
            get
            {
                return this.userList;
            }
            set
            {
                this.userList = value;
            }
        }
    }
}
