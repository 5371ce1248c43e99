using InformationTransmit;
using SOLTADEX;
using BYWPF8808Qcs1lINY2c;
using System.Threading;
using System.Windows.Forms;
using AVYOhv3gAfrv57OVMGM;
using NES1BfUyCM84TPxKS3r;
using aZD9dAwX2rdMd6V9hoj;

namespace ListenerControl
{
    /// <summary>
    /// Most settings are method pairs with one name: a parameterless getter and a one-argument
    /// setter.
    /// </summary>
    internal interface IListener : SessionBase
    {
        Naming.INameLookup Handler();

        void Handler(NetworkConfigInfo config);

        void Encoder(Groups.Members.IGroupMembers members);

        string Name();

        void Name(string multimediaServerIpAddress);

        int MaxConnections();

        void MaxConnections(int multimediaServerPort);

        int Timeout();

        void Timeout(int key);

        bool Enabled();

        void Enabled(bool audioClientEnabled);

        bool Secure();

        void Secure(bool videoClientEnabled);

        int BufferSize();

        void BufferSize(int audioVolume);

        int Backlog();

        int ConnectionCount();

        /// <summary>
        /// Port is the only property; Backlog, ConnectionCount and SessionCount have getters but no setters.
        /// </summary>
        int Port { get; }

        int SessionCount();

        HHBUgYw30BcMLIXyDgn.ChatClient6 Status();

        IMemberSink Codec();

        NameNotifier.INameNotifier Transport();

        void Transport(NameNotifier.INameNotifier notifier);

        IInformationSender Channel();

        IChannelEvents Formatter();

        FriendSettings.IFriendSettings Options();

        Group.Broadcast.IGroupBroadcaster Settings();

        /// <summary>
        /// The second overload also takes an IUserVerifier2; both take the buffer size and request
        /// handler.
        /// </summary>
        void Initialize(int bufferSizePerUser, Handlers3.IRequestHandler p2PChannelMode);

        void Initialize(int bufferSizePerUser, Handlers3.IRequestHandler p2PChannelMode, Security.Auth.IUserVerifier2 controller);

        void Close();
    }
}
