using VeldeLia.Models;
using ESBasic.ObjectManagement.Sqlite.Managements;
using ESBasic;

namespace VeldeLia
{
    /// <summary>
    /// 退出房间的数据包
    /// </summary>
    public partial class ExitRoomPacket : ModelEntity<ExitRoomPacket>
    {
        /// <summary>
        /// Uses the same room and sub-room keys as JionRoomReq, naming who leaves.
        /// </summary>
        public string UserID { get; set; }
        public string RoomID { get; set; }
        public string SubRoomID { get; set; }

    }
}
