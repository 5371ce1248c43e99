using VeldeLia.Models;

namespace VeldeLia
{
    /// <summary>
    /// 队列上座位的设置
    /// </summary>
    public partial class QueueSetting : ModelEntity<QueueSetting>
    {
    }
}
