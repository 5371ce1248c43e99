using System.Collections.Generic;
using ESBasic;
using SOLTADEX.Contracts;
using SOLTADEX.Passive;
using SOLTADEX.Passive.MicroMessages;

namespace SOLTADEX.Server
{
    /// <summary>
    /// UserConnected and UserDisconnected carry the user ID as a plain string.
    /// </summary>
    public interface IMultimediaServer
    {
        void Close();
        List<string> GetOnlineUserList();
        bool IsUserOnLine(string userID);
        int Port { get; }
        int UserCount { get; }	                //在线人数     
        bool AgileChannelBusyGuesserEnabled { get; set; }

        event CbGeneric<string> UserConnected;
        event CbGeneric<string> UserDisconnected;
        /// <summary>
        /// Arguments are the sender ID, the destination ID and the message that could not be
        /// delivered.
        /// </summary>
        event CbGeneric<string/*senderID*/, string/*destID*/, MicroMessage> MicroMessagePostFailed;
        // 只是单纯的发送，不做任何的检查
        void SendMicroMessage(string destUserID, MicroMessage msg);
        //获取用户当前加入groupID这个聊群的成员列表，包括本地用户,groupID不管是哪种类型的聊群，必须在服务器注册过
        List<string> GetMultiChatMembers(ChatType chatType, string groupID);
    }
}
