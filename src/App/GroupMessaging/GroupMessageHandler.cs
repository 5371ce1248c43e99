using System;
using System.Linq;
using System.Text;
using PacketContract;
using ChannelProvider;
using ebIml4uqFfkWAc9pYIl;
using ytAYlPKrTWpIsuRIJO8;
using ESPlus.Application;
using ESPlus.Application.Group;
using ESPlus.Core;
using UserContract = SOLTADEX.Communication.Plus.Application.Group.UserContract;

namespace App.GroupMessaging
{
    class GroupMessageHandler : Catalog.IMessageHandler
    {
        /// <summary>
        /// One instance per handler keeps partial blobs between calls.
        /// </summary>
        object FragmentService = new BlobFragmentService();
        object SupportedGroupMessageType;
        object NetConfig = null;
        object GroupDataBus;
        public void SetMessageTypeRoom(GroupMessageTypeRoom mtRoom)
        {
            SupportedGroupMessageType = mtRoom;
        }

        public void SetMessageReader(IChannelProvider netConfig)
        {
            NetConfig = netConfig;
        }

        public void SetGroupNotifier(GroupNotifier groupDataBus)
        {
            GroupDataBus = groupDataBus;
        }
        public bool CanProcess(int messageType)
        {
            // SetMessageTypeRoom must be called first, or this throws.
            return (SupportedGroupMessageType as BaseMessageTypeRoom).Contains(messageType);
        }

        public  IPacketContract ProcessMessage(IPacketContract message)
        {
            BroadcastContract bContract;
            IPacketContract rMessage=null;
            string sourceUID;
            string destUID;
            Information info;
            BlobFragmentContract blobFragmentContract;
            UserContract joinUserContract;
            GroupMessageTypeRoom typeRoom = (GroupMessageTypeRoom)SupportedGroupMessageType;
            int messageType = message.Header.MessageType;
            if (messageType == typeRoom.GroupmateConnectedNotify)//用户上线信息通告
            {
                joinUserContract = (NetConfig as IChannelProvider).CreateChannel<UserContract>(message);
                ((GroupNotifier)GroupDataBus).NotifyJoinedGroup(joinUserContract.UserID);
            }
            else if (messageType == typeRoom.GroupmateOfflineNotify)//用户离线信息通告
            {
                joinUserContract = (NetConfig as IChannelProvider).CreateChannel<UserContract>(message);
                ((GroupNotifier)GroupDataBus).NotifyExitGroup(joinUserContract.UserID);
            }
            else if (messageType == typeRoom.BroadcastByServer)//信息广播
            {
                bContract = (NetConfig as IChannelProvider).CreateChannel<BroadcastContract>(message);
                // A sender ID equal to this string-table entry is reported to listeners as a null
                // source.
                sourceUID = message.Header.UserID == Resources3.StringTable.GetString(152308) ? null : message.Header.UserID;
                ((GroupNotifier)GroupDataBus).NotifyInformationHasSent(sourceUID, bContract.GroupID, bContract.InformationType, bContract.Content);
            }
            else if (messageType == typeRoom.BroadcastBlob)//二进制大容量信息广播
            {
                // Messages from the server user are reported with a null source ID.
                sourceUID = ESFramework.NetServer.IsServerUser(message.Header.UserID) ? null : message.Header.UserID;
                // For blobs, the destination ID is what gets passed on as the group ID.
                destUID = message.Header.DestUserID;
                blobFragmentContract = (NetConfig as IChannelProvider).CreateChannel<BlobFragmentContract>(message);
                // ReceiveFragment returns null until the last fragment of a blob has arrived; only
                // then is the blob passed on. Fragments are keyed by the raw sender ID, not by the
                // nulled sourceUID.
                if (null != (info = (Information)((BlobFragmentService)FragmentService).ReceiveFragment((string)message.Header.UserID, (string)message.Header.DestUserID, blobFragmentContract)))
                {
                    ((GroupNotifier)GroupDataBus).NotifyInformationHasSent(sourceUID, destUID, info.InformationType, info.Content);
                }
            }
            // Always null, so no reply is sent for any group message.
            return rMessage;
        }
    }
}
