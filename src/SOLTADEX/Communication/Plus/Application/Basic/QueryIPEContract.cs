using ESBasic;

namespace SOLTADEX.Communication.Plus.Application.Basic
{
    /// <summary>
    /// 客户端请求服务端查询指定用户的IP与端口的申请
    /// </summary>
    public class QueryIPEContract 
    {
        /// <summary>
        /// Null until set. The parameterless constructor leaves it unset, so the target user must
        /// come through the setter.
        /// </summary>
        private string userID = null;

        public QueryIPEContract()
        {
            
        }

        public QueryIPEContract(string targetUserID)
        {
            this.userID = targetUserID;
        }

        /// <summary>
        /// 要查询的目标用户名
        /// </summary>
        public string UserID
        {
            get
            {
                return this.userID;
            }
            set
            {
                this.userID = value;
            }
        }
    }
}
