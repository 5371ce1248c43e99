using System;
using System.Data.SqlClient;
using ZenroNex.Data;
using VeldeLia.Models;
using ESBasic;
using VeldeLia;

namespace VeldeLia
{    
    /// <summary>
    /// 子房间对应SubRoom数据表（SubRoom），主键为SubRoomID。存储内容包括：房间ID(RoomID)，创建者ID(CreatorID)，名称(Name)。
    /// </summary>
    [Serializable]
    [Table(TableName = TableName)]
    public partial class SubRoom : ModelEntity<SubRoom>, IIPlatformEntity, IPlatformBase
    {
        /// <summary>
        /// The table and column names are these constants. The Table and Column attributes read
        /// them, so renaming one must match the database schema, not only the C# member.
        /// </summary>
        public const string TableName = "SubRoom";

        #region 属性

        public const string _SubRoomID = "SubRoomID";

        private string subRoomID;
        /// <summary>
        /// 子房间ID
        /// </summary>
        [Column(IsPrimary = true, Name = _SubRoomID)]
        public string SubRoomID 
        {
            get { return subRoomID; }
            // Unlike most properties here, SubRoomID, CreatorID and CreateTime store the value
            // without raising PropertyChanged or any other event.
            set { subRoomID = value; }
        }


        public const string _RoomID = "RoomID";
        private string roomID;
        /// <summary>
        /// 父房间ID
        /// </summary>
        [Column(IsPrimary = false, Name = _RoomID)]
        public string RoomID
        {
            get { return roomID; }
            set
            {
                // This is the change guard used by every notifying setter: assigning the value
                // already held raises nothing. Strings compare by value here, and null counts as
                // different from the empty string.
                if (this.roomID != value)
                {
                    this.roomID = value;
                    // This literal must equal the property name. Renaming one without the other
                    // leaves listeners keyed on a name that is never raised.
                    this.OnPropertyChanged("RoomID");
                }
            }
        }

        public const string _ParentID = "ParentID";
        
        private string parentID;
        /// <summary>
        /// 上级SubRoomID
        /// </summary>
        [Column(IsPrimary = false, Name = _ParentID)]
        public string ParentID
        {
            get { return parentID; }
            set
            {
                if (this.parentID != value)
                {
                    this.parentID = value;
                    this.OnPropertyChanged("ParentID");
                }
            }
        }


        public const string _CreatorID = "CreatorID";
        private string creatorID;
        /// <summary>
        /// 创建者ID（主持人ID）
        /// </summary>
        [Column(IsPrimary = false, Name = _CreatorID)]
        public string CreatorID
        {
            get { return creatorID; }
            set { creatorID = value; }
        }

        public const string _Name = "Name";

        private string name;
        /// <summary>
        /// 房间名称
        /// </summary>
        [Column(IsPrimary = false, Name = _Name)]
        public string Name
        {
            get { return name; }
            set
            {
                if (this.name != value)
                {
                    this.name = value;
                    this.OnPropertyChanged("Name");
                }
            }
        }


        public const string _CreateTime = "CreateTime";
        private DateTime createTime;
       /// <summary>
        /// 创建时间
       /// </summary>
        [Column(IsPrimary = false, Name = _CreateTime)]
        public DateTime CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }


        public const string _TalkMode = "TalkMode";
        private TalkMode talkMode;
        /// <summary>
        /// 发言模式
        /// </summary>
        [Column(IsPrimary = false, Name = _TalkMode)]
        public TalkMode TalkMode
        {
            get { return talkMode; }
            set 
            {
                if (this.talkMode != value)
                {
                    this.talkMode = value;
                    // The typed event fires before PropertyChanged, and only after the field holds
                    // the new value. Handlers of either event therefore read the new mode through
                    // the property. QSState and MicroState use the same order.
                    this.OnTalkModeChanged(this.talkMode);
                    this.OnPropertyChanged("TalkMode");
                }
            }
        }
        /// <summary>
        /// Raised only on a real change of TalkMode. The first argument is this SubRoom and the
        /// second is the new mode.
        /// </summary>
        public event CbGeneric<object, TalkMode> TalkModeChanged;
        /// <summary>
        /// This is virtual so a subclass can intercept it. An override that skips the base call
        /// silences TalkModeChanged, but PropertyChanged still fires from the setter.
        /// </summary>
        protected virtual void OnTalkModeChanged(TalkMode mode) 
        {
            // With no subscriber attached, nothing is raised and the change is silent apart from
            // PropertyChanged.
            if (this.TalkModeChanged != null) 
            {
                this.TalkModeChanged(this, mode);
            }
        }

