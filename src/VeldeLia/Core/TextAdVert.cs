using System;
using ZenroNex.Data;

namespace VeldeLia.Core
{
    /// <summary>
    /// 该类对应数据表TextAdVert定义，表名:文字广告
    /// </summary>
    [Serializable]
    [Table(TableName = "TextAdVert")]
    public class TextAdVert
    {      
        /// <summary>
        /// ID
        /// </summary>
        [Column(Name = "ID", IsPrimary = true, IsIdentity = true)]
        public Int32 ID { get; set; }
        
        /// <summary>
        /// 文本信息
        /// </summary>
        [Column(Name = "Text", IsPrimary = false)]
        public String Text { get; set; }

        /// <summary>
        /// 连接地址
        /// </summary>
        [Column(Name = "Url", IsPrimary = false)]
        public String Url { get; set; }

        /// <summary>
        /// 有效时间
        /// </summary>
        [Column(Name = "ExpireTime", IsPrimary = false)]
        public DateTime ExpireTime { get; set; }

        /// <summary>
        /// Fields keep their type defaults until set: ID is 0, Text and Url are null, and
        /// ExpireTime is DateTime.MinValue, which is a time already past.
        /// </summary>
        public TextAdVert() { }
    }
}
