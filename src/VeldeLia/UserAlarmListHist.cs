using System;
using ESBasic;

namespace VeldeLia
{
    /// <summary>
    /// 数据历史表
    /// </summary>
    [ZenroNex.Data.Table(TableName = "UserAlarmListHist")]
    public class UserAlarmListHist
    {
        private int fldAutoID;

        /// <summary>
        /// Identity primary key: the database generates the value, so callers do not assign it when
        /// adding a row.
        /// </summary>
        [ZenroNex.Data.Column(IsPrimary = true, IsIdentity = true, Name = "AutoID")]
        public int AutoID { get { return fldAutoID; } set { fldAutoID = value; } }

        private string _UserID;

        /// <summary>
        /// 用户ID
        /// </summary>
        [ZenroNex.Data.Column(IsPrimary = false, Name = "UserID")]
        public string UserID { get { return _UserID; } set { _UserID = value; } }

        private string fldRoomID;

        /// <summary>
        /// 直通车房间号
        /// </summary>
        [ZenroNex.Data.Column(IsPrimary = false, Name = "RoomID")]
        public string RoomID { get { return fldRoomID; } set { fldRoomID = value; } }

        /// <summary>
        /// No initializer, so this stays DateTime.MinValue until a caller sets it; UserFCLog
        /// instead stamps its time at construction.
        /// </summary>
        private DateTime fldCreateTime;

        [ZenroNex.Data.Column(IsPrimary = false, Name = "CreateTime")]
        public DateTime CreateTime { get { return fldCreateTime; } set { fldCreateTime = value; } }

        private string fldTBAccount;

        /// <summary>
        /// 淘宝帐户
        /// </summary>
        [ZenroNex.Data.Column(IsPrimary = false, Name = "TBAccount")]
        public string TBAccount { get { return fldTBAccount; } set { fldTBAccount = value; } }

        private string fldNick;

        /// <summary>
        /// 昵称
        /// </summary>
        [ZenroNex.Data.Column(IsPrimary = false, Name = "Nick")]
        public string Nick { get { return fldNick; } set { fldNick = value; } }

        /// <summary>
        /// TuiKuan, ChaPing and ZhongPing hold the refund, negative and neutral review counts for
        /// one snapshot row; each is 0 unless set.
        /// </summary>
        private int fldTuiKuan;

        [ZenroNex.Data.Column(IsPrimary = false, Name = "TuiKuan")]
        public int TuiKuan { get { return fldTuiKuan; } set { fldTuiKuan = value; } }

        private int fldChaPing;

        [ZenroNex.Data.Column(IsPrimary = false, Name = "ChaPing")]
        public int ChaPing { get { return fldChaPing; } set { fldChaPing = value; } }

        private int fldZhongPing;

        [ZenroNex.Data.Column(IsPrimary = false, Name = "ZhongPing")]
        public int ZhongPing { get { return fldZhongPing; } set { fldZhongPing = value; } }
    }
}
