using ESFramework;
using PacketContract;

namespace MessageSending
{
    // Own engine type, written from its callers: sends a message to a user over a P2P link.
    internal interface IMessageSender
    {
        bool SendMessage(string remoteUserID, IPacketContract message, bool encrypt, ActionTypeOnChannelIsBusy action);
    }
}
