using VeldeLia.Models;
using ESBasic.ObjectManagement.Sqlite.Managements;
using ESBasic;

namespace VeldeLia
{
    /// <summary>
    /// 关闭长单
    /// </summary>
    public partial class CloseLongPayPacket : ModelEntity<CloseLongPayPacket>
    {
        /// <summary>
        /// Only the task ID is sent; it matches LongPayTouchPacket.TaskID.
        /// </summary>
        public long TaskID { get; set; }

    }
}
