namespace VeldeLia
{
    /// <summary>
    /// 领取任务。
    /// </summary>
    public partial class GrabTaskPacket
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
        /// 买家的登录国家，如中国、美国等
        /// </summary>
        public string LoginCountry { get; set; }

        /// <summary>
        ///买家是否参与聚惠推
        /// </summary>
        public bool IsJHT { get; set; }
 

        public float Manyidu { get; set; }

        public int RecvTasks { get; set; }

        /// <summary>
        /// 买家的淘宝账户
        /// </summary>
        public TBAccount TBAccount { get; set; }
        public byte[] TBAccountBuf { get; set; }

        public TaskPlatform TaskPlatform { get; set; }

     
        /// <summary>
        /// Returns a new packet with the same claim data. Message and RecvTasks are not carried
        /// over, so the copy has null and 0. TBAccountBuf is assigned, not copied, so both packets
        /// share one byte array.
        /// </summary>
        public GrabTaskPacket Clone()
        {
            GrabTaskPacket packet = new GrabTaskPacket();
            packet.BuyerID = this.BuyerID;

            packet.TaskID = this.TaskID;
            packet.TBAccount = this.TBAccount ;
            packet.TBAccountBuf = this.TBAccountBuf;
            packet.LoginCountry = this.LoginCountry;
            packet.SelerID = this.SelerID;
            packet.IsJHT = this.IsJHT;
            packet.TaskPlatform = this.TaskPlatform;
            packet.State = this.State;
            packet.Manyidu = this.Manyidu;
            

            

            return packet;
            
        }
    }
}
