using System;
using System.Threading.Tasks;
using ZenroNex.Data;
using System.Xml.Serialization;

namespace VeldeLia
{
    /// <summary>
    /// Inside VeldeLia this name means this class, not System.Threading.Tasks.Task; code importing
    /// both namespaces must qualify it.
    /// </summary>
    [Serializable]
    [Table(TableName = "Task")]
    public class Task
    {
        private long taskID;
        private string name = "";
        private string selerID = "";
        /// <summary>
        /// Uses the local clock at construction, not UTC, so values depend on the machine's time
        /// zone.
        /// </summary>
        private DateTime createTime = DateTime.Now;
        /// <summary>
        /// Amounts use decimal so sums of prices keep exact cents; all three start at zero.
        /// </summary>
        private decimal money = 0.0m;
        private decimal addedMoney = 0.0m;
        private decimal shopPrice = 0.0m;
        private string remark = string.Empty;
        private AccountLevel accountLevel = AccountLevel.None;
        private long releaseTaskID;
        /// <summary>
        /// BuyerID and SelerRoomID have no initializer and stay null until assigned, unlike Name
        /// and SelerID, which start empty.
        /// </summary>
        private string buyerID;
        /// <summary>
        /// Until assigned this stays DateTime.MinValue, so test for that before treating it as a
        /// real update time.
        /// </summary>
        private DateTime lastUpdateTime;
        private string tbAccount;
        private string buyerRoomID;
        private string selerRoomID;
        /// <summary>
        /// Both enums start at their zero value until a state and platform are set.
        /// </summary>
        private TaskState taskState;
        private TaskPlatform platform;

        /// <summary>
        /// Field initializers have run by now; these two are emptied here so they are never null on
        /// a fresh object.
        /// </summary>
        public Task()
        {
            this.TBAccount = string.Empty;
            this.BuyerRoomID = string.Empty;
        }

        /// <summary>
        /// Marked primary key and identity; a newly built object holds 0 here.
        /// </summary>
        [Column(IsPrimary = true, IsIdentity = true, Name = "TaskID")]
        public long TaskID
        {
            get { return taskID; }
            set { taskID = value; }
        }

        /// <summary>
        /// Column names are stated in the attributes; keep them matching the table when renaming a
        /// property.
        /// </summary>
        [Column(IsPrimary = false, Name = "ReleaseTaskID")]
        public long ReleaseTaskID
        {
            get { return releaseTaskID; }
            set { releaseTaskID = value; }
        }

        [Column(IsPrimary = false, Name = "Name")]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        [Column(IsPrimary = false, Name = "SelerID")]
        public string SelerID
        {
            get { return selerID; }
            set { selerID = value; }
        }

        [Column(IsPrimary = false, Name = "BuyerID")]
        public string BuyerID
        {
            get { return buyerID; }
            set { buyerID = value; }
        }

        [Column(IsPrimary = false, Name = "CreateTime")]
        public DateTime CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }

        [Column(IsPrimary = false, Name = "LastUpdateTime")]
        public DateTime LastUpdateTime
        {
            get { return lastUpdateTime; }
            set { lastUpdateTime = value; }
        }

        [Column(IsPrimary = false, Name = "Money")]
        public decimal Money
        {
            get { return money; }
            set { money = value; }
        }

        [Column(IsPrimary = false, Name = "AddedMoney")]
        public decimal AddedMoney
        {
            get { return addedMoney; }
            set { addedMoney = value; }
        }

        [Column(IsPrimary = false, Name = "ShopPrice")]
        public decimal ShopPrice
        {
            get { return shopPrice; }
            set { shopPrice = value; }
        }

