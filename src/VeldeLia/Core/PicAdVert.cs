using System;
using ZenroNex.Data;

namespace VeldeLia.Core
{
    /// <summary>
    /// PicAdVert图片广告
    /// 该类对应数据表PicAdVert定义，表名:图片广告
    /// </summary>
    [Serializable]
    [Table(TableName = "PicAdVert")]
    public class PicAdVert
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
        /// 图片地址
        /// </summary>
        [Column(Name = "ImageUrl", IsPrimary = false)]
        public string ImageUrl { get; set; }

        /// <summary>
        /// 有效时间
        /// </summary>
        [Column(Name = "ExpireTime", IsPrimary = false)]
        public DateTime ExpireTime { get; set; }
    }
}
