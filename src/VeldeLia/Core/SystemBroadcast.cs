using System;
using ZenroNex.Data;

namespace VeldeLia.Core
{
    /// <summary>
    /// 该类对应数据表SystemBroadcast定义，表名:系统广播
    /// </summary>
    [Serializable]
    [Table(TableName = "SystemBroadcast")]
    public class SystemBroadcast
    {
        /// <summary>
        /// ID
        /// </summary>
        [Column(Name = "ID", IsPrimary = true, IsIdentity = true)]
        public Int32 ID { get; set; }

        /// <summary>
        /// Text
        /// </summary>
        [Column(Name = "Text", IsPrimary = false)]
        public String Text { get; set; }

        /// <summary>
        /// Url
        /// </summary>
        [Column(Name = "Url", IsPrimary = false)]
        public String Url { get; set; }

        /// <summary>
        /// Image Url
        /// </summary>
        [Column(Name = "ImageUrl", IsPrimary = false)]
        public String ImageUrl { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        [Column(Name = "Description", IsPrimary = false)]
        public String Description { get; set; }

        /// <summary>
        /// IsAutoClose
        /// </summary>
        [Column(Name = "IsAutoClose", IsPrimary = false)]
        public Boolean IsAutoClose { get; set; }

        /// <summary>
        /// ExpireTime
        /// </summary>
        [Column(Name = "ExpireTime", IsPrimary = false)]
        public DateTime ExpireTime { get; set; }
    }
}
