using VeldeLia.Models;
using ESBasic.ObjectManagement.Sqlite.Managements;
using ESBasic;

namespace VeldeLia
{
    /// <summary>
    /// 发言模式的设置
    /// </summary>
    public partial class TalkModeSet : ModelEntity<TalkModeSet>
    {
        public string SubRoomID { get; set; }
        /// <summary>
        /// The same type as SubRoom.TalkMode; SubRoomID picks the sub-room.
        /// </summary>
        public TalkMode State { get; set; }

    }
}
