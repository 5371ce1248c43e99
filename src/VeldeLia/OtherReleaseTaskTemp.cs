namespace VeldeLia
{
    using ZenroNex.Data;
    using System;

    /// <summary>
    /// Template row kept in the OtherReleaseTaskTemp table. Each call to CreaterOtherReleaseTask
    /// turns it into a fresh task, and the template itself stays unchanged.
    /// </summary>
    [Serializable, Table(TableName="OtherReleaseTaskTemp")]
    public class OtherReleaseTaskTemp
    {
        private long autoID;
        private string name;
        private TaskEquipment taskEquipment;
        private string creatorID;
        private OtherTaskPlatform taskPlatform;
        private DateTime createTime;
        private decimal money;
        private string remark;
        private string limitAddress;
        private int scroe;
        private int buyersCount;
        private int complaint;
        private int satisfaction;
        private int gender;
        private string roomID;
        private string url;
        private bool isThrough;
        private int helperDou;

        public OtherReleaseTaskTemp()
        {
            // Name, CreatorID, Remark and LimitAddress start empty rather than null. RoomID and
            // Url stay null until set, and are copied to the task as they are.
            this.name = "";
            this.creatorID = "";
            // Records when the template object was built. The task made from it takes its own time
            // instead.
            this.createTime = DateTime.Now;
            // Decimal zero with scale 1 (0 × 10^-1), so it prints as "0.0" rather than "0".
            this.money = new decimal(0, 0, 0, false, 1);
            this.remark = string.Empty;
            this.limitAddress = string.Empty;
            // Set through the property, so the default of 10 holds unless a caller changes it.
            this.HelperDou = 10;
        }

        /// <summary>
        /// Copies the template into a new task in the Showing state with nobody taken over.
        /// HelperDou, IsThrough and the template's CreateTime are not carried over.
        /// </summary>
        public OtherReleaseTask CreaterOtherReleaseTask()
        {
            OtherReleaseTask task = new OtherReleaseTask();
            // Links the task back to this template. A template whose AutoID was never set passes 0
            // here.
            task.TaskTempID = this.AutoID;
            task.BuyersCount = this.BuyersCount;
            task.Complaint = this.Complaint;
            // Stamped now, so two tasks from one template get different times.
            task.CreateTime = DateTime.Now;
            task.CreatorID = this.CreatorID;
            task.Gender = this.Gender;
            task.LimitAddress = this.LimitAddress;
            task.Money = this.Money;
            task.Name = this.Name;
            task.Remark = this.Remark;
            task.RoomID = this.RoomID;
            task.Satisfaction = this.Satisfaction;
            task.Scroe = this.Scroe;
            // A new task starts with no takers.
            task.TakeOver = 0;
            task.TaskEquipment = this.TaskEquipment;
            task.TaskPlatform = this.TaskPlatform;
            task.TaskState = ReleaseTaskState.Showing;
            task.Url = this.Url;
            return task;
        }

        /// <summary>
        /// Gives the display name of the platform. Any platform value without its own case,
        /// including ones added later, falls back to the final string.
        /// </summary>
        public string GetStrTaskPlatform()
        {
            switch (this.TaskPlatform)
            {
                case OtherTaskPlatform.Mogujie:
                    return "蘑菇街";

                case OtherTaskPlatform.PaiPai:
                    return "拍拍";

                case OtherTaskPlatform.MeiliShuo:
                    return "美丽说";
            }
            return "其它";
        }

        /// <summary>
        /// Lets lists and combo boxes show the template by its name.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }

        /// <summary>
        /// Identity primary key, filled in by the table rather than by callers.
        /// </summary>
        [Column(IsPrimary=true, IsIdentity=true, Name="AutoID")]
        public long AutoID
        {
            get
            {
                return this.autoID;
            }
            set
            {
                this.autoID = value;
            }
        }

        [Column(IsPrimary=false, Name="BuyersCount")]
        public int BuyersCount
        {
            get
            {
                return this.buyersCount;
            }
            set
            {
                this.buyersCount = value;
            }
        }

        [Column(IsPrimary=false, Name="Complaint")]
        public int Complaint
        {
            get
            {
                return this.complaint;
            }
            set
            {
                this.complaint = value;
            }
        }

        [Column(IsPrimary=false, Name="CreateTime")]
        public DateTime CreateTime
        {
            get
            {
                return this.createTime;
            }
            set
            {
                this.createTime = value;
            }
        }

        [Column(IsPrimary=false, Name="CreatorID")]
        public string CreatorID
        {
            get
            {
                return this.creatorID;
            }
            set
            {
                this.creatorID = value;
            }
        }

        [Column(IsPrimary=false, Name="Gender")]
        public int Gender
        {
            get
            {
                return this.gender;
            }
            set
            {
                this.gender = value;
            }
        }

        [Column(IsPrimary=false, Name="HelperDou")]
        public int HelperDou
        {
            get
            {
                return this.helperDou;
            }
            set
            {
                this.helperDou = value;
            }
        }

        [Column(IsPrimary=false, Name="IsThrough")]
        public bool IsThrough
        {
            get
            {
                return this.isThrough;
            }
            set
            {
                this.isThrough = value;
            }
        }

        [Column(IsPrimary=false, Name="LimitAddress")]
        public string LimitAddress
        {
            get
            {
                return this.limitAddress;
            }
            set
            {
                this.limitAddress = value;
            }
        }

        [Column(IsPrimary=false, Name="Money")]
        public decimal Money
        {
            get
            {
                return this.money;
            }
            set
            {
                this.money = value;
            }
        }

        [Column(IsPrimary=false, Name="Name")]
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        [Column(IsPrimary=false, Name="Remark")]
        public string Remark
        {
            get
            {
                return this.remark;
            }
            set
            {
                this.remark = value;
            }
        }

        [Column(IsPrimary=false, Name="RoomID")]
        public string RoomID
        {
            get
            {
                return this.roomID;
            }
            set
            {
                this.roomID = value;
            }
        }

        [Column(IsPrimary=false, Name="Satisfaction")]
        public int Satisfaction
        {
            get
            {
                return this.satisfaction;
            }
            set
            {
                this.satisfaction = value;
            }
        }

        [Column(IsPrimary=false, Name="Scroe")]
        public int Scroe
        {
            get
            {
                return this.scroe;
            }
            set
            {
                this.scroe = value;
            }
        }

        [Column(IsPrimary=false, Name="TaskEquipment")]
        public TaskEquipment TaskEquipment
        {
            get
            {
                return this.taskEquipment;
            }
            set
            {
                this.taskEquipment = value;
            }
        }

        [Column(IsPrimary=false, Name="TaskPlatform")]
        public OtherTaskPlatform TaskPlatform
        {
            get
            {
                return this.taskPlatform;
            }
            set
            {
                this.taskPlatform = value;
            }
        }

        [Column(IsPrimary=false, Name="Url")]
        public string Url
        {
            get
            {
                return this.url;
            }
            set
            {
                this.url = value;
            }
        }
    }
}
