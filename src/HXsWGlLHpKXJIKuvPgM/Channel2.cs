using ESFramework;
using ESFramework.Passive;
using PacketContract;
using Rpc.Queues;

namespace HXsWGlLHpKXJIKuvPgM
{
    // Own engine type, written from its callers: the client's outgoing channel. It sends through
    // the server or a P2P channel and can wait for the answer to a request.
    internal interface Channel2
    {
        /// <summary>
        /// Sends to the server; with a response type, waits for the answer with that type and the
        /// request's message ID and returns it (otherwise null).
        /// </summary>
        IPacketContract Request(IPacketContract request, int? responseType);

        /// <summary>
        /// Like Request, but the message goes to its destination user, over a P2P channel when one exists.
        /// </summary>
        IPacketContract RequestByP2PChannel(IPacketContract request, int? responseType);

        bool Send(IPacketContract message, bool post, ActionTypeOnChannelIsBusy action);

        bool SendByP2PChannel(IPacketContract message, ActionTypeOnNoP2PChannel actionOnNoP2P, bool post, string userID, ActionTypeOnChannelIsBusy action);

        bool IsP2PChannelExist(string userID);

        /// <summary>
        /// The queue the answers are matched in.
        /// </summary>
        IRpcQueue GetResponseQueue();
    }
}
