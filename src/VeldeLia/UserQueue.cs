using System;

namespace VeldeLia
{
    /// <summary>
    /// 用户排麦状态
    /// </summary>
    [Serializable]
    public class UserQueue
    {
        /// <summary>
        /// Marked Serializable, so serialized copies store these private fields by name. Renaming a
        /// field stops older serialized data from reading back.
        /// </summary>
        private bool _InQueue;

        /// <summary>
        /// 是否在排麦中。
        /// </summary>
        public bool InQueue
        {
            get { return _InQueue; }
            set { _InQueue = value; }
        }

        /// <summary>
        /// The string IDs stay null until assigned, because nothing here gives them a default.
        /// </summary>
        private string _OperatorID;

        /// <summary>
        /// 管理员UserID
        /// </summary>
        public string OperatorID
        {
            get { return _OperatorID; }
            set { _OperatorID = value; }
        }


        private string _RoomID;

        /// <summary>
        /// 所在的直播间
        /// </summary>
        public string RoomID
        {
            get { return _RoomID; }
            set { _RoomID = value; }
        }

        private string _SubRoomID;

        /// <summary>
        /// 所在的直播子公司
        /// </summary>
        public string SubRoomID
        {
            get { return _SubRoomID; }
            set { _SubRoomID = value; }
        }
    }
}
