// Stands in for the lost released-task entity: a task template once released, with its id, state and take-up counts.
using System;

namespace VeldeLia
{
    [Serializable]
    public class ReleaseTask : ReleaseTaskTemp
    {
        public long TaskID { get; set; }
        public string RoomID { get; set; }
        public ReleaseTaskState TaskState { get; set; }
        public int BuyersCount { get; set; }
        public int TakeOver { get; set; }

        public string GetTaskPayMethods()
        {
            return this.TaskPayMethods == TaskPayMethods.Advance ? "当日返" : "当月返";
        }

        public string GetTaskStateStr()
        {
            switch (this.TaskState)
            {
                case ReleaseTaskState.Cancel:
                    return "已取消";
                case ReleaseTaskState.Showing:
                    return string.Format("{1}/{0} 刷新中。。。", this.TakeOver, this.BuyersCount);
                default:
                    return "已完成";
            }
        }
    }
}
