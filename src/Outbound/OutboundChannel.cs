using System;
using Dispatching;
using ESFramework;
using ESFramework.Passive;
using HXsWGlLHpKXJIKuvPgM;
using Messaging7;
using PacketContract;
using Rpc.Queues;

namespace Outbound
{
    // Own engine type, written from its callers: the client's Channel2. Requests that expect an
    // answer are sent and then wait in the response tracker.
    internal class OutboundChannel : Channel2
    {
        private readonly ResponseTracker tracker;
        private readonly IMessageDispatcher dispatcher;

        public OutboundChannel(ResponseTracker tracker, IMessageDispatcher dispatcher)
        {
            this.tracker = tracker;
            this.dispatcher = dispatcher;
        }

        public IPacketContract Request(IPacketContract request, int? responseType)
        {
            if (!this.dispatcher.Send(request, false, ActionTypeOnChannelIsBusy.Continue))
            {
                throw new Exception("The message could not be sent: the connection is down.");
            }
            return this.Await(request, responseType);
        }

        public IPacketContract RequestByP2PChannel(IPacketContract request, int? responseType)
        {
            string dest = request.Header.DestUserID;
            if (!this.dispatcher.SendByP2PChannel(request, ActionTypeOnNoP2PChannel.TransferByServer, false, dest, ActionTypeOnChannelIsBusy.Continue))
            {
                throw new Exception("The message could not be sent: the connection is down.");
            }
            return this.Await(request, responseType);
        }

        private IPacketContract Await(IPacketContract request, int? responseType)
        {
            if (!responseType.HasValue)
            {
                return null;
            }
            return this.tracker.PickupResponse(responseType.Value, request.Header.MessageID);
        }

        public bool Send(IPacketContract message, bool post, ActionTypeOnChannelIsBusy action)
        {
            return this.dispatcher.Send(message, post, action);
        }

        public bool SendByP2PChannel(IPacketContract message, ActionTypeOnNoP2PChannel actionOnNoP2P, bool post, string userID, ActionTypeOnChannelIsBusy action)
        {
            return this.dispatcher.SendByP2PChannel(message, actionOnNoP2P, post, userID, action);
        }

        public bool IsP2PChannelExist(string userID)
        {
            return this.dispatcher.IsP2PChannelExist(userID);
        }

        public IRpcQueue GetResponseQueue()
        {
            return this.tracker;
        }
    }
}
