using VeldeLia.Models;
using ESBasic;

namespace VeldeLia
{
    /// <summary>
    /// 已经发布的任务的临时表
    /// </summary>
    public partial class ReleasedTaskTempPage : ModelEntity<ReleasedTaskTempPage>
    {
        /// <summary>
        /// The only stored field: the user whose released tasks this page holds.
        /// </summary>
        public string UserID { get; set; }

    }
}
