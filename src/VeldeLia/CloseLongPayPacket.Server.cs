using VeldeLia.Models;

namespace VeldeLia
{
    /// <summary>
    /// 关闭长单
    /// </summary>
    public partial class CloseLongPayPacket : ModelEntity<CloseLongPayPacket>
    {
    }
}
