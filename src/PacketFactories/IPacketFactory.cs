// Stands in for the lost packet factory contract: builds packets from a header and a contract,
// and reads a contract back out of a packet (implemented by MessageDispatcherBase).
using ChannelModels;
using Messaging14;

namespace PacketFactories
{
    internal interface IPacketFactory
    {
        IPacket Register222<TContent>(string userID, int messageType, TContent contentObj, string destUser, int messageID) where TContent : class;

        TResult Create<TResult>(IPacket message) where TResult : class, new();

        IPacket Find(string userID, int messageType);

        IPacket Resolve222<TContent>(string userID, int messageType, TContent contentObj) where TContent : class;

        IPacket Bind222<TContent>(string userID, int messageType, TContent contentObj, string destUser) where TContent : class;

        IPacket Attach222<TContent>(IMessage head, TContent contentObj) where TContent : class;

        IMessage Normalize(IMessage oldHead);
    }
}
