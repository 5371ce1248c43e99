using ESBasic;
using ESFramework;
using ESFramework.Engine.Tcp.Passive;
using ESPlus.Application;
using ESPlus.Application.Basic;
using ESPlus.Application.Basic.Passive;
using ESPlus.Application.CustomizeInfo;
using ESPlus.Application.CustomizeInfo.Passive;
using ESPlus.Application.FileTransfering.Passive;
using ESPlus.Application.Friends.Passive;
using ESPlus.Application.Group.Passive;
using ESPlus.Application.P2PSession.Passive;

namespace ESPlus.Rapid
{
    // Own engine type, written from its callers: the client engine as the application sees it.
    public interface IRapidPassiveEngine
    {
        event CbGeneric<LogonResponse> RelogonCompleted;
        event CbGeneric<string, int, byte[], string> MessageReceived;
        event CbGeneric ConnectionInterrupted;
        event CbGeneric ConnectionRebuildStart;

        AgileIPE ServerAddress { get; }
        bool Connected { get; }
        string CurrentUserID { get; }
        string SystemToken { get; set; }
        int HeartBeatSpanInSecs { get; set; }
        int WaitResponseTimeoutInSecs { get; set; }
        Sock5ProxyInfo Sock5ProxyInfo { get; set; }
        AgileIPE P2PServerAddress { get; set; }
        bool ChannelIsBusy { get; }
        bool StressTesting { get; set; }
        bool AutoReconnect { get; set; }
        bool SecurityLogEnabled { get; set; }
        AdvancedOptions Advanced { get; }

        IBasicOutter BasicOutter { get; }
        ICustomizeOutter CustomizeOutter { get; }
        IFileOutter FileOutter { get; }
        IP2PController P2PController { get; }
        IFriendsOutter FriendsOutter { get; }
        IGroupOutter GroupOutter { get; }

        LogonResponse Initialize(string userName, string password, string serverIP, int serverPort, ICustomizeHandler customizeHandler);
        void Close();
        void CloseConnection(bool attemptReconnect);
        void SendMessage(string receiverName, int type, byte[] msg, string tag);
        void SendMessage(string receiverName, int type, byte[] msg, string tag, int maxPackageDataLen);
        void SendMessage(string receiverName, int type, byte[] msg, string tag, int maxPackageDataLen, ResultHandler resultHandler, object state);
    }
}
