using VeldeLia.Models;
using ESBasic;

namespace VeldeLia
{
    /// <summary>
    /// 加入房间的请求
    /// </summary>
    public class JionRoomReq : ModelEntity<JionRoomReq>
    {
        /// <summary>
        /// RoomID and SubRoomID go together to place the joiner in one sub-room.
        /// </summary>
        public string RoomID { get; set; }
        public string SubRoomID { get; set; }
        public string UserID { get; set; }//加入者ID

        public string Password { get; set; }

        /// <summary>
        /// Set when the joiner moves to another sub-room of the room it is already in.
        /// </summary>
        public bool IsJump { get; set; }
    }
}
