// Stands in for the lost filter contract that maps a packet on its way in and on its way out
// (implemented by PassThroughResolver, MessageFilterBase and FoldableCollection).
using ChannelModels;

namespace ChannelEventArgs
{
    internal interface IMessageFilter
    {
        IPacket FilterIncoming(IPacket packet);

        IPacket FilterOutgoing(IPacket packet);
    }
}
