using ESBasic;

namespace SOLTADEX.Communication.Plus.Application.Basic
{
    /// <summary>
    /// 服务端返回的用户IP与端口
    /// </summary>
    public class UserIpeResContract
    {
        /// <summary>
        /// The IP starts empty and the port starts at zero. Neither the constructor nor the setters
        /// check the address or the port range, so any int is stored.
        /// </summary>
        private string ip = "";
        private int port = 0;

        public UserIpeResContract()
        {
        }
        
        public UserIpeResContract(string theIP, int thePort)
        {
            this.ip = theIP;

            this.port = thePort;
        }

        #region 协议元素区域

        /// <summary>
        /// 在线用户的IP
        /// </summary>
        public string IP
        {
            get
            {
                return this.ip;
            }
            set
            {
                this.ip = value;
            }
        }

        /// <summary>
        /// 在线用户的端口号
        /// </summary>
        public int Port
        {
            get
            {
                return this.port;
            }
            set
            {
                this.port = value;
            }
        }



        #endregion
    }
}
