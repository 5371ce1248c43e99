using System;
using ZenroNex.Data;

namespace VeldeLia
{
    /// <summary>
    /// 用户告警。
    /// </summary>
    [Table(TableName = "UserAlarmList")]
    public class UserAlarmList
    {
        /// <summary>
        /// Column Names must match the UserAlarmList table. AutoID is the identity primary key that
        /// the database fills, and it reads 0 on a new object.
        /// </summary>
        private int _AutoID;
        /// <summary>
        /// 自增ID。
        /// </summary>
        [Column(IsPrimary = true, IsIdentity = true, Name = "AutoID")]
        public int AutoID
        {
            get { return _AutoID; }
            set { _AutoID = value; }
        }

        /// <summary>
        /// UserID, RoomID, TBAccount and Nick are strings that stay null until set. Nothing here
        /// checks them.
        /// </summary>
        private string _UserID;
        /// <summary>
        /// 用户id
        /// </summary>
        [Column(IsPrimary = false, Name = "UserID")]
        public string UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }


        private string _RoomID;
        /// <summary>
        /// 直播间ID
        /// </summary>
        [Column(IsPrimary = false, Name = "RoomID")]
        public string RoomID
        {
            get { return _RoomID; }
            set { _RoomID = value; }
        }

        /// <summary>
        /// CreateTime is not nullable, so if it is never set it holds DateTime.MinValue.
        /// </summary>
        private DateTime _CreateTime;
        /// <summary>
        /// 创建时间。
        /// </summary>
        [Column(IsPrimary = false, Name = "CreateTime")]
        public DateTime CreateTime
        {
            get { return _CreateTime; }
            set { _CreateTime = value; }
        }

        /// <summary>
        /// TBAccount and the three counts below use the same column names and types as
        /// TBAccountBlackList. A rename in one class does not change the other.
        /// </summary>
        private string _TBAccount;

        /// <summary>
        /// 淘宝帐户
        /// </summary>
        [Column(IsPrimary = false, Name = "TBAccount")]
        public string TBAccount
        {
            get { return _TBAccount; }
            set { _TBAccount = value; }
        }

        private string _Nick;
        /// <summary>
        /// 昵称
        /// </summary>
        [Column(IsPrimary = false, Name = "Nick")]
        public string Nick
        {
            get { return _Nick; }
            set { _Nick = value; }
        }

        /// <summary>
        /// The counts read 0 until set, and nothing here rejects a negative value.
        /// </summary>
        private int _TuiKuan;
        /// <summary>
        /// 示警
        /// </summary>
        [Column(IsPrimary = false, Name = "TuiKuan")]
        public int TuiKuan
        {
            get { return _TuiKuan; }
            set { _TuiKuan = value; }
        }

        private int _ChaPing;
        /// <summary>
        /// 关注
        /// </summary>
        [Column(IsPrimary = false, Name = "ChaPing")]
        public int ChaPing
        {
            get { return _ChaPing; }
            set { _ChaPing = value; }
        }

        private int _ZhongPing;
        /// <summary>
        /// 特殊关注
        /// </summary>
        [Column(IsPrimary = false, Name = "ZhongPing")]
        public int ZhongPing
        {
            get { return _ZhongPing; }
            set { _ZhongPing = value; }
        }
    }
}
