using ESBasic;

namespace SOLTADEX.Communication.Plus.Application.Basic
{
    /// <summary>
    /// 服务端的返回Online状态的结果
    /// </summary>
    public class ResOnlineContract
    {
        /// <summary>
        /// Defaults to false, so a reply built with the parameterless constructor reports the user
        /// as offline.
        /// </summary>
        private bool online = false;

        public ResOnlineContract()
        {
        }

        public ResOnlineContract(bool _online)
        {
            this.online = _online;
        }

        public bool Online
        {
            get
            {
                return this.online;
            }
            set
            {
                this.online = value;
            }
        }
    }
}
