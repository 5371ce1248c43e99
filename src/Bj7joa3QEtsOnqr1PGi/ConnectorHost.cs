// Stands in for the lost interface of the client engine as the group and multimedia parts use
// it: its message sender, its P2P controller and its connection-interrupted event.
using ESBasic;
using iq2Lyk3GttYKOvl8fGk;
using MessageSender;

namespace Bj7joa3QEtsOnqr1PGi
{
    internal interface ConnectorHost
    {
        event CbGeneric ConnectionInterrupted;

        IMessageSender GetMessageSender();
        P2PChannelManager GetP2PController();
    }
}
