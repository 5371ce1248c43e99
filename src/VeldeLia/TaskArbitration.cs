using System;
using System.Collections.Generic;
using ZenroNex.Data;
namespace VeldeLia
{
    /// <summary>
    /// 任务仲裁
    /// </summary>
    [Serializable]
    [Table(TableName="TaskArbitration")]
    public class TaskArbitration
    {
        /*---------------------------------------------------------------*/
        //ID
        long id;
        /// <summary>
        /// The Name strings, not the property names, tie each property to a column of the
        /// TaskArbitration table, so a property can be renamed only if its Name stays as it is.
        /// </summary>
        [Column(IsIdentity = true, IsPrimary = true, Name = "AutoID")]
        public long AutoID
        {
            get { return id; }
            set { id = value; }
        }

        //任务ID
        long taskID;
        [Column(IsPrimary = false, Name = "TaskID")]
        public long TaskID
        {
            get { return taskID; }
            set { taskID = value; }
        }

        //买家ID
        string buyerID;
        [Column(IsPrimary = false, Name = "BuyerID")]
        public string BuyerID
        {
            get { return buyerID; }
            set { buyerID = value; }
        }

        //买家昵称
        string buyerNick;
        [Column(IsPrimary = false, Name = "BuyerNick")]
        public string BuyerNick
        {
            get { return buyerNick; }
            set { buyerNick = value; }
        }

        //买家房间ID
        string buyerRoomID;
        [Column(IsPrimary = false, Name = "BuyerRoomID")]
        public string BuyerRoomID
        {
            get { return buyerRoomID; }
            set { buyerRoomID = value; }
        }

        //买家分组ID
        int buyerGroupID;
        [Column(IsPrimary = false, Name = "BuyerGroupID")]
        public int BuyerGroupID
        {
            get { return buyerGroupID; }
            set { buyerGroupID = value; }
        }

        //卖家ID
        string selerID;
        /// <summary>
        /// "Seler" is spelled this way in both the property and the column Name, and the two must
        /// keep matching.
        /// </summary>
        [Column(IsPrimary = false, Name = "SelerID")]
        public string SelerID
        {
            get { return selerID; }
            set { selerID = value; }
        }

        //卖家昵称
        string selerNick;
        [Column(IsPrimary = false, Name = "SelerNick")]
        public string SelerNick
        {
            get { return selerNick; }
            set { selerNick = value; }
        }

        //卖家房间ID
        string selerRoomID;
        [Column(IsPrimary = false, Name = "SelerRoomID")]
        public string SelerRoomID
        {
            get { return selerRoomID; }
            set { selerRoomID = value; }
        }

        //卖家分组ID
        int selerGroupID;
        [Column(IsPrimary = false, Name = "SelerGroupID")]
        public int SelerGroupID
        {
            get { return selerGroupID; }
            set { selerGroupID = value; }
        }

        //仲裁客服ID
        string arbitrationer;
        [Column(IsPrimary = false, Name = "Arbitrationer")]
        public string Arbitrationer
        {
            get { return arbitrationer; }
            set { arbitrationer = value; }
        }

        //仲裁客服昵称
        string arbitrationNick;
        [Column(IsPrimary = false, Name = "ArbitrationNick")]
        public string ArbitrationNick
        {
            get { return arbitrationNick; }
            set { arbitrationNick = value; }
        }

        //仲裁状态
        ArbitrationState arbitrationState;
        [Column(IsPrimary = false, Name = "ArbitrationState")]
        public ArbitrationState ArbitrationState
        {
            get { return arbitrationState; }
            set { arbitrationState = value; }
        }

        //备注
        string remark;
        [Column(IsPrimary = false, Name = "Remark")]
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }

