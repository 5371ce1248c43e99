using System;
using System.Net;

namespace Sessions
{
    /// <summary>
    /// Holds the state values of a single session.
    /// </summary>
    [Serializable]
    internal class SessionState
    {
        /// <summary>
        /// Binary serialization stores these private fields by name and type, so renaming or
        /// retyping one stops data written before the change from being read back.
        /// </summary>
        private byte priority;
        /// <summary>
        /// Typed as object, but the constructor and the RemoteEndPoint setter only ever assign an
        /// IPEndPoint or null.
        /// </summary>
        private object remoteEndPoint;
        private DateTime timestamp;
        private int sequence;
        private int channel;
        private uint checksum;
        private ulong offset;
        private ulong length;
        private ulong window;
        private int port;
        private int timeout;
        private ulong nonce;
        private ulong token;
        private uint mask;
        private ushort code;
        private ulong stamp;
        private ulong tag;
        private ulong salt;

        public SessionState()
        {
            this.priority = 0;
            this.sequence = 0;
            this.checksum = 0u;
            this.offset = 0ul;
            this.port = 0;
            // Timeout is the only non-zero default. Channel, length, window and nonce stay zero,
            // timestamp stays DateTime.MinValue and the end point stays null.
            this.timeout = 80;
            this.token = 0ul;
            this.mask = 0u;
            this.code = 0;
            this.stamp = 0ul;
            this.tag = 0ul;
            this.salt = 0ul;
        }

        /// <summary>
        /// Runs the parameterless constructor first, then overwrites every field, so the default
        /// timeout of 80 never survives here and callers must pass it. Salt comes before tag in
        /// this list, the reverse of the field and property order.
        /// </summary>
        public SessionState(byte priority, IPEndPoint remoteEndPoint, DateTime timestamp, int sequence, int channel, uint checksum, ulong offset, ulong length, ulong window, int port, int timeout, ulong nonce, ulong token, uint mask, ushort code, ulong stamp, ulong salt, ulong tag)
            : this()
        {
            this.priority = priority;
            this.remoteEndPoint = remoteEndPoint;
            this.timestamp = timestamp;
            this.sequence = sequence;
            this.channel = channel;
            this.checksum = checksum;
            this.offset = offset;
            this.length = length;
            this.window = window;
            this.port = port;
            this.timeout = timeout;
            this.nonce = nonce;
            this.token = token;
            this.mask = mask;
            this.code = code;
            this.stamp = stamp;
            this.salt = salt;
            this.tag = tag;
        }

        public byte Priority
        {
            get { return this.priority; }
            set { this.priority = value; }
        }

        public IPEndPoint RemoteEndPoint
        {
            // Cannot fail given how the field is assigned; a null field casts to null.
            get { return (IPEndPoint)this.remoteEndPoint; }
            set { this.remoteEndPoint = value; }
        }

        public DateTime Timestamp
        {
            get { return this.timestamp; }
            set { this.timestamp = value; }
        }

        public int Sequence
        {
            get { return this.sequence; }
            set { this.sequence = value; }
        }

        public int Channel
        {
            get { return this.channel; }
            set { this.channel = value; }
        }

        public uint Checksum
        {
            get { return this.checksum; }
            set { this.checksum = value; }
        }

        public ulong Offset
        {
            get { return this.offset; }
            set { this.offset = value; }
        }

        public ulong Length
        {
            get { return this.length; }
            set { this.length = value; }
        }

        public ulong Window
        {
            get { return this.window; }
            set { this.window = value; }
        }

        public int Port
        {
            get { return this.port; }
            set { this.port = value; }
        }

        public int Timeout
        {
            get { return this.timeout; }
            set { this.timeout = value; }
        }

        public ulong Nonce
        {
            get { return this.nonce; }
            set { this.nonce = value; }
        }

        public ulong Token
        {
            get { return this.token; }
            set { this.token = value; }
        }

        public uint Mask
        {
            get { return this.mask; }
            set { this.mask = value; }
        }

        public ushort Code
        {
            get { return this.code; }
            set { this.code = value; }
        }

        public ulong Stamp
        {
            get { return this.stamp; }
            set { this.stamp = value; }
        }

        public ulong Tag
        {
            get { return this.tag; }
            set { this.tag = value; }
        }

        public ulong Salt
        {
            get { return this.salt; }
            set { this.salt = value; }
        }
    }
}
