using System;
using Cryptography;
using Packets.Core;
using Runtime.Sessions;

namespace App.Sessions
{
    /// <summary>
    /// All three values are set once by the constructor and cannot be reassigned outside the class.
    /// </summary>
    internal class SessionEventArgs<TPacket, TCipher> : EventArgs
        where TPacket : PacketBase
        where TCipher : CipherTransform
    {
        public SessionEventArgs(SessionManager source, TPacket context, TCipher payload)
        {
            this.Source = source;
            this.Context = context;
            this.Payload = payload;
        }
        public TPacket Context { get; private set; }
        public TCipher Payload { get; private set; }
        public SessionManager Source { get; private set; }
    }
}
