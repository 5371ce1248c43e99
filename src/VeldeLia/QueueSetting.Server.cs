using VeldeLia.Models;
using ESBasic.ObjectManagement.Sqlite.Managements;
using ESBasic;

namespace VeldeLia
{
    /// <summary>
    /// 队列上座位的设置
    /// </summary>
    public partial class QueueSetting : ModelEntity<QueueSetting>
    {
        public string SubRoomID { get; set; }
        /// <summary>
        /// The same type as SubRoom.QSState; SubRoomID picks the sub-room.
        /// </summary>
        public QueueSpeekState State { get; set; }

    }
}
