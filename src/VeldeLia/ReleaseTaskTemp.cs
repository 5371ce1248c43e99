using VeldeLia.Models;

namespace VeldeLia
{
    /// <summary>
    /// 发布任务时候的临时数据结构
    /// </summary>
    public partial class ReleaseTaskTemp : ModelEntity<ReleaseTaskTemp>
    {
    }
}
