using System;

namespace VeldeLia
{
    /// <summary>
    /// 房间任务配置
    /// </summary>
    [Serializable]
    [ZenroNex.Data.Table(TableName = "RoomTaskConfig")]
    public class RoomTaskConfig
    {
        /// <summary>
        /// AutoID is an identity key assigned by the database.
        /// </summary>
        private long _AutoID;
        [ZenroNex.Data.Column(IsPrimary = true, IsIdentity = true, Name = "AutoID")]
        public long AutoID
        {
            get { return _AutoID; }
            set { _AutoID = value; }
        }

        /// <summary>
        /// RoomID is not a key, so these attributes allow several config rows for one room.
        /// </summary>
        private string _RoomID;
        [ZenroNex.Data.Column(IsPrimary = false, Name = "RoomID")]
        public string RoomID
        {
            get { return _RoomID; }
            set { _RoomID = value; }
        }

        private Boolean _IsDianFu;
        [ZenroNex.Data.Column(IsPrimary = false, Name = "IsDianFu")]
        public Boolean IsDianFu
        {
            get { return _IsDianFu; }
            set { _IsDianFu = value; }
        }

    }
}
