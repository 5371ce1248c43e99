using System;
using ZenroNex.Data;

namespace VeldeLia
{
    /// <summary>
    /// 该类对应数据表ProductrRlease定义，表名:产品更新
    /// </summary>
    [Serializable]
    [Table(TableName = "ProductrRlease")]
    public class ProductrRlease
    {
        /// <summary>
        /// ID
        /// </summary>
        [Column(Name = "ID", IsPrimary = true, IsIdentity = true)]
        public Int32 ID { get; set; }

        /// <summary>
        /// PID
        /// </summary>
        [Column(Name = "PID", IsPrimary = false)]
        public Int32 PID { get; set; }

        /// <summary>
        /// Version
        /// </summary>
        [Column(Name = "Version", IsPrimary = false)]
        public String Version { get; set; }

        /// <summary>
        /// Whatnew
        /// </summary>
        [Column(Name = "Whatnew", IsPrimary = false)]
        public String Whatnew { get; set; }

        /// <summary>
        /// ReleaseTime
        /// </summary>
        [Column(Name = "ReleaseTime", IsPrimary = false)]
        public DateTime ReleaseTime { get; set; }

        /// <summary>
        /// State
        /// </summary>
        [Column(Name = "State", IsPrimary = false)]
        public Int32 State { get; set; }

        /// <summary>
        /// PackageURL
        /// </summary>
        [Column(Name = "PackageURL", IsPrimary = false)]
        public String PackageURL { get; set; }

        /// <summary>
        /// PackageType
        /// </summary>
        [Column(Name = "PackageType", IsPrimary = false)]
        public String PackageType { get; set; }

        /// <summary>
        /// Every column keeps its type default until set: ID, PID and State are 0, ReleaseTime is
        /// DateTime.MinValue, and Version, Whatnew, PackageURL and PackageType are null. ID is
        /// flagged as the identity column, so its value comes from the table.
        /// </summary>
        public ProductrRlease() { }
    }
}
