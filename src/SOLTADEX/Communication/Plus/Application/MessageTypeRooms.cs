namespace SOLTADEX.Communication.Plus.Application.Basic
{
    // Own engine types: the renamed copy's names for the ESPlus message type rooms.
    public class BasicMessageTypeRoom : ESPlus.Application.Basic.BasicMessageTypeRoom
    {
    }
}

namespace SOLTADEX.Communication.Plus.Application.CustomizeInfo
{
    public class CustomizeMessageTypeRoom : ESPlus.Application.CustomizeInfo.CustomizeMessageTypeRoom
    {
    }
}

namespace SOLTADEX.Communication.Plus.Application.FileTransfering
{
    public class FileMessageTypeRoom : ESPlus.Application.FileTransfering.FileMessageTypeRoom
    {
    }
}

namespace SOLTADEX.Communication.Plus.Application.Friends
{
    public class FriendsMessageTypeRoom : ESPlus.Application.Friends.FriendsMessageTypeRoom
    {
    }
}

namespace SOLTADEX.Communication.Plus.Application.Group
{
    public class GroupMessageTypeRoom : ESPlus.Application.Group.GroupMessageTypeRoom
    {
    }
}

namespace SOLTADEX.Communication.Plus.Application.P2PSession
{
    public class P2PSessionMessageTypeRoom : ESPlus.Application.P2PSession.P2PSessionMessageTypeRoom
    {
    }

    [System.Serializable]
    public class UserAddressInfo : ESPlus.Application.P2PSession.UserAddressInfo
    {
    }
}
