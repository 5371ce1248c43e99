using System;
using ZenroNex.Data;
using System.Data.SQLite;


namespace VeldeLia
{
    [Serializable]
    [Table(TableName = "TongJiRSTP")]
    public class TongJiRSTP
    {
        /// <summary>
        /// Neither column is flagged primary.
        /// </summary>
        [Column(IsPrimary = false, Name = "UserID")]
        public string UserID { get; set; }


        /// <summary>
        /// long matches SQLite's 64-bit INTEGER.
        /// </summary>
        [Column(IsPrimary = false, Name = "Count")]
        public long Count { get; set; }

    }
}
