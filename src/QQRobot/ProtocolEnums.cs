// Stands in for the lost enums of the room client's binary protocol. Commands named after a hex
// number carry that number; the numbering of the others is lost and they take small numbers that
// no cast in the code uses.
namespace QQRobot
{
    public enum QQCommand : ushort
    {
        Touch = 1,
        Logout = 3,
        LoginRequest = 4,
        LoginVerify = 5,
        LoginPreGetInfo = 6,
        LoginGetInfo = 7,
        LoginGetInfoTM = 8,
        GetRoomInfoResq = 9,
        Login00A4 = 0x00A4,
        Login0104 = 0x0104,
        Login0800 = 0x0800,
        Request_0319 = 0x0319,
        Request_0352 = 0x0352,
        Request_0362 = 0x0362,
        Request_0371 = 0x0371
    }

    /// <summary>The reply byte a server puts in front of an answer.</summary>
    public enum ReplyCode : byte
    {
        OK = 0,
        LOGIN_REDIRECT = 1
    }

    /// <summary>How a ping of the server ended.</summary>
    public enum PingState
    {
        Success,
        Failed
    }

    public enum ProtocolFamily
    {
        Basic
    }

    /// <summary>Same numbers as the proxy socket's ProxyTypes, which the settings are cast to.</summary>
    public enum ProxyType
    {
        None,
        Socks4,
        Socks5,
        Http
    }
}

namespace QQRobot.Packets
{
    /// <summary>Which server a packet goes to: the hall, a room or a sub-room.</summary>
    public enum PacketType
    {
        QTHall,
        QTRoom,
        QTSubRoom
    }

    public enum ErrorPacketType
    {
        RUNTIME_ERROR
    }
}

namespace QQRobot.Packets.QTalk.Out
{
    public enum UserPropertyOpType : byte
    {
        CheckNick = 1,
        ChangeNick = 2,
        Get0ATooken = 3
    }

    public enum JionType : byte
    {
        Jion_01 = 0x01,
        Jion_07 = 0x07,
        Jion_08 = 0x08,
        Jion = 0x20,
        GetRoomID = 0x21,
        GetRoomInfo = 0x22,
        JionRoomKeepAlive = 0x23,
        SetMemberVip = 0x24
    }

    public enum UserPropertyOpType0A : ushort
    {
        GetUserInfo = 1,
        ChangeSignature = 2
    }

    public enum GetRoomKeyType : byte
    {
        GetRoomInfo = 1,
        GetRoomServerIP = 2,
        GetRoomVideoIP = 3,
        GetSubRoomTooken = 4
    }

    /// <summary>The member level written into a join request.</summary>
    public enum MemberVIPType : byte
    {
        None
    }

    public enum QTRoomRequestType : byte
    {
        GetRoomSessionKey = 1,
        Logout = 2
    }
}

namespace QQRobot.Packets.QTalk.In
{
    /// <summary>A member's role as a room profile reports it.</summary>
    public enum MemberType : byte
    {
        None
    }

    public enum QTSysNotifyType : byte
    {
        ChangAnchor = 1
    }
}
