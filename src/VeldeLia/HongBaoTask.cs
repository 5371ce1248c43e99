using System;

namespace VeldeLia
{
    /// <summary>
    /// One red-packet task per row, mapped to the HongBaoTask table. AutoID is an identity column
    /// and stays 0 until the database assigns it.
    /// </summary>
    [Serializable]
    [ZenroNex.Data.Table(TableName = "HongBaoTask")]
    public class HongBaoTask
    {
        private long autoID = 0;
        [ZenroNex.Data.Column(IsPrimary = true, IsIdentity = true, Name = "AutoID")]
        public long AutoID
        {
            get { return autoID; }
            set { autoID = value; }
        }
        private int totalCount = 0;
        [ZenroNex.Data.Column(IsPrimary = false, Name = "TotalCount")]
        public int TotalCount
        {
            get { return totalCount; }
            set { totalCount = value; }
        }
        private int takeOver = 0;
        [ZenroNex.Data.Column(IsPrimary = false, Name = "TakeOver")]
        public int TakeOver
        {
            get { return takeOver; }
            set { takeOver = value; }
        }
        /// <summary>
        /// Stays HBType.None unless a caller sets it.
        /// </summary>
        private HBType hongBaoType = HBType.None;
        [ZenroNex.Data.Column(IsPrimary = false, Name = "HongBaoType")]
        public HBType HongBaoType
        {
            get { return hongBaoType; }
            set { hongBaoType = value; }
        }
        /// <summary>
        /// Set to local time when the object is built. Loaded rows replace it through the setter.
        /// </summary>
        private DateTime createTime = System.DateTime.Now;
        [ZenroNex.Data.Column(IsPrimary = false, Name = "CreateTime")]
        public DateTime CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }
        private string remark = string.Empty;
        [ZenroNex.Data.Column(IsPrimary = false, Name = "Remark")]
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }
        private int totalDou = 0;
        [ZenroNex.Data.Column(IsPrimary = false, Name = "TotalDou")]
        public int TotalDou
        {
            get { return totalDou; }
            set { totalDou = value; }
        }
    }
}
