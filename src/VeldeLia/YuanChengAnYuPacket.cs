using System;

namespace VeldeLia
{
    /// <summary>
    /// 远程暗语传输packet
    /// </summary>
    [Serializable]
    public class YuanChengAnYuPacket
    {
        public YuanChengAnYuPacket()
        {
            
        }
        /// <summary>
        /// Serialization copies these fields, so both values travel with the packet across the
        /// remoting boundary.
        /// </summary>
        string toUserID;
        public string ToUserID
        {
            set { toUserID = value; }
            get { return toUserID; }
        }
         
        string msg;
        public string Msg
        {
            set { msg = value; }
            get { return msg; }
        }
    }
}
