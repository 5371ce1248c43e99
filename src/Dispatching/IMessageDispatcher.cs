using ESFramework;
using ESFramework.Passive;
using P2PClient;
using PacketContract;

namespace Dispatching
{
    // Own engine type, written from its callers: puts a message on the wire, over the server
    // connection or a P2P channel.
    internal interface IMessageDispatcher
    {
        void SetP2PSender(P2PControllerClient p2pSender);
        bool Send(IPacketContract message, bool post, ActionTypeOnChannelIsBusy action);
        bool SendByP2PChannel(IPacketContract message, ActionTypeOnNoP2PChannel actionOnNoP2P, bool post, string userID, ActionTypeOnChannelIsBusy action);
        bool IsP2PChannelExist(string userID);
    }
}
