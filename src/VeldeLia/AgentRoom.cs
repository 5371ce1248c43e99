using System;
using ESBasic;
using ZenroNex.Data;

namespace VeldeLia
{
    /// <summary>
    /// Ties a promoted room to an agent; only AutoID is a key column, so this mapping makes neither
    /// RoomID nor AgentID unique.
    /// </summary>
    [Serializable]
    [Table(TableName = "AgentRoom")]
    public class AgentRoom 
    {
        long autoID;
        /// <summary>
        /// 自动编号
        /// </summary>
        [Column(IsPrimary = true, IsIdentity = true, Name = "AutoID")]
        public long AutoID
        {
            get { return autoID; }
            set { autoID = value; }
        }
        

        string roomID;
        /// <summary>
        /// 房间ID
        /// </summary>
        [Column( IsPrimary = false, Name = "RoomID")]
        public string RoomID
        {
            get { return roomID; }
            set { roomID = value; }
        }

        /// <summary>
        /// int, the same type as TBAgent.AutoID.
        /// </summary>
        int agentID;
        /// <summary>
        /// 上级代理编号
        /// </summary>
        [Column( IsPrimary = false, Name = "AgentID")]
        public int AgentID
        {
            get { return agentID; }
            set { agentID = value; }
        }

        /// <summary>
        /// A string, since it holds the external platform's own userid.
        /// </summary>
        string externalID;
        /// <summary>
        /// 推广的外部平台ID：存储的是对应外部平台的userid
        /// </summary>
        [Column( IsPrimary = false, Name = "ExternalID")]
        public string ExternalID
        {
            get { return externalID; }
            set { externalID = value; }
        }
    }
}
