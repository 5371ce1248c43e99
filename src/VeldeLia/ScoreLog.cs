using System;
using ZenroNex.Data;
using System.Xml.Serialization;

namespace VeldeLia
{
    /// <summary>
    /// One score event between a seller and a buyer for a task. AutoID is an identity column, so
    /// the database assigns it.
    /// </summary>
    [Table( TableName = "ScoreLog" )]
    [Serializable]
    public class ScoreLog
    {
        long autoID;
        [Column( IsPrimary = true, IsIdentity = true, Name="AutoID")]
        public long AutoID
        {
            get { return autoID; }
            set { autoID = value; }
        }

        long taskID;
        [Column( IsPrimary = false, Name="TaskID")]
        public long TaskID
        {
            get { return taskID; }
            set { taskID = value; }
        }

        string selerID;
        [Column( IsPrimary = false, Name="SelerID")]
        public string SelerID
        {
            get { return selerID; }
            set { selerID = value; }
        }

        string buyerID;
        [Column( IsPrimary = false, Name="BuyerID")]
        public string BuyerID
        {
            get { return buyerID; }
            set { buyerID = value; }
        }

        DateTime createTime;
        [Column( IsPrimary = false, Name="CreateTime")]
        public DateTime CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }

        ScoreType scoreType;
        [Column( IsPrimary = false, Name="ScoreType")]
        public ScoreType ScoreType
        {
            get { return scoreType; }
            set { scoreType = value; }
        }
        /// <summary>
        /// Stamps local time from DateTime.Now, not UTC. Assign CreateTime afterwards to record a
        /// different moment.
        /// </summary>
        public ScoreLog()
        {
            createTime = DateTime.Now;
        }
    }
}
