using System;

using Newtonsoft.Json;
using ZenroNex.Data;

namespace VeldeLia
{
    [Table(TableName = "TBAccountLoginLog")]
    [Serializable]
    public class TBAccountLoginLog
    {
        /// <summary>
        /// Identity key filled in by the database on insert, so callers leave it unset.
        /// </summary>
        [Column(IsPrimary = true, IsIdentity = true, Name = "AutoID")]
        public int AutoID { get; set; }

        [Column(IsPrimary = false, Name = "UserID")]
        public string UserID { get; set; }

        [Column(IsPrimary = false, Name = "TBAccount")]
        public string TBAccount { get; set; }

        [Column(IsPrimary = false, Name = "Password")]
        public string Password { get; set; }

        [Column(IsPrimary = false, Name = "AlipayAccount")]
        public string AlipayAccount { get; set; }

        [Column(IsPrimary = false, Name = "CreateTime")]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// A bool defaults to false, so a row saved without setting this flag is stored as false.
        /// </summary>
        [Column(IsPrimary = false, Name = "IsAlipay")]
        public bool IsAlipay { get; set; }

        public TBAccountLoginLog()
        { 
         
        }

    }
}
