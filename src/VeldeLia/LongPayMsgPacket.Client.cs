using VeldeLia.Models;
using ESBasic;
using VeldeLia;


namespace VeldeLia
{
    /// <summary>
    /// 长单支付消息的数据包
    /// </summary>
    public partial class LongPayMsgPacket : ModelEntity<LongPayMsgPacket>
    {
        /// <summary>
        /// Carries only the message text; no task ID travels with it.
        /// </summary>
        public string Msg { get; set; }
    }
}
