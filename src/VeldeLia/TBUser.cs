using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Data;
using System.Security.Cryptography;
using ZenroNex;
using ZenroNex.Data;
using ESBasic.Collections;
using ESBasic.Helpers;
using System.Management;
using ZenroNex.Controls;
using ESBasic;


namespace VeldeLia
{
    /// <summary>
    /// User基本数据。
    /// </summary>
    [Serializable]
    [Table(TableName = "TBUser")]
    public class TBUser:IUser, IUnit, IIPlatformEntity, IPlatformBase
    {
        public const string TableName = "TBUser";
        public const string _UserID = "UserID";
        public const string _PasswordMD5 = "PasswordMD5";
        public const string _Name = "Name";
        public const string _Signature = "Signature";
        public const string _HeadImageIndex = "HeadImageIndex";
        public const string _HeadImagePath = "HeadImagePath";
        public const string _Groups = "Groups";
        public const string _Friends = "Friends";
        public const string _DefaultFriendCatalog = "DefaultFriendCatalog";
        public const string _CreateTime = "CreateTime";
        public const string _Complaint = "Complaint";
        public const string _UserLevel = "UserLevel";
        public const string _Orders = "Orders";
        public const string _FailedOrders = "FailedOrders";
        public const string _Gender = "Gender";
        public const string _LastLoginIP = "LastLoginIP";
        public const string _LastLoginTime = "LastLoginTime";
        public const string _ActiveDays = "ActiveDays";
        public const string _IsLock = "IsLock";

       
        public TBUser()
        {
            PasswordMD5 = "";
            UserID = "";
            Name = "";
            // Both login times start at construction time, so a new record never holds
            // DateTime.MinValue.
            CreateTime = DateTime.Now;
            Signature = "";
            UserStatus = ZenroNex.UserStatus.OffLine;
            Version = 0;
            LoginIP = string.Empty;
            LoginCountry = string.Empty;
            LoginTime = DateTime.Now;
            LastLoginTime = DateTime.Now;
        }


        public TBUser(string id, string pwd, string _name, string _signature, int headIndex)
        {
            // Arguments are stored as given, with no null or range checks. Setting HeadImageIndex
            // here also clears the icon cache.
            this.UserStatus = ZenroNex.UserStatus.OffLine;
            this.PasswordMD5 = pwd;
            this.UserID = id;
            this.Name = _name;
            this.CreateTime = DateTime.Now;
            this.HeadImageIndex = headIndex;
            this.Signature = _signature;
            this.LoginIP = string.Empty;
            this.LoginCountry = string.Empty;
            this.LoginTime = DateTime.Now;
            this.LastLoginTime = DateTime.Now;
            this.Version = 0;
        }

        private string passwordMD5;

        [Column(IsPrimary= false, Name="PasswordMD5")]
        public string PasswordMD5
        {
            get { return passwordMD5; }
            set { passwordMD5 = value; }
        }

        private string userID;

        [Column(IsPrimary = true, Name = "UserID")]
        public string UserID
        {
            get { return userID; }
            set { userID = value; }
        }

        private string name;

        [Column(IsPrimary = false, Name = "Name")]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private DateTime createTime;

        [Column(IsPrimary = false, Name = "CreateTime")]
        public DateTime CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }

        private string signature;

        [Column(IsPrimary = false, Name = "Signature")]
        public string Signature
        {
            get { return signature; }
            set { signature = value; }
        }

        private int headImageIndex;

        [Column(IsPrimary = false, Name = "HeadImageIndex")]
        public int HeadImageIndex
        {
            get { return headImageIndex; }
            set 
            { 
                headImageIndex = value;
                // Changing the index clears only the cached icon. Decoded images come from
                // HeadImageData, not from this index.
                this.headIcon = null;
            }
        }

        private byte[] imageData;

        /// <summary>
        /// 头像图片的数据。
        /// </summary>
        [Column(IsPrimary = false, Name = "HeadImageData")]
        public byte[] HeadImageData
        {
            get { return imageData; }
            set 
            {
                // New image bytes clear all three derived images, so they are rebuilt from the new
                // data on the next read. Version is not changed here.
                this.imageData = value;
                this.headImage = null;
                this.headImageGrey = null;
                this.headIcon = null;
            }
        }

        private int version = 0;

        /// <summary>
        /// 头像更新的版本号。
        /// </summary>
        public int Version
        {
            get { return version; }
            set { version = value; }
        }
        

