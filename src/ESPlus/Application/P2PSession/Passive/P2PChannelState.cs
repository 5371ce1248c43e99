using System;
using System.Threading;
using ESFramework;
using ESFramework.Core;

namespace ESPlus.Application.P2PSession.Passive
{
    // Own engine type, written from its callers: one open P2P channel to another user.
    public class P2PChannelState
    {
        private int messageCount;

        public P2PChannelState(string destUserID, ProtocolType protocolType, AgileIPE destIPE, DateTime createTime, bool reliable, bool enabled)
        {
            this.DestUserID = destUserID;
            this.ProtocolType = protocolType;
            this.DestIPE = destIPE;
            this.CreateTime = createTime;
            this.Reliable = reliable;
            this.Enabled = enabled;
        }

        public string DestUserID { get; private set; }
        public ProtocolType ProtocolType { get; private set; }
        public AgileIPE DestIPE { get; private set; }
        public DateTime CreateTime { get; private set; }
        public bool Reliable { get; private set; }

        /// <summary>
        /// Only an enabled channel is used for sending.
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Same as Enabled.
        /// </summary>
        public bool Boolean_0
        {
            get { return this.Enabled; }
        }

        public int MessageCount
        {
            get { return this.messageCount; }
        }

        public void MessageSent()
        {
            Interlocked.Increment(ref this.messageCount);
        }
    }
}
