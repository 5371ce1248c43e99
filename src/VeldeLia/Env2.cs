using System;

namespace VeldeLia
{
    /// <summary>
    /// 删除用户验证
    /// </summary>
    public class DeleteUserVerInfoPacket
    {
        /// <summary>
        /// Unlike CZLog, this packet carries no Serializable or Table attribute.
        /// </summary>
        private long _UPID;
        public long UPID
        {
            get { return _UPID; }
            set { _UPID = value; }
        }

        private string _UserID;
        public string UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
    }

    /// <summary>
    /// 设置验证：全网或单条验证
    /// </summary>
    public class SetVerifyInfoPacket
    {
        private long _VID;
        public long VID
        {
            get { return _VID; }
            set { _VID = value; }
        }

        private UserPower _UserPower;
        public UserPower UserPower
        {
            get { return _UserPower; }
            set { _UserPower = value; }
        }

        private bool _IsOK;
        public bool IsOK
        {
            get { return _IsOK; }
            set { _IsOK = value; }
        }

        private string _Remark;
        public string Remark
        {
            get { return _Remark; }
            set { _Remark = value; }
        }
    }
    /// <summary>
    /// 充值给其他游戏点的消息包
    /// </summary>
    public class ChongZhiToOtherPacket
    {
        private string _ToUserID;
        public string ToUserID
        {
            get { return _ToUserID; }
            set { _ToUserID = value; }
        }

        /// <summary>
        /// The packet does no range check, so a zero or negative amount reaches whatever code
        /// handles it unchanged.
        /// </summary>
        private int _FabuPoint;
        public int FabuPoint
        {
            get { return _FabuPoint; }
            set { _FabuPoint = value; }
        }

       

      

       
        private string _RoomID;
        public string RoomID
        {
            get { return _RoomID; }
            set { _RoomID = value; }
        }
    }
    /// <summary>
    /// 给其他游戏点的记录
    /// </summary>
    [Serializable]
    [ZenroNex.Data.Table(TableName = "CZLog")]
    public class CZLog
    {

        /// <summary>
        /// One row is written per transfer. AutoID is an identity key, so the database assigns it.
        /// </summary>
        private long _AutoID;
        [ZenroNex.Data.Column(IsPrimary = true, IsIdentity = true, Name = "AutoID")]
        public long AutoID
        {
            get { return _AutoID; }
            set { _AutoID = value; }
        }

        private string _UserID;
        /// <summary>
        /// Each Name string must match a CZLog column. Renaming the property alone keeps the old
        /// column name.
        /// </summary>
        [ZenroNex.Data.Column(IsPrimary = false, Name = "UserID")]
        public string UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        private string _ToUserID;
        [ZenroNex.Data.Column(IsPrimary = false, Name = "ToUserID")]
        public string ToUserID
        {
            get { return _ToUserID; }
            set { _ToUserID = value; }
        }

        private int _HelperDou;
        [ZenroNex.Data.Column(IsPrimary = false, Name = "HelperDou")]
        public int HelperDou
        {
            get { return _HelperDou; }
            set { _HelperDou = value; }
        }

        /// <summary>
        /// An unset CreateTime stays DateTime.MinValue, so set it before saving.
        /// </summary>
        private DateTime _CreateTime;
        [ZenroNex.Data.Column(IsPrimary = false, Name = "CreateTime")]
        public DateTime CreateTime
        {
            get { return _CreateTime; }
            set { _CreateTime = value; }
        }

        private string _RoomID;
        [ZenroNex.Data.Column(IsPrimary = false, Name = "RoomID")]
        public string RoomID
        {
            get { return _RoomID; }
            set { _RoomID = value; }
        }
    }
}
