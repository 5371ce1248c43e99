using System;

namespace VeldeLia
{
	/// <summary>
	/// 设置认证信息状态的数据包。
	/// </summary>
	public class SetCertInfoStatePacket
	{
		/// <summary>
		/// Not marked Serializable, so binary serialization throws on this packet.
		/// </summary>
		public string VID{get;set;}
		public long     CertID{get;set;}    //认证ID。
		public VerifyState VS{get;set;}        //认证信息状态。		
	}

    /// <summary>
    /// 好搜工作间状态设置
    /// </summary>
    [Serializable]
    public class SetHSWorkStatePacket
    {
        /// <summary>
        /// Serializable: renaming properties changes stored field names and breaks deserializing
        /// existing data.
        /// </summary>
        public string RecvID { get; set; }
        /// <summary>
        /// 好搜房间号
        /// </summary>
        public string HSRoomID { get; set; }
        /// <summary>
        /// Unset indexes read as 0, the same as an explicitly sent 0.
        /// </summary>
        public int ZhuoIndex { get; set; }
        public int SeatIndex { get; set; }
        /// <summary>
        /// 任务单价
        /// </summary>
        public decimal Price { get; set; }
        public long TaskID { get; set; }
        public string TBAccount { get; set; }
        public string Title { get; set; }
        public HSWorkState HSWorkState { get; set; }
    }


     /// <summary>
    /// 斗地主工作间状态设置
    /// </summary>
    [Serializable]
    public class SetDDZStatePacket
    {
        public string RecvID { get; set; }
        /// <summary>
        /// 斗地主房间号
        /// </summary>
        public string DDZRoomID { get; set; }
        public int ZhuoIndex { get; set; }
        public int SeatIndex { get; set; }
        public DDZState DDZState { get; set; }
    }

	/// <summary>
	/// 设置用户是否属于某房间的数据包。
	/// </summary>
	public class SetUserBelongRoomPacket
	{
        public MemberVIP Membervip { get; set; }  
        public string Nick { get; set; }  
        public string RoomID { get; set; }
        /// <summary>
        /// Unsigned 32-bit; values above 2147483647 wrap negative or throw when converted to int.
        /// </summary>
        public UInt32 OpQQ { get; set; }
        public UInt32 ExternalRoomID { get; set; }  
	}

	/// <summary>
	/// 通过任务详细ID查询用户在哪房间
	/// </summary>
	public class GetUserBelongRoomByTask
	{
		public string UserID{get;set;}
		public long   TaskID{get;set;}
	}
}
