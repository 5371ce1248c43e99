using System;

namespace VeldeLia
{
    /// <summary>
    /// 系统传输消息
    /// </summary>
    [Serializable]
    public class SysTransMessage
    {
        /// <summary>
        /// 传送过来的源ID
        /// </summary>
        public string SourceID { get; set; }

        /// <summary>
        /// 发送到的目标ID
        /// </summary>
        public string DestID { get; set; }

        /// <summary>
        /// 消息内容
        /// </summary>
        public byte[] Content { get; set; }
    }
}
