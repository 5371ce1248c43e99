using System;
using System.Net;

namespace ESFramework.Engine.Udp.Reliable
{
    // Own engine type, written from its callers: a snapshot of an outgoing reliable UDP session.
    public class OutUdpSessionState
    {
        public OutUdpSessionState(IPEndPoint remoteEndPoint, string sessionID, DateTime startTime, int congestionWindow, int cachedCount, ulong currentCachedID, ulong resendCount, ulong currentPacketID, ulong maxIDReceivedByPeer, uint lostCount, ushort pmtu, ulong sentBytes, ulong sentPackets, ulong confirmedPackets)
        {
            this.RemoteEndPoint = remoteEndPoint;
            this.SessionID = sessionID;
            this.StartTime = startTime;
            this.CongestionWindow = congestionWindow;
            this.CachedCount = cachedCount;
            this.CurrentCachedID = currentCachedID;
            this.ResendCount = resendCount;
            this.CurrentPacketID = currentPacketID;
            this.MaxIDReceivedByPeer = maxIDReceivedByPeer;
            this.LostCount = lostCount;
            this.PMTU = pmtu;
            this.SentBytes = sentBytes;
            this.SentPackets = sentPackets;
            this.ConfirmedPackets = confirmedPackets;
        }

        public IPEndPoint RemoteEndPoint { get; private set; }
        public string SessionID { get; private set; }
        public DateTime StartTime { get; private set; }
        public int CongestionWindow { get; private set; }
        public int CachedCount { get; private set; }
        public ulong CurrentCachedID { get; private set; }
        public ulong ResendCount { get; private set; }
        public ulong CurrentPacketID { get; private set; }
        public ulong MaxIDReceivedByPeer { get; private set; }
        public uint LostCount { get; private set; }
        public int PMTU { get; private set; }
        public ulong SentBytes { get; private set; }
        public ulong SentPackets { get; private set; }
        public ulong ConfirmedPackets { get; private set; }
    }
}
