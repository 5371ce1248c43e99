// Stands in for the lost interface of the client's message channel: sending to the server or to
// another user (over a P2P channel when one exists), and requests that wait for their reply.
using ChannelModels;
using Rpc.Requests;
using SOLTADEX.Communication.Basic;
using Targets;
using vNmJZs9uftTRgPQjXLO;

namespace Luq9Hp9P2JOwreQ0yvp
{
    internal interface IChannel
    {
        bool Connected { get; }

        /// <summary>Sends the packet; one addressed to a user goes over a P2P channel when one exists.</summary>
        void Send(IPacket packet, bool post, ActionTypeOnChannelIsBusy action);

        /// <summary>Sends the packet over the server connection only.</summary>
        void SendToServer(IPacket packet, bool post, ActionTypeOnChannelIsBusy action);

        /// <summary>Sends the packet to the user, choosing the path by mode.</summary>
        void SendWithMode(IPacket packet, SendMode mode, bool post, string destUserID, ActionTypeOnChannelIsBusy action);

        /// <summary>Sends the request and blocks for its reply of responseType (null: no reply awaited).</summary>
        IPacket Request(IPacket packet, int? responseType);

        /// <summary>Sends the request; its reply of responseType goes to the handler.</summary>
        void RequestWithHandler(IPacket packet, int responseType, NotificationTarget handler, object state);

        /// <summary>As Request, but on a pool thread, so the caller does not wait.</summary>
        void RequestInBackground(IPacket packet, int? responseType);

        IRpcClient GetRpcClient();

        bool IsP2PChannelExist(string userID);
    }
}
