using System;
using System.Text;
using SOLTADEX.Communication.Plus.Application.Group;
using SOLTADEX.Communication.Plus.Core;

namespace GroupMessaging
{
    class GroupMessageHandler : MessageRouting.IMessageProcessor
    {
        object blobStore;

        object messageTypeRoom;
        object packetFactory;
        object chatClient;

        public void SetRoomMessageType(SOLTADEX.Communication.Plus.Application.Group.GroupMessageTypeRoom room)
        {
            messageTypeRoom = room;
        }

        public void SetMessageReader(PacketFactories.IPacketFactory factory)
        {
            packetFactory = factory;
        }

        public void SetChatClient(zbY47gC8isw3SjJVe2x.IChatClient client)
        {
            chatClient = client;
        }


        public bool CanProcess(int messageType)
        {
            // This throws if SetRoomMessageType has not been called, because the room is still
            // null.
            return ((BaseMessageTypeRoom)(messageTypeRoom)).Contains(messageType);
        }


        /// <summary>
        /// Every branch returns null, so no reply packet is ever produced, and unmatched message
        /// types are ignored. The room type, reader and client must all be set first.
        /// </summary>
        public ChannelModels.IPacket ProcessMessage(ChannelModels.IPacket packet)
        {
            BroadcastContract broadcast = default;

            UserContract user = default;

            ChannelModels.IPacket response = default;

            if (packet.Header.MessageType == ((GroupMessageTypeRoom)(messageTypeRoom)).GroupmateConnectedNotify)
            {
                // The member id comes from the body, not from the header sender.
                user = ((PacketFactories.IPacketFactory)(packetFactory)).Create<UserContract>(packet);
                ((zbY47gC8isw3SjJVe2x.IChatClient)(chatClient)).OnGroupmateConnected(user.UserID);
                response = null;
            }
            else if (packet.Header.MessageType == ((GroupMessageTypeRoom)(messageTypeRoom)).GroupmateOfflineNotify)
            {
                user = ((PacketFactories.IPacketFactory)(packetFactory)).Create<UserContract>(packet);
                ((zbY47gC8isw3SjJVe2x.IChatClient)(chatClient)).OnGroupmateOffline(user.UserID);
                response = null;
            }
            else if (packet.Header.MessageType == ((GroupMessageTypeRoom)(messageTypeRoom)).BroadcastByServer)
            {
                broadcast = ((PacketFactories.IPacketFactory)(packetFactory)).Create<BroadcastContract>(packet);

                // The sender comes from the packet header, while group, kind and content come from
                // the body.
                object senderId = packet.Header.UserID;

                // A header sender equal to this reserved table string is passed on as null, so the
                // client treats the broadcast as coming from an unknown sender.
                if (((string)(senderId)) == Resources3.StringTable.GetString(152308))
                {
                    senderId = null;
                }
                ((zbY47gC8isw3SjJVe2x.IChatClient)(chatClient)).OnBroadcastReceived(((string)(senderId)), broadcast.GroupID, broadcast.InformationType, broadcast.Content);
                response = null;
            }
            else
            {
                response = null;
            }
            return response;
        }

        public GroupMessageHandler()
        {
            blobStore = new BlobFragments2.BlobFragmentStore();
            packetFactory = null;
        }
    }
}
