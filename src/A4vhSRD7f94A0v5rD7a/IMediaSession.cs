using SOLTADEX;
using SOLTADEX.Contracts;
using SOLTADEX.Passive;

namespace A4vhSRD7f94A0v5rD7a
{
    /// <summary>
    /// The local device side that a channel session hands remote requests to: connect and
    /// disconnect guests, commands and queries for a device, chat-group membership changes.
    /// </summary>
    internal interface IMediaSession
    {
        bool IsInitialized();

        ConnectResult OnConnect(string userID, MultimediaDeviceType deviceType);

        void OnDisconnect(string userID, MultimediaDeviceType deviceType);

        void OnCommand(string userID, MultimediaDeviceType deviceType, int commandType, byte[] command);

        byte[] OnQuery(string userID, MultimediaDeviceType deviceType, int queryType, byte[] query);

        void OnChatGroupJoined(string userID, string groupID, ChatType chatType);

        void OnChatGroupExited(string userID, string groupID, ChatType chatType);
    }
}
