using ZenroNex.Data;

namespace VeldeLia
{
    /// <summary>
    /// RoomID is the only primary-key column, so each row holds the five level values for exactly
    /// one room.
    /// </summary>
    [Table(TableName = "RoomExtendSet")]
    public class RoomExtendSet
    {
        public RoomExtendSet()
        {
        }

        private string roomID;
        [Column(IsPrimary = true, Name = "RoomID")]
        public string RoomID
        {
            get { return roomID; }
            set { roomID = value; }
        }

        /// <summary>
        /// Int levels default to 0, so a new instance saved without setting them stores 0 for each.
        /// </summary>
        private int level1;
        [Column(IsPrimary = false, Name = "Level1")]
        public int Level1
        {
            get { return level1; }
            set { level1 = value; }
        }

        private int level2;
        [Column(IsPrimary = false, Name = "Level2")]
        public int Level2
        {
            get { return level2; }
            set { level2 = value; }
        }

        private int level3;
        [Column(IsPrimary = false, Name = "Level3")]
        public int Level3
        {
            get { return level3; }
            set { level3 = value; }
        }

        private int level4;
        [Column(IsPrimary = false, Name = "Level4")]
        public int Level4
        {
            get { return level4; }
            set { level4 = value; }
        }

        private int level5;
        [Column(IsPrimary = false, Name = "Level5")]
        public int Level5
        {
            get { return level5; }
            set { level5 = value; }
        }

    }
}
