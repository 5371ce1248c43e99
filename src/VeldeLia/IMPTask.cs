using System;

namespace VeldeLia
{
    /// <summary>
    /// 即时任务
    /// </summary>
    [Serializable]
    public class IMPTask
    {
        /// <summary>
        /// Because the class is Serializable, every property's backing field is serialized, so any
        /// new property must hold a serializable type.
        /// </summary>
        public long TaskID { get; set; }
        public string TBAccount { get; set; }

        public string MyUserID { get; set; }

        public string FriendUserID { get; set; }

        /// <summary>
        /// 标题。通常是即时消息的第一行
        /// </summary>
        public string Title { get; set; }

        public TaskState TaskState { get; set; }

        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 是不是买家（客户）
        /// </summary>
        public bool IsBuyer { get; set; }

       

    }

}
