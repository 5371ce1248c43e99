using VeldeLia;
using ZenroNex.Controls;

namespace VeldeLia.MTalk
{
    /// <summary>
    /// Pairs a broadcast room ID with the chat content to show; setters store values as given,
    /// unchecked.
    /// </summary>
    public class RoomBradTag
    {
        string roomID;
        /// <summary>
        /// 广播范围ID
        /// </summary>
        public string RoomID
        {
            get { return roomID; }
            set { roomID = value; }
        }

        ChatBoxContent content;
        /// <summary>
        /// 显示内容
        /// </summary>
        public ChatBoxContent Content
        {
            get { return content; }
            set { content = value; }
        }

    }
}
