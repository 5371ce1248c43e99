using System;
using ESBasic.ObjectManagement.Managers;
using ESBasic;
using ESPlus.Rapid;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace VeldeLia
{
    /// <summary>
    /// Serializable covers every field, so UserStateInRoomCmd and MemberVIP must be serializable
    /// too; renaming a private field changes the serialized form that both ends must share.
    /// </summary>
    [Serializable]
    public class SetUserStateBool
    {
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor, so keep it even though it
        /// does nothing.
        /// </summary>
        public SetUserStateBool()
        {
        }

        //返送指令，发送者ID
        private UserStateInRoomCmd cmd;
        public UserStateInRoomCmd Cmd
        {
            get { return cmd; }
            set { cmd = value; }
        }

        //被操作者ID
        private string operatorID;
        public string OperatorID
        {
            get { return operatorID; }
            set { operatorID = value; }
        }

        //接受者ID
        private string recvID;
        public string RecvID
        {
            get { return recvID; }
            set { recvID = value; }
        }

        //接受者所在房间
        private string roomID;
        public string RoomID
        {
            get { return roomID; }
            set { roomID = value; }
        }

        //接受者所在子房间
        private string subRoomID;
        public string SubRoomID
        {
            get { return subRoomID; }
            set { subRoomID = value; }
        }

        /// <summary>
        /// A bool defaults to false, so an unset Status is sent as false.
        /// </summary>
        private bool status;
        public bool Status
        {
            get { return status; }
            set { status = value; }
        }

        private MemberVIP memberVip;
        public MemberVIP MemberVip
        {
            get { return memberVip; }
            set { memberVip = value; }
        }


        private string userNick;
        public string UserNick
        {
            get { return userNick; }
            set { userNick = value; }
        }




        private int gener;
        public int Gener
        {
            get { return gener; }
            set { gener = value; }
        }
    }
}
