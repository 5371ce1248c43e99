using System;
using ZenroNex.Data;

namespace VeldeLia
{
    /// <summary>
    /// 用户白名单；
    /// </summary>
    [Table(TableName = "UserWhiteList")]
    public class UserWhiteList
    {
        /// <summary>
        /// The columns match UserBlackList one for one, and only the table differs. AutoID is the
        /// identity primary key that the database fills, and it reads 0 on a new object.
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
        /// The string columns stay null until set, and nothing here stops duplicate user and room
        /// pairs.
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

        private string _OpUserID;
        /// <summary>
        /// 设置该管理的管理员ID
        /// </summary>
        [Column(IsPrimary = false, Name = "OpUserID")]
        public string OpUserID
        {
            get { return _OpUserID; }
            set { _OpUserID = value; }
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
    }
}
