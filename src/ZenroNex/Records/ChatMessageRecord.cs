// Stands in for the lost chat-history records: one stored message, a page of them, and the time window of a query.
using System;
using System.Collections.Generic;

namespace ZenroNex.Records
{
    [Serializable]
    public class ChatMessageRecord
    {
        public ChatMessageRecord()
        {
        }

        /// <summary>
        /// speakerID said content (a serialized ChatBoxContent) to audienceID, a user or, for a group chat, a group.
        /// </summary>
        public ChatMessageRecord(string speakerID, string audienceID, byte[] content, bool isGroupChat)
        {
            this.SpeakerID = speakerID;
            this.AudienceID = audienceID;
            this.Content = content;
            this.IsGroupChat = isGroupChat;
            this.OccureTime = DateTime.Now;
        }

        public long AutoID { get; set; }
        public string SpeakerID { get; set; }
        public string AudienceID { get; set; }
        public bool IsGroupChat { get; set; }
        public byte[] Content { get; set; }
        public DateTime OccureTime { get; set; }
    }

    [Serializable]
    public class ChatRecordPage
    {
        public List<ChatMessageRecord> Content { get; set; }
    }

    public enum ChatRecordTimeScope
    {
        RecentWeek
    }
}
