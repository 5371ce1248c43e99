using SOLTADEX;
using SOLTADEX.Contracts;
using SOLTADEX.Passive;

namespace MultimediaClient
{
    // The channel sessions' requests, mapped onto the manager's device methods.
    internal partial class MultimediaManager
    {
        partial void nD6WSnqiwxkTyYLRoF3v(MultimediaManager a);

        bool A4vhSRD7f94A0v5rD7a.IMediaSession.IsInitialized()
        {
            return IsStarted();
        }

        ConnectResult A4vhSRD7f94A0v5rD7a.IMediaSession.OnConnect(string userID, MultimediaDeviceType deviceType)
        {
            return RequestConnect(userID, deviceType);
        }

        void A4vhSRD7f94A0v5rD7a.IMediaSession.OnCommand(string userID, MultimediaDeviceType deviceType, int commandType, byte[] command)
        {
            PushAudioFrame(userID, deviceType, commandType, command);
        }

        byte[] A4vhSRD7f94A0v5rD7a.IMediaSession.OnQuery(string userID, MultimediaDeviceType deviceType, int queryType, byte[] query)
        {
            return PullFrame(userID, deviceType, queryType, query);
        }

        void A4vhSRD7f94A0v5rD7a.IMediaSession.OnChatGroupJoined(string userID, string groupID, ChatType chatType)
        {
            AddPeerToChatGroup(userID, groupID, chatType);
        }

        void A4vhSRD7f94A0v5rD7a.IMediaSession.OnChatGroupExited(string userID, string groupID, ChatType chatType)
        {
            EndChat(userID, groupID, chatType);
        }
    }
}