        [Column(IsPrimary = false, Name = "Remark")]
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }

        [Column(IsPrimary = false, Name = "AccountLevel")]
        public AccountLevel AccountLevel
        {
            get { return accountLevel; }
            set { accountLevel = value; }
        }

        [Column(IsPrimary = false, Name = "TBAccount")]
        public string TBAccount
        {
            get { return tbAccount; }
            set { tbAccount = value; }
        }

        [Column(IsPrimary = false, Name = "BuyerRoomID")]
        public string BuyerRoomID
        {
            get { return buyerRoomID; }
            set { buyerRoomID = value; }
        }

        [Column(IsPrimary = false, Name = "SelerRoomID")]
        public string SelerRoomID
        {
            get { return selerRoomID; }
            set { selerRoomID = value; }
        }

        [Column(IsPrimary = false, Name = "TaskState")]
        public TaskState TaskState
        {
            get { return taskState; }
            set { taskState = value; }
        }

        [Column(IsPrimary = false, Name = "Platform")]
        public TaskPlatform Platform
        {
            get { return platform; }
            set { platform = value; }
        }

        /// <summary>
        /// Delegates to the static overload so the labels are defined once per class.
        /// </summary>
        public string GetTaskStateStr()
        {
            return GetTaskStateStr(this.TaskState);
        }

        /// <summary>
        /// Static so a label can be got for a bare state value; the default branch covers any state
        /// without its own case.
        /// </summary>
        public static string GetTaskStateStr(TaskState TaskState)
        {
            switch(TaskState)
            {
                case TaskState.BuyerApplyCancel: return "";
                case TaskState.BuyerPayed: return "";
                case TaskState.BuyerSign: return "";
                case TaskState.SelerSended: return "";
                case TaskState.SellerAgree: return "";
                case TaskState.Working: return "";
                case TaskState.Success: return "";
                case TaskState.ForceCancel: return "";
                default: return "";
            }
        }
    }


    /// <summary>
    /// A separate table and class, not a subclass of Task: it adds TaskTempID and Url but has no
    /// AddedMoney, ShopPrice, AccountLevel, TBAccount or Platform.
    /// </summary>
    [Serializable]
    [Table(TableName="OtherTask")]
    public class OtherTask
    {
        private long taskID;
        private string name = "";
        private string selerID = "";
        private DateTime createTime = DateTime.Now;
        private decimal money = 0.0m;
        private string remark = string.Empty;
        private long releaseTaskID;
        private long taskTempID;
        private string buyerID;
        private DateTime lastUpdateTime;
        private string buyerRoomID;
        private string selerRoomID;
        private TaskState taskState;
        private string url;

        public OtherTask()
        {
            // Only BuyerRoomID is emptied here; BuyerID, SelerRoomID and Url stay null on a fresh
            // object.
            this.BuyerRoomID = string.Empty;
        }

        [Column(IsPrimary = true, IsIdentity = true, Name = "TaskID")]
        public long TaskID
        {
            get { return taskID; }
            set { taskID = value; }
        }

        [Column(IsPrimary = false, Name = "ReleaseTaskID")]
        public long ReleaseTaskID
        {
            get { return releaseTaskID; }
            set { releaseTaskID = value; }
        }

        [Column(IsPrimary = false, Name = "TaskTempID")]
        public long TaskTempID
        {
            get { return taskTempID; }
            set { taskTempID = value; }
        }

        [Column(IsPrimary = false, Name = "Name")]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        [Column(IsPrimary = false, Name = "SelerID")]
        public string SelerID
        {
            get { return selerID; }
            set { selerID = value; }
        }

        [Column(IsPrimary = false, Name = "BuyerID")]
        public string BuyerID
        {
            get { return buyerID; }
            set { buyerID = value; }
        }

        [Column(IsPrimary = false, Name = "CreateTime")]
        public DateTime CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }

        [Column(IsPrimary = false, Name = "LastUpdateTime")]
        public DateTime LastUpdateTime
        {
            get { return lastUpdateTime; }
            set { lastUpdateTime = value; }
        }

        [Column(IsPrimary = false, Name = "Money")]
        public decimal Money
        {
            get { return money; }
            set { money = value; }
        }

        [Column(IsPrimary = false, Name = "Remark")]
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }

        [Column(IsPrimary = false, Name = "BuyerRoomID")]
        public string BuyerRoomID
        {
            get { return buyerRoomID; }
            set { buyerRoomID = value; }
        }

        [Column(IsPrimary = false, Name = "SelerRoomID")]
        public string SelerRoomID
        {
            get { return selerRoomID; }
            set { selerRoomID = value; }
        }

        [Column(IsPrimary = false, Name = "TaskState")]
        public TaskState TaskState
        {
            get { return taskState; }
            set { taskState = value; }
        }

        [Column(IsPrimary = false, Name = "Url")]
        public string Url
        {
            get { return url; }
            set { url = value; }
        }

        public string GetTaskStateStr()
        {
            return GetTaskStateStr(this.TaskState);
        }

        /// <summary>
        /// This copy is separate from Task's; change both if the two record kinds should show the
        /// same labels.
        /// </summary>
        public static string GetTaskStateStr(TaskState TaskState)
        {
            switch(TaskState)
            {
                case TaskState.BuyerApplyCancel: return "";
                case TaskState.BuyerPayed: return "";
                case TaskState.BuyerSign: return "";
                case TaskState.SelerSended: return "";
                case TaskState.SellerAgree: return "";
                case TaskState.Working: return "";
                case TaskState.Success: return "";
                case TaskState.ForceCancel: return "";
                default: return "";
            }
        }
    }
}
