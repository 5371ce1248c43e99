using System;
using ZenroNex.Data;

namespace VeldeLia
{
    [Serializable()]
    [Table(TableName = "RoomFDLog")]
    public class RoomFDLog
    {
        /// <summary>
        /// Identity key, so the database assigns its value on insert rather than the code.
        /// </summary>
        [Column(IsPrimary = true, IsIdentity = true, Name = "AutoID")]
        public long AutoID { get; set; }


        /// <summary>
        /// 任务ID
        /// </summary>
        [Column(IsPrimary = false, Name = "TaskID")]
        public long TaskID { get; set; }


        [Column(IsPrimary = false, Name = "BuyerRoomID")]
        public string BuyerRoomID { get; set; }


        [Column(IsPrimary = false, Name = "BuyerID")]
        public string BuyerID { get; set; }


        /// <summary>
        /// Name must match the table column exactly, including this spelling, even if the property
        /// is renamed.
        /// </summary>
        [Column(IsPrimary = false, Name = "SelerID")]
        public string SelerID { get; set; }


        [Column(IsPrimary = false, Name = "SelerRoomID")]
        public string SelerRoomID { get; set; }


        [Column(IsPrimary = false, Name = "CreateTime")]
        public DateTime CreateTime { get; set; }


        /// <summary>
        /// Each amount pairs with the ID field of the same side and role further down, for example
        /// BuyHZDou with BuyHZID.
        /// </summary>
        [Column(IsPrimary = false, Name = "BuyAgentDou")]
        public int BuyAgentDou { get; set; }


        [Column(IsPrimary = false, Name = "BuyHZDou")]
        public int BuyHZDou { get; set; }


        [Column(IsPrimary = false, Name = "BuyTZDou")]
        public int BuyTZDou { get; set; }


        [Column(IsPrimary = false, Name = "SelerAgentDou")]
        public int SelerAgentDou { get; set; }


        [Column(IsPrimary = false, Name = "SelerHZDou")]
        public int SelerHZDou { get; set; }


        [Column(IsPrimary = false, Name = "SelerTZDou")]
        public int SelerTZDou { get; set; }


        [Column(IsPrimary = false, Name = "BuyAgentID")]
        public string BuyAgentID { get; set; }


        [Column(IsPrimary = false, Name = "BuyHZID")]
        public string BuyHZID { get; set; }


        [Column(IsPrimary = false, Name = "BuyTZID")]
        public string BuyTZID { get; set; }


        [Column(IsPrimary = false, Name = "SelerAgentID")]
        public string SelerAgentID { get; set; }


        [Column(IsPrimary = false, Name = "SelerHZID")]
        public string SelerHZID { get; set; }


        [Column(IsPrimary = false, Name = "SelerTZID")]
        public string SelerTZID { get; set; }

        public RoomFDLog()
        {
            // Stamped with local time when the object is built, not when the row is saved.
            this.CreateTime = DateTime.Now;
            new DataConstraint(this);
        }
    }
}
