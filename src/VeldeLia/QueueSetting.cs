using System;

namespace VeldeLia
{
    /// <summary>
    /// Not mapped to a table. [Serializable] copies private fields by name, so renaming a field
    /// breaks data serialized earlier.
    /// </summary>
    [System.Serializable]
    public partial class QueueSetting
	{
        /// <summary>
        /// State starts at the enum's zero value and the IDs at null.
        /// </summary>
        public QueueSetting()
        {
        }

        QueueSpeekState state;
        public QueueSpeekState State
        {
            get { return this.state; }
            set { this.state = value; }
        }

        private string operatorID;
        public string OperatorID
        {
            get { return this.operatorID; }
            set { this.operatorID = value; }
        }

        private string roomID;
        public string RoomID
        {
            get { return this.roomID; }
            set { this.roomID = value; }
        }

        private string subroomID;
        public string SubRoomID
        {
            get { return this.subroomID; }
            set { this.subroomID = value; }
        }
	}
}
