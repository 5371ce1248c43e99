using System.Collections.Generic;
using System.Net;
using ESFramework;
using PacketContract;

namespace Messaging.Senders
{
    // Own engine type, written from its callers: the server's way to send a message to users
    // (looked up in the user manager) or to a connection's endpoint. The ...ToAddress and
    // ...ToEndPoint forms send on the thread pool.
    internal interface IMessageSender
    {
        bool SendMessage(IPacketContract message, ActionTypeOnChannelIsBusy action);
        bool SendMessage(IPacketContract message, string destUserID, ActionTypeOnChannelIsBusy action);
        bool SendMessage(IPacketContract message, IPEndPoint dest, ActionTypeOnChannelIsBusy action);
        void SendMessage(IPacketContract message, IEnumerable<string> destUserIDs, ActionTypeOnChannelIsBusy action);
        bool SendMessageOnBusy(IPacketContract message, ActionTypeOnChannelIsBusy action);
        bool SendMessageToAddress(IPacketContract message, string destUserID, ActionTypeOnChannelIsBusy action);
        bool SendMessageToEndPoint(IPacketContract message, IPEndPoint dest, ActionTypeOnChannelIsBusy action);
    }
}
