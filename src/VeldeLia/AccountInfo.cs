using VeldeLia.Models;

namespace VeldeLia
{
    /// <summary>
    /// 账户信息
    /// </summary>
    public partial class AccountInfo : ModelEntity<AccountInfo>
    {
        public string TBAccount { get; set; } //淘宝账户
    }
}
