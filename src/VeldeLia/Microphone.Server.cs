using VeldeLia.Models;

namespace VeldeLia
{
    /// <summary>
    /// 麦克风状态的设置
    /// </summary>
    public partial class Microphone : ModelEntity<Microphone>
    {
    }
}
