using VeldeLia.Models;
using ESBasic.ObjectManagement.Sqlite.Managements;
using ESBasic;
using VeldeLia;


namespace VeldeLia
{
    /// <summary>
    /// 退出房间的数据包
    /// </summary>
    public partial class ExitRoomPacket : ModelEntity<ExitRoomPacket>
    {
    }
}
