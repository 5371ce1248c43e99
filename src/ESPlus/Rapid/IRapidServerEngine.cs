using ESBasic;
using ESFramework.Server.UserManagement;
using ESPlus.Advanced;
using ESPlus.Application.Basic.Server;
using ESPlus.Application.CustomizeInfo;
using ESPlus.Application.CustomizeInfo.Server;
using ESPlus.Application.FileTransfering.Server;
using ESPlus.Application.Friends.Server;
using ESPlus.Application.Group.Server;
using ESPlus.Core;

namespace ESPlus.Rapid
{
    // Own engine type, written from its callers: the server engine as the application sees it.
    public interface IRapidServerEngine
    {
        /// <summary>
        /// A tagged blob a client sent to the server with the engine's SendMessage.
        /// </summary>
        event CbGeneric<string, int, byte[], string> MessageReceived;

        IAdvancedController Advanced { get; }
        IUserManager UserManager { get; }
        IPlatformUserManager PlatformUserManager { get; }
        IBasicController BasicController { get; set; }
        ICustomizeController CustomizeController { get; }
        IFileController FileController { get; }
        IServiceTypeNameMatcher ServiceTypeNameMatcher { get; }
        IFriendsManager FriendsManager { set; }
        IGroupManager GroupManager { set; }
        IGroupController GroupController { get; }
        IFriendsController FriendsController { get; }
        int HeartbeatTimeoutInSecs { get; set; }
        bool AutoRespondHeartBeat { get; set; }
        int WaitResponseTimeoutInSecs { get; set; }
        string IPAddressBinding { get; set; }
        bool UseAsP2PServer { get; set; }
        int ConnectionCount { get; }
        int MaxConnectionCount { get; }
        int Port { get; }
        string ServerID { get; }

        void Initialize(int port, ICustomizeHandler customizeHandler);
        void Initialize(int port, ICustomizeHandler customizeHandler, IBasicHandler basicHandler);
        void SendMessage(string userID, int informationType, byte[] info, string tag);
        void SendMessage(string userID, int informationType, byte[] info, string tag, int fragmentSize);
        void Close();
    }
}
