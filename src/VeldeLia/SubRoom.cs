using VeldeLia.Models;

namespace VeldeLia
{
    /// <summary>
    /// 子房间，其实就是一个微麦
    /// </summary>
    public partial class SubRoom : ModelEntity<SubRoom>
    {
    }
}
