// Stands in for the lost parked-response entry of ResponseCorrelator: a response that arrived
// before anyone asked for it, and when it arrived.
using System;
using ChannelModels;

namespace Sessions4
{
    internal sealed class SessionToken
    {
        private readonly string key;
        private readonly IPacket endpoint;
        private readonly DateTime lastSeen;

        public SessionToken(string key, IPacket message, DateTime arrived)
        {
            this.key = key;
            this.endpoint = message;
            this.lastSeen = arrived;
        }

        public string Key
        {
            get { return this.key; }
        }

        /// <summary>The parked response.</summary>
        public IPacket Endpoint
        {
            get { return this.endpoint; }
        }

        public DateTime LastSeen
        {
            get { return this.lastSeen; }
        }
    }
}