        /// <summary>
        /// 头像Image。
        /// </summary>
        public Image HeadImage
        {
            get
            {
                // Data of 100 bytes or fewer is not decoded, so HeadImage stays null for empty or
                // short arrays. The result is cached until HeadImageData is set again.
                if (headImage == null && imageData != null && imageData.Length > 100)
                {
                    headImage = ImageHelper.Convert(imageData);
                }
                return headImage;
            }
        }

        /// <summary>
        /// 灰色头像。
        /// </summary>
        public Image HeadImageGrey
        {
            get
            {
                if (headImageGrey == null && imageData != null && imageData.Length > 100)
                {
                    // The grey image is derived from HeadImage, so it follows the same 100-byte
                    // rule and triggers decoding of the colour image first.
                    headImageGrey = ImageHelper.ConvertToGrey(this.HeadImage);
                }
                return headImageGrey;
            }
        }

        /// <summary>
        /// These caches are not serialized, so after deserialization they are null and get rebuilt
        /// lazily from imageData.
        /// </summary>
        [NonSerialized]
        private Image headImage;
        [NonSerialized]
        private Image headImageGrey;
        [NonSerialized]
        public System.Drawing.Icon headIcon;


        private object tag;

        /// <summary>
        /// 辅助数据。
        /// </summary>
        public object Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        /// <summary>
        /// 最后的发言。
        /// </summary>
        public string LastWords
        {
            get
            {
                // Returns an empty preview unless Tag holds a LastWordsRecord. Any other object in
                // Tag gives an empty string.
                if (tag == null)
                {
                    return "";
                }
                LastWordsRecord lwr = tag as LastWordsRecord;
                if(lwr == null)
                {
                    return "";
                }
                string words = lwr.ChatBoxContent.GetTextWithPicPlaceholder(Resources3.StringTable.GetString(174744));
                // IsMe chooses the first-person label. Otherwise a string-table label is used, and
                // the text has pictures replaced by a placeholder.
                return string.Format(Resources3.StringTable.GetString(174754), lwr.IsMe ? "我" : Resources3.StringTable.GetString(175590), words);
            }
        }

        /// <summary>
        /// 是否在线（包括隐身的也是在线的）
        /// </summary>
        public bool OnlineOrHide
        {
            // This reads the raw field, not the normalized UserStatus getter. Hide counts as
            // online here.
            get { return this.userStatus != ZenroNex.UserStatus.OffLine; }
        }

        /// <summary>
        /// 是否掉线（或者隐身）。
        /// </summary>
        public bool OfflineOrHide
        {
            // Hide counts on both sides: it is "online" in OnlineOrHide and "offline" here.
            get { return this.userStatus == ZenroNex.UserStatus.OffLine || this.userStatus == ZenroNex.UserStatus.Hide; }
        }

        private ZenroNex.UserStatus userStatus;

