namespace App.Network
{
    // The joiner's lost state, as the room packets read it.
    internal partial class RoomJoiner
    {
        private byte priority;
        private uint sequence;

        public string Nick { get; set; }

        public byte GetPriority() { return priority; }
        public uint GetSequence() { return sequence; }
    }
}
