using VeldeLia.Models;

namespace VeldeLia
{
    public partial class UserBelongRoom : ModelEntity<UserBelongRoom>
    {
    }
}
