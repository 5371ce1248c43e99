namespace VeldeLia
{
    /// <summary>
    /// 设置全局管理的接麦任务。
    /// </summary>
    public class SetGloabReleaseTask
    {
        private string _UserID;

        /// <summary>
        /// 用户ID。
        /// </summary>
        public string UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        /// <summary>
        /// TaskID is 64-bit and reads 0 until assigned, so this class cannot tell 0 apart from an
        /// unset task.
        /// </summary>
        private long _TaskID;

        /// <summary>
        /// 全局排麦的发布任务
        /// </summary>
        public long TaskID
        {
            get { return _TaskID; }
            set { _TaskID = value; }
        }
    }
}
