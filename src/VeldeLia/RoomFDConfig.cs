using System;
using ZenroNex.Data;

namespace VeldeLia
{
    [Serializable()]
    [Table(TableName = "RoomFDConfig")]
    public class RoomFDConfig
    {
        [Column(IsPrimary = true, IsIdentity = true, Name = "AutoID")]
        public long AutoID { get; set; }


        /// <summary>
        /// Also marked primary, so AutoID and RoomID together form the key.
        /// </summary>
        [Column(IsPrimary = true, Name = "RoomID")]
        public string RoomID { get; set; }


        /// <summary>
        /// Ratios are whole numbers, one per role for each of the TB and JD prefixes.
        /// </summary>
        [Column(IsPrimary = false, Name = "TBAgentBL")]
        public int TBAgentBL { get; set; }


        [Column(IsPrimary = false, Name = "TBHuiZhangBL")]
        public int TBHuiZhangBL { get; set; }


        [Column(IsPrimary = false, Name = "TBTuanZhangBL")]
        public int TBTuanZhangBL { get; set; }


        [Column(IsPrimary = false, Name = "JDAgentBL")]
        public int JDAgentBL { get; set; }


        [Column(IsPrimary = false, Name = "JDHuiZhangBL")]
        public int JDHuiZhangBL { get; set; }


        [Column(IsPrimary = false, Name = "JDTuanZhangBL")]
        public int JDTuanZhangBL { get; set; }


        /// <summary>
        /// 是否是成员发单
        /// </summary>
        [Column(IsPrimary = false, Name = "IsMemberF")]
        public bool IsMemberF { get; set; }


        [Column(IsPrimary = false, Name = "CreateTime")]
        public DateTime CreateTime { get; set; }

        public RoomFDConfig()
        {
            // Local time at construction, not at save time.
            this.CreateTime = DateTime.Now;
            new DataConstraint(this);
        }
    }
}
