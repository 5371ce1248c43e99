using System;
using ZenroNex.Data;

namespace VeldeLia
{
    [ZenroNex.Data.Table(TableName = "UserGreen")]
    [Serializable]
    public class UserGreen
    {
        /// <summary>
        /// Unlike HSTask, nothing is initialised: UserID and RoomID stay null and DueTime stays
        /// DateTime.MinValue until set.
        /// </summary>
        public UserGreen()
        {
        }

        [ZenroNex.Data.Column(IsPrimary = true, IsIdentity = true, Name = "AutoID")]
        public long AutoID { get; set; }

        //用户ID.
        [ZenroNex.Data.Column(IsPrimary = false, Name = "UserID")]
        public string UserID { get; set; }

        //绿化针对的房间ID.
        [ZenroNex.Data.Column(IsPrimary = false, Name = "RoomID")]
        public string RoomID { get; set; }

        //到期时间.
        [ZenroNex.Data.Column(IsPrimary = false, Name = "DueTime")]
        public DateTime DueTime { get; set; }
    }
}
