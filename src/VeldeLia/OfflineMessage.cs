using System;
using ZenroNex.Data;
namespace VeldeLia
{
    /// <summary>
    /// Maps to the OfflineMessage table. Each Column Name must match a column there, so renaming a
    /// property does not rename its column.
    /// </summary>
    [ZenroNex.Data.Table(TableName = "OfflineMessage")]
    [System.Serializable]
    public class OfflineMessage
    {
        /// <summary>
        /// Strings start empty rather than null. InformationType stays 0 and Information stays null
        /// until set.
        /// </summary>
        public OfflineMessage()
        { 
            this.Information = null;
            this.SourceUserID = "";
            this.DestUserID = "";
            // Stamped with local clock time, not UTC; the other constructor does the same.
            this.Time = DateTime.Now;
        }

        public OfflineMessage(string _sourceUserID, string _destUserID, int _informationType, byte[] info)
        {
            this.SourceUserID = _sourceUserID;
            this.DestUserID = _destUserID;
            this.Time = DateTime.Now;
            this.InformationType = _informationType;
            this.Information = info;
        }

        private long aid;
        /// <summary>
        /// Marked identity, so the table assigns it. XmlIgnore leaves it out of XML, so an XML
        /// round trip yields AutoID 0.
        /// </summary>
        [ZenroNex.Data.Column(IsPrimary = true, IsIdentity = true, Name = "AutoID")]
        [System.Xml.Serialization.XmlIgnore]
        public long AutoID
        {
            get { return this.aid;}
            set { this.aid= value; }
        }

        private string sourceUserID;
        [ZenroNex.Data.Column(IsPrimary = false, Name = "SourceUserID")]
        public string SourceUserID
        {
            get { return this.sourceUserID; }
            set { this.sourceUserID = value; }
        }

        private string destUserID;
        [ZenroNex.Data.Column(IsPrimary = false, Name = "DestUserID")]
        public string DestUserID
        {
            get { return this.destUserID; }
            set { this.destUserID = value; }
        }

        private int informationType;
        [ZenroNex.Data.Column(IsPrimary = false, Name = "InformationType")]
        public int InformationType
        {
            get { return this.informationType; }
            set { this.informationType = value; }
        }

        private byte[] info;
        [ZenroNex.Data.Column(IsPrimary = false, Name = "Information")]
        public byte[] Information
        {
            get { return this.info; }
            set { this.info = value; }
        }

        private DateTime time;
        [ZenroNex.Data.Column(IsPrimary = false, Name = "Time")]
        public DateTime Time
        {
            get { return this.time; }
            set { this.time = value; }
        }
    }
}
