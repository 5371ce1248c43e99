using System;
using ESBasic;

namespace VeldeLia
{
    /// <summary>
    /// 用户昵称修改历史。
    /// </summary>
    [ZenroNex.Data.Table(TableName = "UserNickChangeHistory")]
    public class UserNickChangeHistory
    {
        private long fldAutoID;

        /// <summary>
        /// Database-generated identity key; UserID is not a key, so one user can have many rows,
        /// one per recorded nickname.
        /// </summary>
        [ZenroNex.Data.Column(IsPrimary = true, IsIdentity = true, Name = "AutoID")]
        public long AutoID { get { return fldAutoID; } set { fldAutoID = value; } }

        private string fldUserID;

        [ZenroNex.Data.Column(IsPrimary = false, Name = "UserID")]
        public string UserID { get { return fldUserID; } set { fldUserID = value; } }

        private string fldRoomID;

        [ZenroNex.Data.Column(IsPrimary = false, Name = "RoomID")]
        public string RoomID { get { return fldRoomID; } set { fldRoomID = value; } }

        private string fldNick;

        [ZenroNex.Data.Column(IsPrimary = false, Name = "Nick")]
        public string Nick { get { return fldNick; } set { fldNick = value; } }

        private DateTime fldCreateTime;

        /// <summary>
        /// Nothing sets this by default, so it stays DateTime.MinValue unless a caller fills it.
        /// </summary>
        [ZenroNex.Data.Column(IsPrimary = false, Name = "CreateTime")]
        public DateTime CreateTime { get { return fldCreateTime; } set { fldCreateTime = value; } }
    }
}
