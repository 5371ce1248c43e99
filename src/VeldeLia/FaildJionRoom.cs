using System;
using ZenroNex.Data;

namespace VeldeLia
{
    [TableAttribute(TableName = "FaildJionRoom")]
    [Serializable]
    public class FaildJionRoom
    {
        /// <summary>
        /// QQ is the only primary key, so the table holds at most one failure row per QQ.
        /// </summary>
        [ColumnAttribute(IsPrimary = true, Name = "QQ")]
        public uint QQ { get; set; }

        [ColumnAttribute(IsPrimary = false, Name = "RoomID")]
        public uint RoomID { get; set; }


        [ColumnAttribute(IsPrimary = false, Name = "CreateTime")]
        public DateTime CreateTime { get; set; }//创建时间


        [ColumnAttribute(IsPrimary = false, Name = "FaildReason")]
        public string FaildReason { get; set; }//失败原因

        [ColumnAttribute(IsPrimary = false, Name = "UserID")]
        public string UserID { get; set; }//上麦用户ID
    }
}
