using System;

namespace App.Network
{
    // The joiner's lost state, as the room packets and the socket client read it.
    internal partial class RoomJoiner
    {
        private byte priority;
        private uint sequence;

        /// <summary>When the last login verification went out (throttled by the socket client).</summary>
        public DateTime LastAttempt;
        public string Nick { get; set; }

        public byte GetPriority() { return priority; }
        public uint GetSequence() { return sequence; }
    }
}
