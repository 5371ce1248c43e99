using System;

namespace VeldeLia
{
    /// <summary>
    /// 离开房间的协议包
    /// </summary>
    [Serializable]
    public partial class ExitRoomPacket
    {
        /// <summary>
        /// Binary serialization stores these private fields by name, so renaming or retyping one
        /// breaks exchange with builds using the old layout.
        /// </summary>
        private string userID;
        private string roomID;
        private string subRoomID;
        private string exitMessage;

        /// <summary>
        /// All four fields stay null until set; no setter rejects null or empty values.
        /// </summary>
        public ExitRoomPacket()
        {

        }

        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserID
        {
            get { return this.userID; }
            set { this.userID = value; }
        }

        /// <summary>
        /// 房间ID
        /// </summary>
        public string RoomID
        {
            get { return this.roomID; }
            set { this.roomID = value; }
        }

        /// <summary>
        /// 子房间ID
        /// </summary>
        public string SubRoomID
        {
            get { return this.subRoomID; }
            set { this.subRoomID = value; }
        }

        /// <summary>
        /// 离开的讯息
        /// </summary>
        public string ExitMessage
        {
            get { return this.exitMessage; }
            set { this.exitMessage = value; }
        }
    }
}
