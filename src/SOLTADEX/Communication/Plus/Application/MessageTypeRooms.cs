using System.Collections.Generic;
using System.Reflection;

namespace SOLTADEX.Communication.Plus.Core
{
    // Own engine type: base of the renamed copy's message type rooms. Each room takes its start key
    // and offsets from its ESPlus twin, so both generations of the engine number their messages alike.
    public abstract class TwinMessageTypeRoom : BaseMessageTypeRoom
    {
        private readonly ESPlus.Core.MessageTypeRoomBase twin;

        protected TwinMessageTypeRoom(ESPlus.Core.MessageTypeRoomBase twin)
        {
            this.twin = twin;
            this.CopyFromTwin();
        }

        public override void Initialize()
        {
            this.twin.Initialize();
            this.CopyFromTwin();
            // With StartKey 0 the base shifts no key and only finds the largest one.
            this.StartKey = 0;
            base.Initialize();
            this.StartKey = this.twin.StartKey;
        }

        public override IList<int> PushKeyList
        {
            get { return this.twin.PushKeyList; }
        }

        private void CopyFromTwin()
        {
            this.StartKey = this.twin.StartKey;
            foreach (PropertyInfo property in this.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                property.SetValue(this, this.twin.GetType().GetProperty(property.Name).GetValue(this.twin, null), null);
            }
        }
    }
}

namespace SOLTADEX.Communication.Plus.Application.Basic
{
    public class BasicMessageTypeRoom : SOLTADEX.Communication.Plus.Core.TwinMessageTypeRoom
    {
        public BasicMessageTypeRoom() : base(new ESPlus.Application.Basic.BasicMessageTypeRoom())
        {
        }

        public int Logon { get; set; }
        public int HeartBeat { get; set; }
        public int PingByServer { get; set; }
        public int PingByP2PChannel { get; set; }
        public int PingAck { get; set; }
        public int GetMyIPE { get; set; }
        public int Int32_0 { get; set; }
        public int GetAllOnlineUsers { get; set; }
        public int QueryOnline { get; set; }
        public int QueryOnlines { get; set; }
        public int KickOut { get; set; }
        public int BeingKickedOutNotify { get; set; }
        public int BeingPushedOutNotify { get; set; }
    }
}

namespace SOLTADEX.Communication.Plus.Application.CustomizeInfo
{
    public class CustomizeMessageTypeRoom : SOLTADEX.Communication.Plus.Core.TwinMessageTypeRoom
    {
        public CustomizeMessageTypeRoom() : base(new ESPlus.Application.CustomizeInfo.CustomizeMessageTypeRoom())
        {
        }

        public int InformationBySend { get; set; }
        public int InformationByPost { get; set; }
        public int InformationNeedAck { get; set; }
        public int Ack { get; set; }
        public int Request { get; set; }
        public int Response { get; set; }
        public int BlobInformation { get; set; }
        public int BlobByRapidEngine { get; set; }
    }
}

namespace SOLTADEX.Communication.Plus.Application.FileTransfering
{
    public class FileMessageTypeRoom : SOLTADEX.Communication.Plus.Core.TwinMessageTypeRoom
    {
        public FileMessageTypeRoom() : base(new ESPlus.Application.FileTransfering.FileMessageTypeRoom())
        {
        }

        public int BeginSendFile { get; set; }
        public int RejectOrAcceptFile { get; set; }
        public int FilePackageData { get; set; }
        public int CancelFileSending { get; set; }
        public int CancelFileReceiving { get; set; }
        public int SingleFileRevFinishedNotify { get; set; }
    }
}

namespace SOLTADEX.Communication.Plus.Application.Friends
{
    public class FriendsMessageTypeRoom : SOLTADEX.Communication.Plus.Core.TwinMessageTypeRoom
    {
        public FriendsMessageTypeRoom() : base(new ESPlus.Application.Friends.FriendsMessageTypeRoom())
        {
        }

        public int GetAllOnlineFriends { get; set; }
        public int GetFriends { get; set; }
        public int FriendConnectedNotify { get; set; }
        public int FriendOfflineNotify { get; set; }
    }
}

namespace SOLTADEX.Communication.Plus.Application.Group
{
    public class GroupMessageTypeRoom : SOLTADEX.Communication.Plus.Core.TwinMessageTypeRoom
    {
        public GroupMessageTypeRoom() : base(new ESPlus.Application.Group.GroupMessageTypeRoom())
        {
        }

        public int BroadcastByServer { get; set; }
        public int BroadcastBlob { get; set; }
        public int GroupmateConnectedNotify { get; set; }
        public int GroupmateOfflineNotify { get; set; }
    }
}

namespace SOLTADEX.Communication.Plus.Application.P2PSession
{
    public class P2PSessionMessageTypeRoom : SOLTADEX.Communication.Plus.Core.TwinMessageTypeRoom
    {
        public P2PSessionMessageTypeRoom() : base(new ESPlus.Application.P2PSession.P2PSessionMessageTypeRoom())
        {
        }

        public int P2PLogon { get; set; }
        public int ReqUserData { get; set; }
        public int GetMyPublicIPE { get; set; }
        public int GetMyPublicUdpPort { get; set; }
        public int InviteTcpP2P { get; set; }
        public int InviteUdpP2P { get; set; }
        public int TcpP2PChannelTest { get; set; }
        public int ReceiveUdpP2PProbe { get; set; }
        public int Help4UDP_SynAck { get; set; }
        public int Help4UDP_FeedbackVacancy { get; set; }
        public int Help4UDP_PMTUTestAck { get; set; }
        public int Help4UDP_Exit { get; set; }
        public int Int32_0 { get; set; }
    }

    // A user ID with that user's peer address (the renamed copy's own address type).
    [System.Serializable]
    public class UserAddressInfo
    {
        public UserAddressInfo()
        {
        }

        public UserAddressInfo(string userID, SOLTADEX.Communication.Basic.Server.UserManagement.P2PAddress address)
        {
            this.UserID = userID;
            this.P2PAddress_0 = address;
        }

        public string UserID { get; set; }
        public SOLTADEX.Communication.Basic.Server.UserManagement.P2PAddress P2PAddress_0 { get; set; }
    }
}

