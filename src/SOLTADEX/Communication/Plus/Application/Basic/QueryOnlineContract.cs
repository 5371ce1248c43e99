using ESBasic;

namespace SOLTADEX.Communication.Plus.Application.Basic
{
    /// <summary>
    /// 客户端请求服务端查询指定用户是否在线的申请
    /// </summary>
    public class QueryOnlineContract
    {
        /// <summary>
        /// Null until set. The parameterless constructor leaves the target user unset until the
        /// setter is used.
        /// </summary>
        private string userID = null;

        public QueryOnlineContract()
        {

        }

        public QueryOnlineContract(string targetUserID)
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
