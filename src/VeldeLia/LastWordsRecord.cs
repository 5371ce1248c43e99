// Stands in for the lost record of the last thing said in a conversation, shown as a preview in the contact list.
using System;
using ZenroNex.Controls;

namespace VeldeLia
{
    public class LastWordsRecord
    {
        public LastWordsRecord(string speakerID, string speakerName, bool isMe, ChatBoxContent content)
        {
            this.SpeakerID = speakerID;
            this.SpeakerName = speakerName;
            this.IsMe = isMe;
            this.ChatBoxContent = content;
            this.SpeakTime = DateTime.Now;
        }

        public string SpeakerID { get; private set; }
        public string SpeakerName { get; private set; }
        public bool IsMe { get; private set; }
        public ChatBoxContent ChatBoxContent { get; private set; }
        public DateTime SpeakTime { get; private set; }
    }
}
