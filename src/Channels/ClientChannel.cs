// Stands in for the lost message channel of the client engine: packets go out through the P2P
// channel session, and replies are matched by the request/response matcher.
using System;
using System.Threading;
using ChannelModels;
using Luq9Hp9P2JOwreQ0yvp;
using Messaging14;
using Rpc.Requests;
using SncYnnCtHCb3HZCgaZO;
using SOLTADEX.Communication.Basic;
using Targets;
using vNmJZs9uftTRgPQjXLO;

namespace Channels
{
    internal class ClientChannel : IChannel
    {
        private readonly IRpcClient rpcClient;
        private readonly IP2PChannelSession session;

        public ClientChannel(IRpcClient rpcClient, IP2PChannelSession session)
        {
            this.rpcClient = rpcClient;
            this.session = session;
        }

        public bool Connected
        {
            // An unknown state counts as connected, as in the response matcher.
            get { return this.session.Connected != false; }
        }

        public void Send(IPacket packet, bool post, ActionTypeOnChannelIsBusy action)
        {
            this.session.Open(packet, false, post, action);
        }

        public void SendToServer(IPacket packet, bool post, ActionTypeOnChannelIsBusy action)
        {
            this.session.Open(packet, true, post, action);
        }

        public void SendWithMode(IPacket packet, SendMode mode, bool post, string destUserID, ActionTypeOnChannelIsBusy action)
        {
            this.session.Send(packet, mode, post, destUserID, action);
        }

        public IPacket Request(IPacket packet, int? responseType)
        {
            this.session.Open(packet, true, false, ActionTypeOnChannelIsBusy.Continue);
            if (responseType == null)
            {
                return null;
            }
            return this.rpcClient.PickupResponse(responseType.Value, packet.Header.MessageID);
        }

        public void RequestWithHandler(IPacket packet, int responseType, NotificationTarget handler, object state)
        {
            // Registered before sending, so an early reply still reaches the handler.
            this.rpcClient.RegisterCallback(responseType, packet.Header.MessageID, handler, state);
            this.session.Open(packet, true, false, ActionTypeOnChannelIsBusy.Continue);
        }

        public void RequestInBackground(IPacket packet, int? responseType)
        {
            ThreadPool.QueueUserWorkItem(delegate
            {
                try
                {
                    this.Request(packet, responseType);
                }
                catch (Exception)
                {
                    // Nobody waits for this send, so a failure or timeout is dropped.
                }
            });
        }

        public IRpcClient GetRpcClient()
        {
            return this.rpcClient;
        }

        public bool IsP2PChannelExist(string userID)
        {
            return this.session.IsP2PChannelExist(userID);
        }
    }
}
