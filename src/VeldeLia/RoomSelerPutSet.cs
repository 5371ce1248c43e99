using ZenroNex.Data;
namespace VeldeLia
{
    /// <summary>
    /// Payout settings for one room, keyed by RoomID, with one integer column per level from Level1
    /// to Level5.
    /// </summary>
    [Table( TableName = "RoomSelerPutSet" )]
    public class RoomSelerPutSet
    {
        string roomID;
        [Column( IsPrimary = true, Name="RoomID")]
        public string RoomID
        {
            get { return roomID; }
            set { roomID = value; }
        }

        int level1;
        [Column( IsPrimary = false,  Name="Level1")]
        public int Level1
        {
            get { return level1; }
            set { level1 = value; }
        }

        int level2;
        [Column( IsPrimary = false, Name = "Level2")]
        public int Level2
        {
            get { return level2; }
            set { level2 = value; }
        }

        int level3;
        [Column( IsPrimary = false, Name = "Level3")]
        public int Level3
        {
            get { return level3; }
            set { level3 = value; }
        }

        int level4;
        [Column( IsPrimary = false, Name = "Level4")]
        public int Level4
        {
            get { return level4; }
            set { level4 = value; }
        }

        int level5;
        [Column( IsPrimary = false, Name = "Level5")]
        public int Level5
        {
            get { return level5; }
            set { level5 = value; }
        }
    }
}
