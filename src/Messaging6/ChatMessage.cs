using System;
using ESFramework;
using Client.Encoding;
using State2;

namespace Messaging6
{
    /// <summary>
    /// 聊天消息
    /// </summary>
    [Serializable]
    internal class ChatMessage : ICloneable, uRIdgTLYPVFGItpNCOC.IMessageEnvelope, IStateCopyable
    {
        private string userID;
        /// <summary>
        /// With the parameterless constructor, DestUserID starts empty and MessageID starts at 0,
        /// while UserID starts null.
        /// </summary>
        private string destUserID = "";
        private int messageType;
        private int messageID = 0;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChatMessage()
        {
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChatMessage(string userID, int messageType, string destUserID, int messageID)
        {
            this.MessageType = messageType;
            this.UserID = userID;
            this.MessageID = messageID;
            this.DestUserID = destUserID;
        }
        /// <summary>
        /// 发送者
        /// </summary>
        public string UserID
        {
            get
            {
                return this.userID;
            }
            set
            {
                this.userID = value;
            }
        }
        /// <summary>
        /// 接收者
        /// </summary>
        public string DestUserID
        {
            get
            {
                return this.destUserID;
            }
            set
            {
                this.destUserID = value;
            }
        }
        /// <summary>
        /// 消息类型
        /// </summary>
        public int MessageType
        {
            get
            {
                return this.messageType;
            }
            set
            {
                this.messageType = value;
            }
        }
        /// <summary>
        /// 消息ID
        /// </summary>
        public int MessageID
        {
            get
            {
                return this.messageID;
            }
            set
            {
                this.messageID = value;
            }
        }

        /// <summary>
        /// This always reports DotNET, whatever was passed to SetClientType, which stores nothing.
        /// </summary>
        public ClientType GetClientType()
        {
            return ClientType.DotNET;
        }

        public void SetClientType(ClientType clientType)
        {
        }

        /// <summary>
        /// This returns the one shared UTF-8 codec, not a copy of this message's state.
        /// </summary>
        public IBufferCodec CreateSnapshot()
        {
            return TextCodecs2.Utf8TextCodec.Instance;
        }

        public object Clone()
        {
            // This is a shallow copy, but every field is a string or an int, so the clone shares
            // nothing mutable with the original.
            return this.MemberwiseClone();
        }
    }
}
