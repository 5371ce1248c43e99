using VeldeLia.Models;
using ESBasic.ObjectManagement.Sqlite.Managements;
using ESBasic;

namespace VeldeLia
{
    /// <summary>
    /// 发布任务时候的临时数据结构
    /// </summary>
    public partial class ReleaseTaskTemp : ModelEntity<ReleaseTaskTemp>
    {
        /// <summary>
        /// A long key, the same type as TaskID in the long-order packets.
        /// </summary>
        public long ID { get; set; }
        public bool IsDelete { get; set; }
    }
}
