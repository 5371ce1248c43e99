using VeldeLia.Models;
using ESBasic.ObjectManagement.Sqlite.Managements;
using ESBasic;

namespace VeldeLia
{
    /// <summary>
    /// 麦克风状态的设置
    /// </summary>
    public partial class Microphone : ModelEntity<Microphone>
    {
        public string SubRoomID { get; set; }
        /// <summary>
        /// The same type as SubRoom.MicroState; SubRoomID picks the sub-room.
        /// </summary>
        public QueueSpeekMicroState State { get; set; }

    }
}
