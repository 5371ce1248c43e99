using System;
using ZenroNex.Data;

namespace VeldeLia
{
    /// <summary>
    /// 淘宝帐户的黑名单；
    /// </summary>
    [Table(TableName = "TBAccountBlackList")]
    public class TBAccountBlackList
    {
        /// <summary>
        /// Column Names must match the TBAccountBlackList table. AutoID is the identity primary key
        /// that the database fills, and it reads 0 on a new object.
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
        /// TBAccount stays null until set, and nothing here checks its form.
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

        /// <summary>
        /// TuiKuan, ChaPing and ZhongPing are plain ints that read 0 until set. Nothing here
        /// rejects a negative count.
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
    }
}
