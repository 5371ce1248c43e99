using System;
using System.Windows.Forms;

namespace SOLTADEX.Communication.Plus.Raid.DynamicGroup
{
    /// <summary>
    /// Carries one member's audio broadcast to a group.
    /// </summary>
    public class BroadcastAudioContract
    {
        //广播发起者的ID
        private string broadcasterID;
        //组
        private string groupID;
        //音频数据
        private byte[] data;
        //构造函数
        public BroadcastAudioContract() { }
        /// <summary>
        /// Stores the values as given, with no null checks. The Data array is kept by reference, so
        /// later changes to the caller's array show here.
        /// </summary>
        public BroadcastAudioContract(String broadcasterID, String groupID, byte[] data) {
            this.BroadcasterID = broadcasterID;
            this.GroupID = groupID;
            this.Data = data;
        }
        
        public string BroadcasterID
        {
            get
            {
                return this.broadcasterID;
            }
            set
            {
                this.broadcasterID = value;
            }
        }
        
        public string GroupID
        {
            get
            {
                return this.groupID;
            }
            set
            {
                this.groupID = value;
            }
        }

        public byte[] Data
        {
            get { return this.data; }
            set { this.data = value; }
        }
    }
}
