using System;
using ZenroNex.Data;

namespace VeldeLia
{
    /// <summary>
    /// Media server address and port for one room and media type.
    /// </summary>
    [Serializable]
    [Table(TableName = "MultimediaConfig")]
    public class MultimediaConfig
    {
        private int m_ID;
        [Column(IsPrimary = true,IsIdentity=true,Name="ID")]
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        private MultiType m_type;

        [Column(IsPrimary=false,Name="MultiType")]
        public MultiType MultiType
        {
            get { return m_type; }
            set { m_type = value; }
        }
        private string m_ServerIP;

        [Column(IsPrimary = false, Name = "ServerIP")]
        public string ServerIP
        {
            get { return m_ServerIP; }
            set { m_ServerIP = value; }
        }
        private int m_ServerPort;

        [Column(IsPrimary = false, Name = "ServerPort")]
        public int ServerPort
        {
            get { return m_ServerPort; }
            set { m_ServerPort = value; }
        }
        /// <summary>
        /// The room ID is an int here, while RoomTable and ChangeRoomInfoReq hold it as a string,
        /// so convert before matching.
        /// </summary>
        private int m_RoomID;

        [Column(IsPrimary = false, Name = "RoomID")]
        public int RoomID
        {
            get { return m_RoomID; }
            set { m_RoomID = value; }
        }

     
    }
}
