// Stands in for the lost record of one open P2P channel to another user (the renamed twin of
// ESPlus.Application.P2PSession.Passive.P2PChannelState).
using System;
using System.Threading;
using SOLTADEX.Communication.Basic;
using SVF6cEkf0fpaGFJRLm4;

namespace Messaging4
{
    internal class RelayMessage
    {
        private int messageCount;

        public RelayMessage(string destUserID, ChannelState mode, AgileIPEndPoint endpoint, DateTime createTime, bool isReady)
        {
            this.DestUserID = destUserID;
            this.Mode = mode;
            this.Endpoint = endpoint;
            this.CreateTime = createTime;
            this.IsReady = isReady;
        }

        public string DestUserID { get; private set; }

        /// <summary>The transport the channel runs on.</summary>
        public ChannelState Mode { get; private set; }

        /// <summary>The other user's address on the channel.</summary>
        public AgileIPEndPoint Endpoint { get; private set; }

        public DateTime CreateTime { get; private set; }

        /// <summary>True for a reliable channel; transfers over it end when it closes.</summary>
        public bool IsReady { get; private set; }

        /// <summary>Only an enabled channel is used for sending.</summary>
        public bool IsEnabled { get; set; }

        public int MessageCount
        {
            get { return this.messageCount; }
        }

        /// <summary>Counts one message sent over the channel.</summary>
        public void Touch()
        {
            Interlocked.Increment(ref this.messageCount);
        }
    }
}
