using ZenroNex.Data;
using VeldeLia.Models;
using System;
using System.Collections.Generic;

namespace VeldeLia
{
    /// <summary>
    /// 作用：这里实现的是用户归属的房间信息
    /// </summary>
    [ZenroNex.Data.Table(TableName = UserBelongRoom.TableName)]
    [Serializable]
    public partial class UserBelongRoom : ModelEntity<UserBelongRoom>
    {
        /// <summary>
        /// Every string column except CurSubRoomID starts as "", so CurSubRoomID stays null and
        /// GetCurSubRoomID falls back to SubRoomID. UpDateTime takes local time, not UTC.
        /// </summary>
        public UserBelongRoom()
        {
            // The constructor sets this once. Clone then overwrites it with the source's value.
            UpDateTime = DateTime.Now;

            IsInTalkQue = false;
            IsNoSendText = false;
            IsNoSendPic = false;
            IsNoSpeek = false;
            //归属房间操作员（管理员才有，其他情况为OwnerUserID）
            OperatorID = "";

            UserID = "";
            UserNick = "";
            SubRoomID = "";
            RoomID = "";

            IsVirtualPeople = false;

            Orders = 0;
            FailedOrders = 0;
        }

        /// <summary>
        /// These constants are the column names used in the Column attributes below. Changing one
        /// changes the column the property maps to. IsLook, CurSubRoomID and Gender use literal
        /// names instead.
        /// </summary>
        public const string TableName = "UserBelongRoom";

        public const string _AutoID = "AutoID";

        public const string _UserID = "UserID";

        public const string _UserNick = "UserNick";

        public const string _RoomID = "RoomID";

        public const string _Name = "Name";

        public const string _SubRoomID = "SubRoomID";

        public const string _MemberVip = "MemberVip";

        public const string _UpDateTime = "UpDateTime";

        public const string _OperatorID = "OperatorID";

        public const string _Contribution = "Contribution";

        public const string _Orders = "Orders";

        public const string _FailedOrders = "FailedOrders";

        public const string _IsInTalkQue = "IsInTalkQue";

        public const string _IsNoSendText = "IsNoSendText";//禁止发文本

        public const string _IsNoSendPic = "IsNoSendPic";

        public const string _IsNoSpeek = "IsNoSpeek";//禁止说话

        private Int64 autoID;

        /// <summary>
        /// Declared as the primary key and an identity column, so the database assigns the value
        /// for new rows.
        /// </summary>
        [Column(Name = _AutoID, IsPrimary = true, IsIdentity = true)]
        public Int64 AutoID
        {
            get { return autoID; }
            set
            {
                if (autoID != value)
                {
                    autoID = value;
                }
            }
        }

        private string roomID;

        [Column(Name = _RoomID)]
        public string RoomID
        {
            get { return roomID; }
            set
            {
                if (roomID != value)
                {
                    roomID = value;
                }
            }
        }

        private string userID;

        [Column(Name = _UserID)]
        public string UserID
        {
            get { return userID; }
            set
            {
                if (userID != value)
                {
                    userID = value;
                }
            }
        }

        private string userNick;

        [Column(Name = _UserNick)]
        public string UserNick
        {
            get { return userNick; }
            set
            {
                if (userNick != value)
                {
                    userNick = value;
                }
            }
        }

        private string subRoomID;

        [Column(Name = _SubRoomID)]
        public string SubRoomID
        {
            get { return subRoomID; }
            set
            {
                if (subRoomID != value)
                {
                    subRoomID = value;
                }
            }
        }

        /// <summary>
        /// 当前房间VIP：如：顾客-VIP、管理-VIP等
        /// </summary>		
        private MemberVIP memberVip;

        [Column(Name = _MemberVip)]
        public MemberVIP MemberVip
        {
            get { return memberVip; }
            set
            {
                if (memberVip != value)
                {
                    memberVip = value;
                }
            }
        }

        private DateTime upDateTime;

        [Column(Name = _UpDateTime)]
        public DateTime UpDateTime
        {
            get { return upDateTime; }
            set { upDateTime = value; }
        }

        private string operatorID;

        /// <summary>
        /// 归属房间操作员（管理员才有，其他情况为OwnerUserID）
        /// </summary>
        [Column(Name = _OperatorID)]
        public string OperatorID
        {
            get { return operatorID; }
            set
            {
                if (operatorID != value)
                {
                    operatorID = value;
                }
            }
        }

        private int contribution;

        [Column(Name = _Contribution)]
        public int Contribution
        {
            get { return contribution; }
            set
            {
                if (contribution != value)
                {
                    contribution = value;
                }
            }
        }

        private int orders;

        [Column(Name = _Orders)]
        public int Orders
        {
            get { return orders; }
            set
            {
                if (orders != value)
                {
                    orders = value;
                }
            }
        }

        private int failedOrders;

        [Column(Name = _FailedOrders)]
        public int FailedOrders
        {
            get { return failedOrders; }
            set
            {
                if (failedOrders != value)
                {
                    failedOrders = value;
                }
            }
        }

        /// <summary>
        /// 用户是否在发言队列中
        /// </summary>		
        private bool isInTalkQue;

        [Column(Name = _IsInTalkQue)]
        public bool IsInTalkQue
        {
            get { return isInTalkQue; }
            set
            {
                if (isInTalkQue != value)
                {
                    isInTalkQue = value;
                }
            }
        }

