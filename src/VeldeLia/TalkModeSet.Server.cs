using VeldeLia.Models;

namespace VeldeLia
{
    /// <summary>
    /// 发言模式的设置
    /// </summary>
    public partial class TalkModeSet : ModelEntity<TalkModeSet>
    {
    }
}
