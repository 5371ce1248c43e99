namespace VeldeLia
{
    public partial class GrabOtherTaskPacket
    {
        /// <summary>
        /// 任务接收者
        /// </summary>
        public string BuyerID { get; set; }

        /// <summary>
        /// 给哪个卖家接单？即给哪个卖账户下单
        /// </summary>
        public string SelerID { get; set; }

        /// <summary>
        /// 任务号
        /// </summary>
        public long TaskID { get; set; }

        /// <summary>
        /// 提示
        /// </summary>
        public string Message { get; set; }


        public GrabTaskState State { get; set; }

        /// <summary>
        /// 买家的淘宝账户
        /// </summary>
        public TBUser BuyerInfo { get; set; }

        public float Manyidu { get; set; }

        public int RecvTasks { get; set; }

        /// <summary>
        /// Returns a new packet with the same buyer, seller, task, state and score. Message and
        /// RecvTasks are not carried over, so the copy has null and 0.
        /// </summary>
        public GrabOtherTaskPacket Clone()
        {
            GrabOtherTaskPacket packet = new GrabOtherTaskPacket();
            packet.BuyerID = this.BuyerID;

            packet.TaskID = this.TaskID;
            packet.BuyerInfo = this.BuyerInfo;
            
            packet.SelerID = this.SelerID;
            
            packet.State = this.State;
            packet.Manyidu = this.Manyidu;
            
            return packet;

        }
    }
}
