namespace Client.Transport
{
    using ESBasic;
    using System.Net;

    /// <summary>
    /// Reliable-UDP peer events, each exposed as an Add/Remove pair taking the same delegate type,
    /// plus four commands.
    /// </summary>
    internal interface IReliableUdpCallbacks
    {
        /// <summary>
        /// To detach a handler, pass Remove the same delegate type that was given to Add.
        /// </summary>
        void AddPeerConnectedHandler(CbGeneric<IPEndPoint, string> handler);
        void RemovePeerConnectedHandler(CbGeneric<IPEndPoint, string> handler);
        void AddFeedbackVacancyHandler(CbGeneric<IPEndPoint, ESFramework.Engine.Udp.Reliable.FeedbackVacancyBody> handler);
        void RemoveFeedbackVacancyHandler(CbGeneric<IPEndPoint, ESFramework.Engine.Udp.Reliable.FeedbackVacancyBody> handler);
        void AddPeerDisconnectedHandler(CbGeneric<IPEndPoint> handler);
        void RemovePeerDisconnectedHandler(CbGeneric<IPEndPoint> handler);
        void AddTransferFailedHandler(CbGeneric<IPEndPoint, string, ushort> handler);
        void RemoveTransferFailedHandler(CbGeneric<IPEndPoint, string, ushort> handler);
        void ForwardToAgent(string p0, ESFramework.AgileIPE p1, string p2);
        void ReportFeedbackVacancy(IPEndPoint p0, ESFramework.Engine.Udp.Reliable.FeedbackVacancyBody p1);
        /// <summary>
        /// CloseChannel takes only the string, so the ushort given here is not needed to close a
        /// channel.
        /// </summary>
        void OpenChannel(string p0, ushort p1);
        void CloseChannel(string p0);
    }
}
