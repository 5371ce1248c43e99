using System;
using System.Net.Sockets;

namespace ESPlatform.Core
{
    [Serializable]
    public class AcmsBaseInfo
    {
        /// <summary>
        /// Header length is 11 unless another value is passed to the constructor or set later.
        /// </summary>
        private int messageHeaderLen = 11; 
        /// <summary>
        /// The length of message header.
        /// </summary>
        public int MessageHeaderLen
        {
            get { return messageHeaderLen; }
            set { messageHeaderLen = value; }
        }

        /// <summary>
        /// The default limit is 1024*1024 = 1,048,576.
        /// </summary>
        private int maxLenMsg = 1024*1024; 
        /// <summary>
        /// 报文最大长度.
        /// </summary>
        public int MaxLengthOfMessage
        {
            get { return maxLenMsg; }
            set { maxLenMsg = value; }
        }

        public AcmsBaseInfo()
        { 
        }

        /// <summary>
        /// Both values are stored as given, with no range checks.
        /// </summary>
        public AcmsBaseInfo(int headerLen, int maxLenMsg)
        {
            messageHeaderLen = headerLen;
            this.maxLenMsg = maxLenMsg;
        }
    }
}
