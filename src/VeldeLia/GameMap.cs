using System;

namespace VeldeLia
{
    /// <summary>
    /// 游戏地图，用来寻找用户ID
    /// </summary>
    [Serializable]
    [ZenroNex.Data.Table(TableName = "GameMap")]
    public  class GameMap
    {
        private long _AutoID;
        [ZenroNex.Data.Column(IsPrimary = true, IsIdentity = true, Name = "AutoID")]
        public long AutoID
        {
            get { return _AutoID; }
            set { _AutoID = value; }
        }

        private string _RoomID;
        [ZenroNex.Data.Column(IsPrimary = false, Name = "RoomID")]
        public string RoomID
        {
            get { return _RoomID; }
            set { _RoomID = value; }
        }

        /// <summary>
        /// Neither RoomID nor UserID is marked as a key, so more than one row may match the same
        /// room and user pair.
        /// </summary>
        private string _UserID;
        [ZenroNex.Data.Column(IsPrimary = false, Name = "UserID")]
        public string UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        /// <summary>
        /// An unset GameID stays 0.
        /// </summary>
        private long _GameID;
        [ZenroNex.Data.Column(IsPrimary = false, Name = "GameID")]
        public long GameID
        {
            get { return _GameID; }
            set { _GameID = value; }
        }

        private string _Password;
        [ZenroNex.Data.Column(IsPrimary = false, Name = "Password")]
        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }
    }
}
