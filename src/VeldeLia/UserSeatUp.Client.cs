using VeldeLia.Models;
using ESBasic;
using VeldeLia;

namespace VeldeLia
{
    /// <summary>
    /// 用户的上座位信息
    /// </summary>
    public partial class UserSeatUp : ModelEntity<UserSeatUp>
    {

    }
}
