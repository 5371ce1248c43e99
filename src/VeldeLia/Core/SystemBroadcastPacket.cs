namespace VeldeLia.Core
{
    /// <summary>
    /// 系统广播的包
    /// </summary>
    public class SystemBroadcastPacket
    {
        /// <summary>
        /// 广播文案
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 指向链接
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// 缩略图链接
        /// </summary>
        public string ImageUrl { get; set; }

        /// <summary>
        /// 任务描述
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 是否自动关闭
        /// </summary>
        public bool IsAutoClose { get; set; }
    }
}
