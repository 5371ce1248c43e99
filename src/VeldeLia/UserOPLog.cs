namespace VeldeLia
{
    using System;
    using ZenroNex.Data;

    /// <summary>
    /// UserID is the user acted on and OPUserID the one who acted; swapping them reverses who did
    /// what.
    /// </summary>
    [Table(TableName = "UserOPLog")]
    public class UserOPLog
    {
        /// <summary>
        /// 记录号
        /// </summary>
        [Column(IsPrimary = true, IsIdentity = true, Name = "AutoID")]
        public long AutoID { get; set; }

        /// <summary>
        /// 被进行操作的用户
        /// </summary>
        [Column(IsPrimary = false, Name = "UserID")]
        public string UserID { get; set; }

        /// <summary>
        /// 操作者用户ID
        /// </summary>
        [Column(IsPrimary = false, Name = "OPUserID")]
        public string OPUserID { get; set; }

        /// <summary>
        /// 房间号
        /// </summary>
        [Column(IsPrimary = false, Name = "RoomID")]
        public string RoomID { get; set; }

        [Column(IsPrimary = false, Name = "CreateTime")]
        public DateTime CreateTime { get; set; }

        [Column(IsPrimary = false, Name = "Remark")]
        public string Remark { get; set; }

        [Column(IsPrimary = false, Name = "LogType")]
        public LogType LogType { get; set; }
    }
}