        //创建时间
        DateTime createTime;
        /// <summary>
        /// Left unset, CreateTime is DateTime.MinValue, since nothing in this class assigns it.
        /// </summary>
        [Column(IsPrimary = false, Name = "CreateTime")]
        public DateTime CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }

        //奖豆
        int helperDou;
        [Column(IsPrimary = false, Name = "HelperDou")]
        public int HelperDou
        {
            get { return helperDou; }
            set { helperDou = value; }
        }

        /// <summary>
        /// Returns the fixed display label for the current ArbitrationState. Every buyer or seller
        /// outcome uses the same three-part, slash-separated form, so a new outcome case should
        /// follow that pattern.
        /// </summary>
        public string GetArbitrationState() {
            switch (this.ArbitrationState) { 
                case ArbitrationState.BuyerAbuse:
                    return "买家责任/已规范化/恶意买家";
                case ArbitrationState.BuyerDisappear:
                    return "买家责任/已规范化/买家消失";
                case ArbitrationState.BuyerNoRequirement:
                    return "买家责任/已规范化/买家无理要求";
                case ArbitrationState.BuyerOther:
                    return "买家责任/已规范化/其它";
                case ArbitrationState.BuyerThreat:
                    return "买家责任/已规范化/买家威胁";
                case ArbitrationState.BuyerTiQianShouHuo:
                    return "买家责任/已规范化/买家提前收货";
                case ArbitrationState.Refuse:
                    return "驳回";
                case ArbitrationState.SelerAbuse:
                    return "卖家责任/已规范化/恶意卖家";
                case ArbitrationState.SelerDisappear:
                    return "卖家责任/已规范化/卖家消失";
                case ArbitrationState.SelerOther:
                    return "卖家责任/已规范化/其它";
                case ArbitrationState.SelerThreat:
                    return "卖家责任/已规范化/卖家威胁";
                case ArbitrationState.SelerNoYC:
                    return "卖家责任/已规范化/卖家未预处理";
                case ArbitrationState.WaitArbitration:
                    return "待处理";
                case ArbitrationState.SystemRefuse:
                    return "系统驳回";
            }

            // Any value not matched above falls through to "User". That includes an integer cast
            // to ArbitrationState that names no member, and any member added later without its own
            // case.
            return "User";
        }
    }

    /// <summary>
    /// 任务仲裁分页
    /// </summary>
    [Serializable]
    public class TaskArbitrationPage
    {
        /// <summary>
        /// This type carries both the search criteria (index, size, time range, key) and the result
        /// (TotalCount and the list).
        /// </summary>
        int pageIndex;
        public int PageIndex
        {
            get { return pageIndex; }
            set { pageIndex = value; }
        }

        int pageSize;
        public int PageSize
        {
            get { return pageSize; }
            set { pageSize = value; }
        }

        int totalCount;
        public int TotalCount
        {
            get { return totalCount; }
            set { totalCount = value; }
        }

        /// <summary>
        /// An unset StartTime or EndTime is DateTime.MinValue, not null.
        /// </summary>
        DateTime startTime;
        public DateTime StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }

        DateTime endTime;
        public DateTime EndTime
        {
            get { return endTime; }
            set { endTime = value; }
        }

        /// <summary>
        /// Key is null unless a caller sets it.
        /// </summary>
        string key;
        public string Key
        {
            get { return key; }
            set { key = value; }
        }

        /// <summary>
        /// Because the page is [Serializable], TaskArbitration must stay [Serializable] too, or
        /// serializing a page that holds this list fails.
        /// </summary>
        List<TaskArbitration> arbitrations;
        public List<TaskArbitration> TaskArbitrations
        {
            get { return arbitrations; }
            set { arbitrations = value; }
        }
    }

    /// <summary>
    /// 任务仲裁
    /// </summary>
    [Serializable]
    public class TaskArbitrationPacket
    {
        /// <summary>
        /// TaskID is 0 and Remark is null until set. No check is made here.
        /// </summary>
        long taskID;
        public long TaskID
        {
            get { return taskID; }
            set { taskID = value; }
        }

        string remark;
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }
    }
}
