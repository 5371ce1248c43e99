namespace VeldeLia
{
    /// <summary>
    /// 订单状态更新服务的解析包
    /// </summary>
    public class UpdatePayOrderPacket
    {
        /// <summary>
        /// The only value this packet carries. It stays null until assigned.
        /// </summary>
        public string OrderNum { get; set; }
         
    }
}
