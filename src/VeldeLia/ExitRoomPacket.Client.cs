using VeldeLia.Models;


namespace VeldeLia
{
    /// <summary>
    /// 退出房间的数据包
    /// </summary>
    public partial class ExitRoomPacket : ModelEntity<ExitRoomPacket>
    {
    }
}
