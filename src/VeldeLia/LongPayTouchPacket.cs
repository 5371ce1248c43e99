using VeldeLia.Models;
using ESBasic.ObjectManagement.Sqlite.Managements;
using ESBasic;


namespace VeldeLia
{
    /// <summary>
    /// GetSeller is value 0, so a packet whose State is never set asks for the seller.
    /// </summary>
    public enum LongPayTouchState
    {
        GetSeller ,//请求获取淘宝账户
        NotifySeller,//请求通知买手
    }
    /// <summary>
    /// 长单动作的数据包
    /// </summary>
    public partial class LongPayTouchPacket : ModelEntity<LongPayTouchPacket>
    {
        /// <summary>
        /// The same long-order key that CloseLongPayPacket sends to close it.
        /// </summary>
        public long TaskID { get; set; }
        /// <summary>
        /// 初始url
        /// </summary>
        public string StartUrl { get; set; }

        public LongPayTouchState State { get; set; }
        public string SelerID{get ;set ;}//如果由买家发起，那么卖家ID为空,如果由卖家发起，则卖家ID不空
        /// <summary>
        /// 淘宝账户
        /// </summary>
        public string TBAccount {get ;set ;}
        public byte[] TBAccoutBuf { get; set; }//淘宝账户，是一个PNG的截屏

        /// <summary>
        /// 是否为已反映的问题
        /// </summary>
        public bool IsCALVOVEX { get; set; }
    }
}
