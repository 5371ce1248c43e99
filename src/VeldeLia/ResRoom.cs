using System;
using System.Drawing;
using System.Windows.Forms;


namespace VeldeLia
{
    /// <summary>
    /// 资源房
    /// </summary>
    public class ResRoom
    {
        /// <summary>
        /// Plain holder for one voice room; the constructor sets nothing, so every field stays null
        /// until assigned.
        /// </summary>
        String roomID;
        String subRoomID;
        String roomName;
        
        Image img;

        /// <summary>
        /// 房间号
        /// </summary>
        public String RoomID
        {
            get { return roomID; }
            set { roomID = value; }
        }

        /// <summary>
        /// 子房间号
        /// </summary>
        public String SubRoomID
        {
            // Kept apart from RoomID; neither is checked or parsed here.
            get { return subRoomID; }
            set { subRoomID = value; }
        }

        /// <summary>
        /// 房间名
        /// </summary>
        public String RoomName
        {
            get { return roomName; }
            set { roomName = value; }
        }

        /// <summary>
        /// 房间图片
        /// </summary>
        public Image RoomImg
        {
            get { return img; }
            set { img = value; }
        }

        public ResRoom()
        {
        }
    }
}
