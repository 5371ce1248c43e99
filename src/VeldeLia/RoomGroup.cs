using System;
using ZenroNex.Data;

namespace VeldeLia
{
    [Serializable()]
    [Table(TableName = "RoomGroup")]
    public class RoomGroup
    {
        [Column(IsPrimary = true, IsIdentity = true, Name = "AutoID")]
        public int AutoID { get; set; }


        [Column(IsPrimary = false, Name = "RoomID")]
        public string RoomID { get; set; }


        [Column(IsPrimary = false, Name = "Name")]
        public string Name { get; set; }


        [Column(IsPrimary = false, Name = "GroupOwer")]
        public string GroupOwer { get; set; }


        [Column(IsPrimary = false, Name = "GroupOwerAccount")]
        public string GroupOwerAccount { get; set; }


        /// <summary>
        /// Same int type as AutoID, so it can hold a parent group's key.
        /// </summary>
        [Column(IsPrimary = false, Name = "ParentID")]
        public int ParentID { get; set; }

        /// <summary>
        /// Windows Forms list controls show this text by default; it returns null while Name is
        /// unset.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }

        public RoomGroup()
        {
            new DataConstraint(this);
        }
    }
}
