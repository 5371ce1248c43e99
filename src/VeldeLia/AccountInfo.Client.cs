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
    }
}
