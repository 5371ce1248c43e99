using VeldeLia.Models;
using ESBasic;
using VeldeLia;


namespace VeldeLia
{
    /// <summary>
    /// 加入房间的数据包
    /// </summary>
    public partial class JionRoomPacket : ModelEntity<JionRoomPacket>
    {
        
    }
}
