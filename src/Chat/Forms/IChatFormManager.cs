using System.Collections.Generic;
using CCWin.SkinControl;
using App.ChatListSkin;
using ChatClient4;

namespace Chat.Forms
{
    interface IChatFormManager
    {
        bool IsFriend(string userID);
        
        bool IsInGroup(string groupID);

        ChatFormAccessors GetExistedGroupChatForm(string groupID);//获取已经存在的聊群窗体
        ChatFormAccessors GetGroupChatForm(string groupID);//获取已经存在的聊群窗体,不存在则动态创建

        /// <summary>
        /// For one-to-one chats. GetExistedChatForm is the lookup that returns null when no form
        /// exists.
        /// </summary>
        ChatForm GetChatForm(string userID);
        ChatForm GetChatForm(VeldeLia.Task task);
        ChatForm GetChatForm(VeldeLia.OtherTask task);

        ChatForm GetExistedChatForm(string userID);//获取已存在的聊天室，如果没有则返回null

        List<ChatListSubItem> SearchChatListSubItem(string keyWord);
    }
}
