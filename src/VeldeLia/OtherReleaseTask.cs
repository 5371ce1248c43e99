using System;
using ZenroNex.Data;

namespace VeldeLia
{
    [Serializable]
    [Table(TableName = "OtherReleaseTask")]
    public class OtherReleaseTask
    {
        /// <summary>
        /// These string fields start non-null and Money starts at zero. RoomID and Url stay null
        /// until set.
        /// </summary>
        public OtherReleaseTask()
        {
            Name = "";
            CreatorID = "";
            CreateTime = DateTime.Now;
            Money = 0.0m;
            Remark = string.Empty;
            LimitAddress = string.Empty;
        }

        [Column(IsPrimary = true, IsIdentity = true, Name = "AutoID")]
        public long AutoID { get; set; }

        [Column(IsPrimary = false, Name = "TaskTempID")]
        public long TaskTempID { get; set; }

        [Column(IsPrimary = false, Name = "Name")]
        public string Name { get; set; }

        [Column(IsPrimary = false, Name = "TaskEquipment")]
        public TaskEquipment TaskEquipment { get; set; }

        [Column(IsPrimary = false, Name = "CreatorID")]
        public string CreatorID { get; set; }

        [Column(IsPrimary = false, Name = "TaskPlatform")]
        public OtherTaskPlatform TaskPlatform { get; set; }

        [Column(IsPrimary = false, Name = "CreateTime")]
        public DateTime CreateTime { get; set; }

        [Column(IsPrimary = false, Name = "Money")]
        public decimal Money { get; set; }

        [Column(IsPrimary = false, Name = "Remark")]
        public string Remark { get; set; }

        [Column(IsPrimary = false, Name = "LimitAddress")]
        public string LimitAddress { get; set; }

        [Column(IsPrimary = false, Name = "Scroe")]
        public int Scroe { get; set; }

        [Column(IsPrimary = false, Name = "Complaint")]
        public int Complaint { get; set; }

        [Column(IsPrimary = false, Name = "Satisfaction")]
        public int Satisfaction { get; set; }

        [Column(IsPrimary = false, Name = "Gender")]
        public int Gender { get; set; }

        [Column(IsPrimary = false, Name = "BuyersCount")]
        public int BuyersCount { get; set; }

        [Column(IsPrimary = false, Name = "TakeOver")]
        public int TakeOver { get; set; }

        [Column(IsPrimary = false, Name = "RoomID")]
        public string RoomID { get; set; }

        [Column(IsPrimary = false, Name = "TaskState")]
        public ReleaseTaskState TaskState { get; set; }

        /// <summary>
        /// URL
        /// </summary>
        [Column(IsPrimary = false, Name = "Url")]
        public string Url { get; set; }
              
        public string GetTaskStateStr()
        {
            switch (TaskState)
            {
                case ReleaseTaskState.Cancel:
                    return "已取消";
                case ReleaseTaskState.Finished:
                    return "已完成";
                case ReleaseTaskState.Showing:
                    // Arguments are swapped in the format, so BuyersCount comes first: BuyersCount
                    // 5 and TakeOver 3 give "5/3 刷新中。。。".
                    return string.Format("{1}/{0} 刷新中。。。", TakeOver, BuyersCount);
                case ReleaseTaskState.Working:
                default:
                    return "已完成";
            }
        }

        public string GetStrTaskPlatform()
        {
            switch (TaskPlatform)
            {
                case OtherTaskPlatform.MeiliShuo:
                    return "美丽说";
                case OtherTaskPlatform.Mogujie:
                    return "蘑菇街";
                case OtherTaskPlatform.PaiPai:
                    return "拍拍";
                default:
                    // Any platform not listed gets an empty label instead of an error.
                    return "";
            }
        }

        /// <summary>
        /// Links the new worker task back through ReleaseTaskID = AutoID. AutoID is an identity
        /// column, so it holds a real value only once this record has been stored.
        /// </summary>
        public OtherTask GetOtherTask()
        {
            OtherTask task = new OtherTask();
            task.TaskTempID = this.TaskTempID;
            task.Name = this.Name;
            // The task gets the current time, not this posting's CreateTime.
            task.CreateTime = DateTime.Now;
            task.TaskState = VeldeLia.TaskState.Working;
            // Buyer fields start as empty strings rather than null.
            task.BuyerID = string.Empty;
            task.BuyerRoomID = string.Empty;
            task.CreateTime = System.DateTime.Now;
            task.SelerID = CreatorID;
            task.LastUpdateTime = DateTime.Now;
            task.Money = Money;
            task.ReleaseTaskID = AutoID;
            task.Remark = Remark;
            task.SelerID = CreatorID;
            task.SelerRoomID = RoomID;
            task.TaskID = 0;
            task.Url = Url;

            return task;
        }

        public override string ToString()
        {            
            return this.Name;
        }

        /// <summary>
        /// Builds a new instance from the listed fields. AutoID is copied too, so the copy points
        /// at the same stored row.
        /// </summary>
        public OtherReleaseTask Clone()
        {

            var clone = new OtherReleaseTask();
            clone.AutoID = AutoID;
            clone.BuyersCount = BuyersCount;
            clone.Complaint = Complaint;
            clone.CreateTime = CreateTime;
            clone.CreatorID = CreatorID;
            clone.Gender = Gender;
            clone.LimitAddress = LimitAddress;
            clone.Money = Money;
            clone.Name = Name;
            clone.Remark = Remark;
            clone.RoomID = RoomID;
            clone.Satisfaction = Satisfaction;
            clone.Scroe = Scroe;
            clone.TakeOver = TakeOver;
            clone.TaskEquipment = TaskEquipment;
            clone.TaskPlatform = TaskPlatform;
            clone.TaskState = TaskState;
            clone.TaskTempID = TaskTempID;
            clone.Url = this.Url;

            return clone;
        }

        /// <summary>
        /// Copies the buyer requirements, price and platform into a new template. AutoID,
        /// TaskTempID, TaskState and TakeOver are not carried over.
        /// </summary>
        public OtherReleaseTaskTemp GetOtherReleaseTaskTemp()
        {
            OtherReleaseTaskTemp rtte = new OtherReleaseTaskTemp();
            rtte.BuyersCount = BuyersCount;
            rtte.Complaint = Complaint;
            rtte.CreateTime = CreateTime;
            rtte.CreatorID = CreatorID;
            rtte.Gender = Gender;
            // Every template starts with HelperDou 10 and IsThrough false, whatever this posting
            // holds.
            rtte.HelperDou = 10;
            rtte.IsThrough = false;
            rtte.LimitAddress = LimitAddress;
            rtte.Money = Money;
            rtte.Name = Name;
            rtte.Remark = Remark;
            rtte.RoomID = RoomID;
            rtte.Satisfaction = Satisfaction;
            rtte.Scroe = Scroe;
            rtte.TaskEquipment = TaskEquipment;
            rtte.TaskPlatform = TaskPlatform;
            rtte.Url = Url;

            return rtte;
        }


    }
}