        public const string _QSState = "QSState";
        private QueueSpeekState qsState;
        /// <summary>
        /// 排队发言状态
        /// </summary>
        [Column(IsPrimary = false, Name = _QSState)]
        public QueueSpeekState QSState
        {
            get { return qsState; }
            set 
            { 
                if (this.qsState != value)
                {
                    this.qsState = value;
                    // The typed event is raised before PropertyChanged, matching TalkMode, so the
                    // order listeners observe stays the same across the three mode properties.
                    this.OnQSStateChanged(this.qsState);
                    this.OnPropertyChanged("QSState");
                }
            }
        }
        public event CbGeneric<object, QueueSpeekState> QSStateChanged;
        protected virtual void OnQSStateChanged(QueueSpeekState mode) 
        {
            if (this.QSStateChanged != null) 
            {
                this.QSStateChanged(this, mode);
            }
        }

        public const string _MicroState = "MicroState";
        private QueueSpeekMicroState microState;
        /// <summary>
        /// 排队发言麦状态
        /// </summary>
        [Column(IsPrimary = false, Name = _MicroState)]
        public QueueSpeekMicroState MicroState
        {
            get { return microState; }
            set
            {
                if (this.microState != value)
                {
                    this.microState = value;
                    this.OnMicroStateChanged(this.microState);
                    this.OnPropertyChanged("MicroState");
                }

            }
        }
        public event CbGeneric<object, QueueSpeekMicroState> MicroStateChanged;
        protected virtual void OnMicroStateChanged(QueueSpeekMicroState mode)
        {
            if (this.MicroStateChanged != null)
            {
                this.MicroStateChanged(this, mode);
            }
        }


        public const string _Notice = "Notice";
        private string notice;
        /// <summary>
        /// 公告
        /// </summary>
        [Column(IsPrimary = false, Name = _Notice)]
        public string Notice
        {
            get { return notice; }
            set
            {
                if (this.notice != value)
                {
                    this.notice = value;
                    this.OnPropertyChanged("Notice");
                }
            }
        }

        public const string _IsReceptionRoom = "IsReceptionRoom";
        private bool isReceptionRoom;
        /// <summary>
        /// 是否是接待大厅
        /// </summary>
        [Column(IsPrimary = false, Name = _IsReceptionRoom)]
        public bool IsReceptionRoom
        {
            get { return isReceptionRoom; }
            set
            {
                if (this.isReceptionRoom != value)
                {
                    this.isReceptionRoom = value;
                    this.OnPropertyChanged("IsReceptionRoom");
                }
            }
        }

        public const string _IsNoSendText = "IsNoSendText";
        private bool isNoSendText;
        /// <summary>
        /// 是否禁止发送文本
        /// </summary>
        [Column(IsPrimary = false, Name = _IsNoSendText)]
        public bool IsNoSendText
        {
            get { return isNoSendText; }
            set
            {
                if (this.isNoSendText != value)
                {
                    this.isNoSendText = value;
                    this.OnPropertyChanged("IsNoSendText");
                }
            }
        }

        public const string _IsNoSendPic = "IsNoSendPic";
        private bool isNoSendPic;
        /// <summary>
        /// 是否禁止发送图片
        /// </summary>
        [Column(IsPrimary = false, Name = _IsNoSendPic)]
        public bool IsNoSendPic
        {
            get { return isNoSendPic; }
            set 
            {
                if (this.isNoSendPic != value)
                {
                    this.isNoSendPic = value;
                    this.OnPropertyChanged("IsNoSendPic");
                }
            }
        }

        public const string _IsVisitorNoSendToMgr = "IsVisitorNoSendToMgr";
        private bool isVisitorNoSendToMgr;
        /// <summary>
        /// 游客是否禁止私自管理员发言
        /// </summary>
        [Column(IsPrimary = false, Name = _IsVisitorNoSendToMgr)]
        public bool IsVisitorNoSendToMgr
        {
            get { return isVisitorNoSendToMgr; }
            set
            {
                if (this.isVisitorNoSendToMgr != value)
                {
                    this.isVisitorNoSendToMgr = value;
                    this.OnPropertyChanged("IsVisitorNoSendToMgr");
                }
            }
        }

        public const string _IsVisitorNoSendText = "IsVisitorNoSendText";
        private bool isVisitorNoSendText;
        /// <summary>
        /// 游客禁言
        /// </summary>
        [Column(IsPrimary = false, Name = _IsVisitorNoSendText)]
        public bool IsVisitorNoSendText
        {
            get { return isVisitorNoSendText; }
            set
            {
                if (this.isVisitorNoSendText != value)
                {
                    this.isVisitorNoSendText = value;
                    this.OnPropertyChanged("IsVisitorNoSendText");
                }
            }
        }

