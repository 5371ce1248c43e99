using VeldeLia.Models;
using ESBasic.ObjectManagement.Sqlite.Managements;
using ESBasic;
using VeldeLia;

namespace VeldeLia
{
    /// <summary>
    /// 账户信息
    /// </summary>
    public partial class AccountInfo : ModelEntity<AccountInfo>
    {
        /// <summary>
        /// One record pairs a single user with a single TBAccount.
        /// </summary>
        public string UserID { get; set; }
        public string TBAccount { get; set; } //淘宝账户
    }
}
