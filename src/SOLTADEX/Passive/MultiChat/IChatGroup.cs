using System.Collections.Generic;
using SOLTADEX.Contracts;
using ESBasic;
using SOLTADEX.Passive.Video;
using SOLTADEX.Passive.Audio;

namespace SOLTADEX.Passive.MultiChat
{  
    /// <summary>
    /// SomeoneExit passes only the leaving member's ID, because that member's IChatUnit is no
    /// longer offered.
    /// </summary>
    public interface IChatGroup
    {
        event CbGeneric<IChatUnit> SomeoneJoin;
        //参数为退出者的UserID
        event CbGeneric<string> SomeoneExit;

        string GroupID { get; }
        ChatType ChatType { get; }

        IChatUnit MyChatUnit { get; }
        IChatUnit GetMember(string memberID);     //根据userID获取相应的成员
        List<IChatUnit> GetOtherMembers();          //其他成员     
    }

    public interface IChatGroupEntrance
    {
        /// <summary>
        /// Exit takes the same chat type and group ID pair that Join was given.
        /// </summary>
        IChatGroup Join(ChatType chatType, string chatGroupID);
        void Exit(ChatType chatType, string chatGroupID);
    }

    public interface IChatUnit
    {
        string MemberID { get; }
        bool Valid { get; }               //是否已经离开群聊，1当前用户本人退出，2其他成员已经退出
        DynamicCameraConnector DynamicCameraConnector { get; }
        MicrophoneConnector MicrophoneConnector { get; }          
    }
}
