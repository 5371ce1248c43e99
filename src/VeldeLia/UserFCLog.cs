using System;
using ESBasic;

namespace VeldeLia
{
    /// <summary>
    /// 用户返现记录表。
    /// </summary>
    [ZenroNex.Data.Table(TableName = "UserFCLog")]
    [Serializable]
    public class UserFCLog
    {
        /// <summary>
        /// The time is taken from local DateTime.Now when the object is constructed, not at save
        /// time; callers can overwrite it through CreateTime.
        /// </summary>
        private DateTime fldCreateTime = DateTime.Now;

        private long fldAutoID;

        /// <summary>
        /// Identity primary key held as long, unlike the int key in UserAlarmListHist.
        /// </summary>
        [ZenroNex.Data.Column(IsPrimary = true, IsIdentity = true, Name = "AutoID")]
        public long AutoID { get { return fldAutoID; } set { fldAutoID = value; } }

        private long fldTaskID;

        [ZenroNex.Data.Column(IsPrimary = false, Name = "TaskID")]
        public long TaskID { get { return fldTaskID; } set { fldTaskID = value; } }

        private string fldBuyerRoomID;

        [ZenroNex.Data.Column(IsPrimary = false, Name = "BuyerRoomID")]
        public string BuyerRoomID { get { return fldBuyerRoomID; } set { fldBuyerRoomID = value; } }

        private string fldBuyerID;

        [ZenroNex.Data.Column(IsPrimary = false, Name = "BuyerID")]
        public string BuyerID { get { return fldBuyerID; } set { fldBuyerID = value; } }

        [ZenroNex.Data.Column(IsPrimary = false, Name = "CreateTime")]
        public DateTime CreateTime { get { return fldCreateTime; } set { fldCreateTime = value; } }

        /// <summary>
        /// Money and FCMoney are decimal, so currency amounts avoid binary floating-point rounding.
        /// </summary>
        private decimal fldMoney;

        [ZenroNex.Data.Column(IsPrimary = false, Name = "Money")]
        public decimal Money { get { return fldMoney; } set { fldMoney = value; } }

        private decimal fldFCMoney;

        [ZenroNex.Data.Column(IsPrimary = false, Name = "FCMoney")]
        public decimal FCMoney { get { return fldFCMoney; } set { fldFCMoney = value; } }

        private string fldExtensionID;

        [ZenroNex.Data.Column(IsPrimary = false, Name = "ExtensionID")]
        public string ExtensionID { get { return fldExtensionID; } set { fldExtensionID = value; } }
    }
}