        public const string _IsVisitorNoSendPic = "IsVisitorNoSendPic";
        private bool isVisitorNoSendPic;
        /// <summary>
        /// 是否游客禁止发送图片
        /// </summary>
        [Column(IsPrimary = false, Name = _IsVisitorNoSendPic)]
        public bool IsVisitorNoSendPic
        {
            get { return isVisitorNoSendPic; }
            set 
            {
                if (this.isVisitorNoSendPic != value)
                {
                    this.isVisitorNoSendPic = value;
                    this.OnPropertyChanged("IsVisitorNoSendPic");
                }
            }
        }

        public const string _IsNeedPassword = "IsNeedPassword";
        private bool isNeedPassword;
        /// <summary>
        /// 是否需要密码
        /// </summary>
        [Column(IsPrimary = false, Name = _IsNeedPassword)]
        public bool IsNeedPassword
        {
            get { return isNeedPassword; }
            set 
            {
                if (this.isNeedPassword != value)
                {
                    // IsNeedPassword and Password are set independently. Neither setter changes or
                    // checks the other, so turning the flag on leaves Password as it was.
                    this.isNeedPassword = value;
                    this.OnPropertyChanged("IsNeedPassword");
                }
            }
        }

        public const string _Password = "Password";
        private string password;

        /// <summary>
        /// 密码，明文
        /// </summary>
        [Column(IsPrimary = false, Name = _Password)]
        public string Password
        {
            get { return password; }
            set 
            {
                if (this.password != value)
                {
                    this.password = value;
                    this.OnPropertyChanged("Password");
                }
            }
        }

        public const string _IsOpenToVip = "IsOpenToVip";
        private bool isOpenToVip;
        /// <summary>
        /// 该房间对VIP用户开放
        /// </summary>
        [Column(IsPrimary = false, Name = _IsOpenToVip)]
        public bool IsOpenToVip
        {
            get { return isOpenToVip; }
            set 
            {
                if (this.isOpenToVip != value)
                {
                    this.isOpenToVip = value;
                    this.OnPropertyChanged("IsOpenToVip");
                }
            }
        }

        public const string _VirtualPeopleNum = "VirtualPeopleNum";
        private int virtualPeopleNum;
        /// <summary>
        /// 虚拟人数
        /// </summary>
        [Column(IsPrimary = false, Name = _VirtualPeopleNum)]
        public int VirtualPeopleNum
        {
            get { return virtualPeopleNum; }
            set
            {
                // No range is enforced, so any int passes, including zero and negative values.
                // Only a change from the current value raises PropertyChanged.
                if (this.virtualPeopleNum != value)
                {
                    this.virtualPeopleNum = value;
                    this.OnPropertyChanged("VirtualPeopleNum");
                }
            }
        }

        public const string _NickFormat = "NickFormat";
        private string nickFormat;
        /// <summary>
        /// 昵称格式化串
        /// </summary>
        [Column(IsPrimary = false, Name = _NickFormat)]
        public string NickFormat
        {
            get { return nickFormat; }
            set 
            {
                if (this.nickFormat != value)
                {
                    this.nickFormat = value;
                    this.OnPropertyChanged("NickFormat");
                }
            }
        }

        #endregion

        /// <summary>
        /// This returns the same value as the column marked IsPrimary. If the key column changes,
        /// both must change together.
        /// </summary>
        public string GetPKeyValue()
        {
            return SubRoomID;
        }


        #region 构造函数

        /// <summary>
        /// Every string field starts as empty, never null. The flags start false, VirtualPeopleNum
        /// starts at 0, and the three enum properties start at their zero value. Field assignment
        /// here bypasses the setters, so construction raises no events.
        /// </summary>
        public SubRoom() 
        {
            subRoomID = "";
            roomID = "";
            parentID = "";
            creatorID = "";
            name = "";
            // This is the local clock time at construction, not UTC.
            createTime = DateTime.Now;
            notice = string.Empty;
            password = string.Empty;
            nickFormat = string.Empty;
        }

        /// <summary>
        /// This chains to the parameterless constructor first, so all defaults are in place before
        /// the three arguments are assigned.
        /// </summary>
        public SubRoom(string id, string owerid, string _name) : this()
        {
            this.SubRoomID = id;
            // This goes through the setter. Name starts as the empty string, so passing an empty
            // _name raises nothing, while any other value, null included, raises PropertyChanged
            // for "Name". The SubRoomID and CreatorID assignments raise nothing either way.
            this.Name = _name;
            this.CreatorID = owerid;
        }

        #endregion
    }
}
