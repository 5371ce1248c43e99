using System;

namespace VeldeLia
{
    /// <summary>
    /// Serializable with no field excluded, so HeadData bytes travel with every serialized seat
    /// entry.
    /// </summary>
    [Serializable]
    public class HSSeler
    {
        /// <summary>
        /// Matches HSRoom.HSRoomID of the room this participant sits in.
        /// </summary>
        public string HSRoomID { get; set; }

        public string UserID { get; set; }

        public string Nick { get; set; }

        /// <summary>
        /// 座位索引
        /// </summary>
        public int ZhuoIndex { get; set; }

        /// <summary>
        /// 间序
        /// </summary>
        public int SeatIndex { get; set; }

        /// <summary>
        /// 任务ID
        /// </summary>
        public long TaskID { get; set; }

        public HSWorkState HSWorkState { get; set; }

        /// <summary>
        /// 工作值
        /// </summary>
        public decimal Price { get; set; }

        /// <summary>
        /// 头象
        /// </summary>
        public int HeadIndex { get; set; }


        public byte[] HeadData { get; set; }

        public HSSeler()
        {
        }
    }
}
