using VeldeLia.Models;


namespace VeldeLia
{
    /// <summary>
    /// 长单动作的数据包
    /// </summary>
    public partial class LongPayTouchPacket : ModelEntity<LongPayTouchPacket>
    {
        /// <summary>
        /// 是否为已反映的问题
        /// </summary>
        public bool IsCALVOVEX { get; set; }
    }
}
