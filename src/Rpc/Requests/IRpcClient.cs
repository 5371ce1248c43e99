// Stands in for the lost interface of the request/response matcher
// (MessageCorrelation.ResponseCorrelator implements it).
using ChannelModels;
using Targets;

namespace Rpc.Requests
{
    internal interface IRpcClient
    {
        /// <summary>The reply of this type and message id goes to the callback when it arrives.</summary>
        void RegisterCallback(int messageType, int messageID, NotificationTarget callback, object tag);

        /// <summary>Hands an arriving reply to its waiting caller or callback.</summary>
        void PushResponse(IPacket message);

        /// <summary>Blocks until the reply of this type and message id arrives.</summary>
        IPacket PickupResponse(int messageType, int messageID);
    }
}
