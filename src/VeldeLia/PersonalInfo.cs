using ZenroNex.Data;
using System;

namespace VeldeLia
{
    /// <summary>
    /// One row per user in PersonalInfo. The constructor sets nothing, so unset columns are null,
    /// not empty as in OfflineMessage.
    /// </summary>
    [Serializable]
    [ZenroNex.Data.Table(TableName = "PersonalInfo")]
    public class PersonalInfo
    {
        public PersonalInfo()
        { }

        private string userID;
        /// <summary>
        /// Primary key without identity: the caller must supply UserID, and it must be unique in
        /// the table.
        /// </summary>
        [ZenroNex.Data.Column(IsPrimary = true, Name = "UserID")]
        public string UserID
        {
            get { return this.userID; }
            set { this.userID = value; }
        }

        private string phoneNum;
        [ZenroNex.Data.Column(IsPrimary = false, Name = "PhoneNum")]
        public string PhoneNum
        {
            get { return this.phoneNum; }
            set { this.phoneNum = value; }
        }

        private string qq;
        [ZenroNex.Data.Column(IsPrimary = false, Name = "QQ")]
        public string QQ
        {
            get { return this.qq; }
            set { this.qq = value; }
        }

        private string aliPayAccount;
        [ZenroNex.Data.Column(IsPrimary = false, Name = "AliPayAccount")]
        public string AliPayAccount
        {
            get { return this.aliPayAccount; }
            set { this.aliPayAccount = value; }
        }

        private string aliPayUserName;
        [ZenroNex.Data.Column(IsPrimary = false, Name = "AliPayUserName")]
        public string AliPayUserName
        {
            get { return this.aliPayUserName; }
            set { this.aliPayUserName = value; }
        }

        private string addr;
        [ZenroNex.Data.Column(IsPrimary = false, Name = "Addr")]
        public string Addr
        {
            get { return this.addr; }
            set { this.addr = value; }
        }
        
    }
}
