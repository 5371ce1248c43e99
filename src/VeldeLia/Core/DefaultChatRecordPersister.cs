// Stands in for the lost chat-history store: keeps ChatMessageRecords in a table of the given data source.
using System;
using System.Collections.Generic;
using System.Data;
using ZenroNex.Data;
using ZenroNex.Records;

namespace VeldeLia.Core
{
    public class DefaultChatRecordPersister : IChatRecordPersister
    {
        private DataSourceBase dataSource;

        protected void Initialize(DataSourceBase source)
        {
            this.dataSource = source;
            source.ExecuteNonQuery("CREATE TABLE IF NOT EXISTS ChatMessageRecord (AutoID INTEGER PRIMARY KEY AUTOINCREMENT, SpeakerID TEXT, AudienceID TEXT, IsGroupChat INTEGER, Content BLOB, OccureTime DATETIME)", true);
        }

        public void InsertChatMessageRecord(ChatMessageRecord record)
        {
            if (this.dataSource == null)
            {
                return;
            }
            List<IDataParameter> ps = new List<IDataParameter>();
            string sql = "INSERT INTO ChatMessageRecord (SpeakerID, AudienceID, IsGroupChat, Content, OccureTime) VALUES ("
                + this.Add(ps, "SpeakerID", record.SpeakerID) + ", " + this.Add(ps, "AudienceID", record.AudienceID) + ", "
                + this.Add(ps, "IsGroupChat", record.IsGroupChat ? 1 : 0) + ", " + this.Add(ps, "Content", record.Content) + ", "
                + this.Add(ps, "OccureTime", record.OccureTime) + ")";
            this.dataSource.ExecuteNonQuery(CommandType.Text, true, sql, ps);
        }

        public ChatRecordPage GetChatRecordPage(ChatRecordTimeScope timeScope, string myID, string friendID, int pageSize, int pageIndex)
        {
            if (this.dataSource == null)
            {
                return this.GetPage(null, null, timeScope, pageSize, pageIndex);
            }
            List<IDataParameter> ps = new List<IDataParameter>();
            string a = this.Add(ps, "A", myID), b = this.Add(ps, "B", friendID);
            string where = "IsGroupChat = 0 AND ((SpeakerID = " + a + " AND AudienceID = " + b + ") OR (SpeakerID = " + b + " AND AudienceID = " + a + "))";
            return this.GetPage(where, ps, timeScope, pageSize, pageIndex);
        }

        public ChatRecordPage GetGroupChatRecordPage(ChatRecordTimeScope timeScope, string groupID, int pageSize, int pageIndex)
        {
            if (this.dataSource == null)
            {
                return this.GetPage(null, null, timeScope, pageSize, pageIndex);
            }
            List<IDataParameter> ps = new List<IDataParameter>();
            string where = "IsGroupChat = 1 AND AudienceID = " + this.Add(ps, "G", groupID);
            return this.GetPage(where, ps, timeScope, pageSize, pageIndex);
        }

        /// <summary>
        /// Newest first: page 0 holds the latest pageSize records of the time window.
        /// </summary>
        private ChatRecordPage GetPage(string where, List<IDataParameter> ps, ChatRecordTimeScope timeScope, int pageSize, int pageIndex)
        {
            ChatRecordPage page = new ChatRecordPage();
            page.Content = new List<ChatMessageRecord>();
            if (this.dataSource == null)
            {
                return page;
            }
            where += " AND OccureTime >= " + this.Add(ps, "Since", DateTime.Now.AddDays(-7));
            string sql = "SELECT AutoID, SpeakerID, AudienceID, IsGroupChat, Content, OccureTime FROM ChatMessageRecord WHERE " + where
                + " ORDER BY AutoID DESC LIMIT " + this.Add(ps, "Size", pageSize) + " OFFSET " + this.Add(ps, "Skip", pageSize * pageIndex);
            foreach (DataRow row in this.dataSource.ExecuteTable(CommandType.Text, false, sql, ps).Rows)
            {
                ChatMessageRecord r = new ChatMessageRecord();
                r.AutoID = Convert.ToInt64(row["AutoID"]);
                r.SpeakerID = row["SpeakerID"] as string;
                r.AudienceID = row["AudienceID"] as string;
                r.IsGroupChat = Convert.ToInt32(row["IsGroupChat"]) != 0;
                r.Content = row["Content"] as byte[];
                r.OccureTime = Convert.ToDateTime(row["OccureTime"]);
                page.Content.Add(r);
            }
            return page;
        }

        /// <summary>
        /// Adds a parameter and returns the name to write in the SQL text, as the data source spells it;
        /// a name without a parameter mark gets ':' (SQLite would read the bare word as a column).
        /// </summary>
        private string Add(List<IDataParameter> ps, string name, object value)
        {
            IDataParameter p = this.dataSource.CreateParameter(name, value);
            ps.Add(p);
            return ":@$".IndexOf(p.ParameterName[0]) >= 0 ? p.ParameterName : ":" + p.ParameterName;
        }
    }
}
