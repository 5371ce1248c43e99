using System;
using ZenroNex.Data;

namespace VeldeLia
{
    /// <summary>
    /// One row per login, holding the user, time, address, country and carrier.
    /// </summary>
    [Serializable]
    [Table(TableName = "LoginRecord")]
    public class LoginRecord
    {
        private int m_ID;
        /// <summary>
        /// This property maps to column TradeID, not ID. It is marked primary and identity, so
        /// leave it unset when inserting a new record.
        /// </summary>
        [Column(IsPrimary = true, IsIdentity = true, Name="TradeID")]
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        private string m_UserID;
        [Column(IsPrimary = false, Name = "UserID")]
        public string UserID
        {
            get { return m_UserID; }
            set { m_UserID = value; }
        }
        /// <summary>
        /// DateTime carries no fixed zone here, so readers and writers must agree on local or UTC.
        /// </summary>
        private DateTime m_LoginTime;
        [Column(IsPrimary = false, Name = "LoginTime")]
        public DateTime LoginTime
        {
            get { return m_LoginTime; }
            set { m_LoginTime = value; }
        }
        private string m_IP;
        [Column(IsPrimary = false, Name = "IP")]
        public string IP
        {
            get { return m_IP; }
            set { m_IP = value; }
        }
        private string m_Country;
        [Column(IsPrimary = false, Name = "Country")]
        public string Country
        {
            get { return m_Country; }
            set { m_Country = value; }
        }

        private string m_NetworkOperators;
        [Column(IsPrimary = false, Name = "NetworkOperators")]
        public string NetworkOperators
        {
            get { return m_NetworkOperators; }
            set { m_NetworkOperators = value; }
        }        
    }
}