        /// <summary>
        /// 是否禁止发文本
        /// </summary>		
        private bool isNoSendText;

        [Column(Name = _IsNoSendText)]
        public bool IsNoSendText
        {
            get { return isNoSendText; }
            set
            {
                if (isNoSendText != value)
                {
                    isNoSendText = value;
                }
            }
        }

        /// <summary>
        /// 是否禁止发图片
        /// </summary>		
        private bool isNoSendPic;

        [Column(Name = _IsNoSendPic)]
        public bool IsNoSendPic
        {
            get { return isNoSendPic; }
            set
            {
                if (isNoSendPic != value)
                {
                    isNoSendPic = value;
                }
            }
        }

        private bool isNoSpeek;

        [Column(Name = _IsNoSpeek)]
        public bool IsNoSpeek
        {
            get { return isNoSpeek; }
            set
            {
                if (isNoSpeek != value)
                {
                    isNoSpeek = value;
                }
            }
        }

        /// <summary>
        /// 是否是假人
        /// </summary>
        [NonSerialized]
        public bool IsVirtualPeople;

        /// <summary>
        /// 不是本人是否可以查看
        /// </summary>
        private bool isLook;

        [Column(Name = "IsLook")]
        public bool IsLook
        {
            get { return isLook; }
            set { isLook = value; }
        }

        /// <summary>
        /// 当前用户所在房间
        /// </summary>
        private string curSubRoomID;

        /// <summary>
        /// Set apart from SubRoomID, the sub-room the record belongs to. Only GetCurSubRoomID
        /// resolves the two.
        /// </summary>
        [Column(Name = "CurSubRoomID")]
        public string CurSubRoomID
        {
            get { return curSubRoomID; }
            set { curSubRoomID = value; }
        }

        private int gender;

        [Column(Name = "Gender")]
        public int Gender
        {
            get { return gender; }
            set { gender = value; }
        }

        /// <summary>
        /// Compares the numeric value of MemberVip, not a named level. Any level whose underlying
        /// value is 7 or more counts, so 6 gives false and 7 or 9 give true. Renumbering or
        /// reordering MemberVIP changes who is a manager.
        /// </summary>
        public bool IsMgr()
        {
            return (int)this.MemberVip >= 7;
        }

        /// <summary>
        /// A null or empty CurSubRoomID falls back to the home sub-room. With SubRoomID "A" and
        /// CurSubRoomID null this returns "A". With CurSubRoomID "B" it returns "B".
        /// </summary>
        public string GetCurSubRoomID()
        {
            if (string.IsNullOrEmpty(this.CurSubRoomID))
            {
                return SubRoomID;
            }

            return this.CurSubRoomID;
        }

        /// <summary>
        /// Shallow copy that starts from the constructor's defaults. IsLook, Gender and
        /// IsVirtualPeople are not assigned here, so the copy holds false, 0 and false for them
        /// whatever the source holds. AutoID is copied too, so the copy points at the same row as
        /// the source.
        /// </summary>
        public UserBelongRoom Clone()
        {
            UserBelongRoom info = new UserBelongRoom();

            info.UserID = this.UserID;

            info.UserNick = this.UserNick;

            info.SubRoomID = this.SubRoomID;

            info.MemberVip = this.MemberVip;
            info.UpDateTime = this.UpDateTime;
            info.OperatorID = this.OperatorID;

            info.AutoID = this.AutoID;

            info.RoomID = this.RoomID;
            info.Contribution = this.Contribution;
            info.Orders = this.Orders;
            info.FailedOrders = this.FailedOrders;

            info.IsInTalkQue = this.IsInTalkQue;
            info.IsNoSendText = this.IsNoSendText;
            info.IsNoSpeek = this.IsNoSpeek;
            info.IsNoSendPic = this.IsNoSendPic;

            info.CurSubRoomID = this.CurSubRoomID;

            return info;
        }
    }

    /// <summary>
    /// One page of membership records plus the query values that produced it. The constructor sets
    /// nothing, so the strings and UserBelongRooms stay null and the ints stay 0 until assigned.
    /// </summary>
    [Serializable]
    public class UserBelongRoomPage
    {
        public UserBelongRoomPage()
        {
        }

        private string m_UserID;

        public string UserID
        {
            get { return m_UserID; }
            set { m_UserID = value; }
        }

        private int m_PageIndex;

        public int PageIndex
        {
            get { return m_PageIndex; }
            set { m_PageIndex = value; }
        }

        private int m_PageSize;

        public int PageSize
        {
            get { return m_PageSize; }
            set { m_PageSize = value; }
        }

        private int m_TotalCount;

        /// <summary>
        /// Meant to hold the total number of matching records, so callers can tell how many pages
        /// there are. For example, 45 records with PageSize 20 make 3 pages.
        /// </summary>
        public int TotalCount
        {
            get { return m_TotalCount; }
            set { m_TotalCount = value; }
        }

        private string m_OPID;

        public string OPID
        {
            get { return m_OPID; }
            set { m_OPID = value; }
        }

        private string m_RoomID;

        public string RoomID
        {
            get { return m_RoomID; }
            set { m_RoomID = value; }
        }

        private List<UserBelongRoom> m_UserBelongRooms;

        public List<UserBelongRoom> UserBelongRooms
        {
            get { return m_UserBelongRooms; }
            set { m_UserBelongRooms = value; }
        }
    }
}