        [Column(IsPrimary = false, Name = "UserStatus")]
        public ZenroNex.UserStatus UserStatus
        {
            get
            {
                // Any value outside the six known states reads as OffLine. This also covers a raw
                // value left in the field by deserialization.
                switch (userStatus)
                {
                    case ZenroNex.UserStatus.Away:
                    case ZenroNex.UserStatus.Busy:
                    case ZenroNex.UserStatus.DontDisturb:
                    case ZenroNex.UserStatus.Hide:
                    case ZenroNex.UserStatus.OffLine:
                    case ZenroNex.UserStatus.Online:
                        {
                            return userStatus;
                        }
                    default:
                        {
                            return ZenroNex.UserStatus.OffLine;
                        }
                }
            }
            set
            {
                ZenroNex.UserStatus st = value;
                // Unknown values are stored as OffLine, so the setter never puts an unlisted state
                // into the field.
                switch (st)
                {
                    case ZenroNex.UserStatus.Away:
                    case ZenroNex.UserStatus.Busy:
                    case ZenroNex.UserStatus.DontDisturb:
                    case ZenroNex.UserStatus.Hide:
                    case ZenroNex.UserStatus.OffLine:
                    case ZenroNex.UserStatus.Online:
                        {
                            this.userStatus = value;
                            break;
                        }
                    default:
                        {
                            this.userStatus = ZenroNex.UserStatus.OffLine;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// 可读形式。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Version here is the avatar version number, not a record version.
            return string.Format("GO麻将用户,昵称:{0}, ID:{1}, 状态:{2}, 头像:{3}", this.name, this.UserID, this.userStatus,this.version);
        }

        /// <summary>
        /// 获取显示给群成员看得名字。
        /// </summary>
        /// <returns></returns>
        public string GetShowName()
        {
            // Inside a room the room-specific nick replaces the account name.
            string showName = string.Format(Resources3.StringTable.GetString(137204), this.CurrentBelongRoom == null ? this.name : this.CurrentBelongRoom.UserNick);
            // If the formatted name comes out null or empty, an ID-based name is used instead.
            if (string.IsNullOrEmpty(showName))
            {
                showName = string.Format(Resources3.StringTable.GetString(169588), this.UserID);
            }
            return showName;
        }

        public ESBasic.Parameter<string, string> GetIDName()
        {
            return new ESBasic.Parameter<string, string>(this.UserID, this.Name);
        }

        [NonSerialized]
        private TBUser partialCopy;
        /// <summary>
        /// 用户的部分数据（浅层对象数据复制）。
        /// </summary>
        public TBUser PartialCopy
        {
            get 
            {
                if (this.partialCopy == null)
                {
                    // The shallow clone is made only once and then cached, so every field except
                    // UserStatus keeps the value it had on first access. Reference members such as
                    // HeadImageData, Tag and the room objects are shared with this instance, not
                    // copied. The clone's own partialCopy is null, because the source field is
                    // still null when MemberwiseClone runs.
                    this.partialCopy = (TBUser)this.MemberwiseClone();
                }
                // UserStatus is the one value refreshed on every read, so the cached copy always
                // reports the current status.
                this.partialCopy.UserStatus = this.UserStatus;
                return this.partialCopy; 
            }
        }

        #region IUser 接口

        public string ID
        {
            get { return this.UserID; }
        }

        #endregion

        #region IContactENTITY 接口

        public bool IsGroup
        {
            get { return false; }
        }

        public string Department
        {
            get { return ""; }
        }

        #endregion

        #region IOrganization接口

        public string[] OrgPath
        {
            get { return null; }
        }

        public bool IsInOrg
        {
            get { return false; }
        }
        #endregion

        /// <summary>
        /// 用户当前所在的房间。仅服务器维护。
        /// </summary>
        public UserBelongRoom CurrentBelongRoom
        {
            get { return currentBelongRoom; }
            set { currentBelongRoom = value; }
        }

        /// <summary>
        /// 用户上次所在的房间。仅服务器维护。
        /// </summary>
        public UserBelongRoom LastBelongRoom
        {
            get { return lastBelongRoom; }
            set { lastBelongRoom = value; }
        }

        private int gender;
        /// <summary>
        /// 性别。0：男；1：女
        /// </summary>
        [Column(IsPrimary = false, Name = "Gender")]
        public int Gender
        {
            get { return gender; }
            set { gender = value; }
        }


        private string lastLoginIP = string.Empty;

        /// <summary>
        /// 上次登录的IP。
        /// </summary>
        [Column(IsPrimary = false, Name = "LastLoginIP")]
        public string LastLoginIP
        {
            get { return lastLoginIP; }
            set 
            {
                if (this.lastLoginIP != value)
                {
                    this.lastLoginIP = value;
                }
            }
        }

        private DateTime lastLoginTime;

        /// <summary>
        /// 上次登录时间。
        /// </summary>
        [Column(IsPrimary = false, Name = "LastLoginTime")]
        public DateTime LastLoginTime
        {
            get { return lastLoginTime; }
            set 
            {
                if(this.lastLoginTime != value)
                {
                    this.lastLoginTime = value;
                }
            }
        }

        private string loginIP;

        /// <summary>
        /// 本次登录的IP。
        /// </summary>
        [Column(IsPrimary = false, Name = "LoginIP")]
        public string LoginIP
        {
            get { return loginIP; }
            set 
            {
                if (this.loginIP != value)
                {
                    this.loginIP = value;
                }
            }
        }

        private string loginCountry;

        /// <summary>
        /// 登录的国家码。
        /// </summary>
        [Column(IsPrimary = false, Name = "LoginCountry")]
        public string LoginCountry
        {
            get { return loginCountry; }
            set 
            {
                if (this.loginCountry != value)
                {
                    this.loginCountry = value;
                }
            }
        }

        private DateTime loginTime;

        /// <summary>
        /// 本次登录的时间。
        /// </summary>
        [Column(IsPrimary = false, Name = "LoginTime")]
        public DateTime LoginTime
        {
            get { return loginTime; }
            set 
            {
                if(this.loginTime != value)
                {
                    this.loginTime = value;
                }
            }
        }

        private int activeDays;

        /// <summary>
        /// 活跃天数。
        /// </summary>
        [Column(IsPrimary = false, Name = "ActiveDays")]
        public int ActiveDays
        {
            get { return activeDays; }
            set 
            {
                if (this.activeDays != value)
                {
                    this.activeDays = value;
                }
            }
        }

        private bool isLock;
        /// <summary>
        /// 账号是否被服务器管理员锁定。
        /// </summary>
        [Column(IsPrimary = false, Name = "IsLock")]
        public bool IsLock
        {
            get { return isLock; }
            set 
            {
                if (this.isLock != value)
                {
                    this.isLock = value;
                }
            }
        }

        private string location = string.Empty;

        /// <summary>
        /// 详细地址。
        /// </summary>
        [Column(IsPrimary = false, Name = "Location")]
        public string Location
        {
            get { return location; }
            set 
            {
                if (this.location != value)
                {
                    this.location = value;
                }
            }
        }

        #region Server端动态数据

        /// <summary>
        /// 牛牛的Zhuo信息。
        /// </summary>
        [NonSerialized]
        public RoomTable HSZhuoItem = null;

        /// <summary>
        /// 牛牛的Seler信息。
        /// </summary>
        [NonSerialized]
        public HSSeler HSSeler = null;

        /// <summary>
        /// 牛牛。
        /// </summary>
        [NonSerialized]
        private HSRoom hsRoom = null;

        /// <summary>
        /// DDZ的Zhuo信息。
        /// </summary>
        [NonSerialized]
        public DDZZhuoItem DDZZhuoItem = null;

        /// <summary>
        /// DDZ的User信息。
        /// </summary>
        [NonSerialized]
        public DDZUserItem DDZUserItem = null;

        /// <summary>
        /// DDZ房间。
        /// </summary>
        [NonSerialized]
        private DDZRoom ddzRoom = null;

        /// <summary>
        /// 当前所在的房间。
        /// </summary>
        private UserBelongRoom currentBelongRoom;

        /// <summary>
        /// 上次所在的房间。
        /// </summary>
        private UserBelongRoom lastBelongRoom = null;

        /// <summary>
        /// AI机器人。
        /// </summary> 
        private bool isVirtualPeople=false;

        /// <summary>
        /// 是否是AI机器人。
        /// </summary>
        public bool IsVirtualPeople
        {
            get { return isVirtualPeople; }
            set { isVirtualPeople = value; }
        }

        /// <summary>
        /// 玩家的服务器系统配置。
        /// </summary>
        private SystemConfig sysConfig = null;


        /// <summary>
        /// 玩家的服务器系统配置。
        /// </summary>
        public SystemConfig SysConfig
        {
            get { return sysConfig; }
            set { sysConfig = value; }
        }



        /// <summary>
        /// 设置HSRoom。
        /// </summary>
        /// <param name="room"></param>
        public void SetHSRoom(HSRoom room)
        {
            // Returning early for the same room stops the ID from being added twice and TotalCount
            // from rising twice. Passing null only leaves the old room.
            if (this.hsRoom == room)
            {
                return;
            }

            //先处理老房间的数据
            if (this.hsRoom != null)
            {
                // TotalCount is lowered only when the ID was really in UserIDs, which keeps the
                // count in step with the list.
                if (this.hsRoom.UserIDs.Remove(this.UserID))
                {
                    this.hsRoom.TotalCount--;
                }

            }

            this.hsRoom = room;
            if (this.hsRoom != null)
            {
                // Add does not check for duplicates. The early return above is what prevents a
                // second entry for this member.
                this.hsRoom.UserIDs.Add(this.UserID);
                this.hsRoom.TotalCount++;
            }
        }

        /// <summary>
        /// 设置HSZhuoItem。
        /// </summary>
        /// <param name="zhuo"></param>
        /// <param name="zhuoIndex"></param>
        /// <param name="seatIndex"></param>
        /// <param name="nick"></param>
        public void SetHSZhuoItem(RoomTable zhuo,int zhuoIndex, int seatIndex,String nick)
        {
            // The seller object is built once and reused for every table after that. Nick and
            // UserID are set only here, so a different nick passed in a later call is ignored.
            if (this.HSSeler == null)
            {
                this.HSSeler = new HSSeler();
                this.HSSeler.HeadIndex = this.HeadImageIndex;
                // A negative head index is clamped, for example -1 becomes 0, so the seat always
                // carries a usable index.
                if (this.HSSeler.HeadIndex < 0)
                {
                    this.HSSeler.HeadIndex = 0;
                }
                this.HSSeler.Nick = nick;
                this.HSSeler.UserID = this.UserID;
            }
            // State, seat, price and task are reset on every call, including calls that only leave
            // a table (zhuo null).
            this.HSSeler.HSWorkState = HSWorkState.None;
            this.HSSeler.ZhuoIndex = zhuoIndex;
            this.HSSeler.SeatIndex = seatIndex;
            this.HSSeler.Price = 0;
            this.HSSeler.TaskID = 0L;

            //先处理老桌的数据
            if (this.HSZhuoItem != null)
            {
                //从Zhuo的UserItems移除
                if (this.HSZhuoItem.HSSelers != null)
                {
                    // Remove matches by reference on the same reused HSSeler instance, so it takes
                    // out exactly this member's entry. There is no early return for the same
                    // table, so passing the current table removes the entry and appends it again
                    // at the end of the list.
                    this.HSZhuoItem.HSSelers.Remove(this.HSSeler);
                }
            }

            this.HSZhuoItem = zhuo;

            //不在桌上了
            if (zhuo == null)
            {
                return;
            }

            // HSRoomID is set only when joining a table. Leaving a table keeps the previous value.
            this.HSSeler.HSRoomID = zhuo.HSRoomID;
            if (this.HSZhuoItem.HSSelers == null)
            {
                this.HSZhuoItem.HSSelers = new List<HSSeler>();
            }
            this.HSZhuoItem.HSSelers.Add(this.HSSeler);
        }

        /// <summary>
        /// 设置DDZRoom。
        /// </summary>
        /// <param name="room"></param>
        public void SetDDZRoom(DDZRoom room)
        {
            // Returning early for the same room prevents a double add and a double count.
            if (this.ddzRoom == room)
            {
                return;
            }

            //先处理老房间的数据
            if (this.ddzRoom != null)
            {
                // TotalCount is lowered only when the ID was actually removed, which keeps it
                // consistent with UserIDs.
                if (this.ddzRoom.UserIDs.Remove(this.UserID))
                {
                    this.ddzRoom.TotalCount--;
                }

            }

            this.ddzRoom = room;
            if (this.ddzRoom != null)
            {
                this.ddzRoom.UserIDs.Add(this.UserID);
                this.ddzRoom.TotalCount++;
            }
        }

        /// <summary>
        /// 设置DDZZhuoItem。
        /// </summary>
        /// <param name="zhuo"></param>
        /// <param name="zhuoIndex"></param>
        /// <param name="seatIndex"></param>
        /// <param name="nick"></param>
        public void SetDDZZhuoItem(DDZZhuoItem zhuo, int zhuoIndex, int seatIndex, String nick)
        {
            // The user item is created once and reused. Nick and UserID are taken only on that
            // first call.
            if (this.DDZUserItem == null)
            {
                this.DDZUserItem = new DDZUserItem();
                this.DDZUserItem.HeadIndex = this.HeadImageIndex;
                // A negative head index is clamped to 0.
                if (this.DDZUserItem.HeadIndex < 0)
                {
                    this.DDZUserItem.HeadIndex = 0;
                }
                this.DDZUserItem.Nick = nick;
                this.DDZUserItem.UserID = this.UserID;
            }
            this.DDZUserItem.DDZState = DDZState.None;
            this.DDZUserItem.ZhuoIndex = zhuoIndex;
            this.DDZUserItem.SeatIndex = seatIndex;

            //先处理老桌的数据
            if (this.DDZZhuoItem != null)
            {
                //从Zhuo的UserItems移除
                if (this.DDZZhuoItem.DDZUserItems != null)
                {
                    // Removal is by reference on the reused DDZUserItem. Passing the current table
                    // again moves the entry to the end of the list.
                    this.DDZZhuoItem.DDZUserItems.Remove(this.DDZUserItem);
                }
            }

            this.DDZZhuoItem = zhuo;

            //不在桌上了
            if (zhuo == null)
            {
                return;
            }

            // DDZRoomID is updated only on joining. Leaving a table leaves the old value in place.
            this.DDZUserItem.DDZRoomID = zhuo.DDZRoomID;
            if (this.DDZZhuoItem.DDZUserItems == null)
            {
                this.DDZZhuoItem.DDZUserItems = new List<DDZUserItem>();
            }
            this.DDZZhuoItem.DDZUserItems.Add(this.DDZUserItem);
        }

        #endregion

        /// <summary>
        /// MAC地址。
        /// </summary>
        private string macAddr;

        /// <summary>
        /// MAC地址。
        /// </summary>
        [Column(IsPrimary = false, Name = "MACAddr")]
        public string MACAddr
        {
            get { return macAddr; }
            set { macAddr = value; }
        }
    }
}
