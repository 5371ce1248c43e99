using Channels3;
using Messaging14;
using SOLTADEX.Communication.Basic;
using System;
using StringCodec;
using TextCodecs;
namespace App.Messaging.Models
{
    /// <summary>
    /// The two user ids are stored as object but always read back as string. The setters only take
    /// strings, so the casts hold.
    /// </summary>
    [Serializable]
    internal class ChatMessage : ICloneable, IMessage, IClientSession
    {
        private object userId;
        private object destUserId;
        private int messageType;
        private int messageId;
        /// <summary>
        /// The recipient defaults to empty, but the sender stays null until it is set.
        /// </summary>
        public ChatMessage()
        {
            this.destUserId = string.Empty;
            this.messageId = 0;
        }
        /// <summary>
        /// These defaults are overwritten below. A null destUserID replaces the empty default.
        /// </summary>
        public ChatMessage(string userID, int messageType, string destUserID, int messageID)
        {
            this.destUserId = string.Empty;
            this.messageId = 0;
            this.MessageType = messageType;
            this.UserID = userID;
            this.messageId = messageID;
            this.DestUserID = destUserID;
        }
        public string UserID
        {
            get
            {
                return (string) this.userId;
            }
            set
            {
                this.userId = value;
            }
        }
        public string DestUserID
        {
            get
            {
                return (string) this.destUserId;
            }
            set
            {
                this.destUserId = value;
            }
        }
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
        public int MessageID
        {
            get
            {
                return this.messageId;
            }
            set
            {
                this.messageId = value;
            }
        }
        public ClientType GetClientKind()
        {
            return ClientType.DotNET;
        }
        public void SetClientKind(ClientType clientType)
        {
        }
        /// <summary>
        /// Returns the same shared UTF-8 codec the converter uses.
        /// </summary>
        public IStringCodec GetSessionInfo()
        {
            return (IStringCodec) Utf8TextCodec.GetInstance();
        }
        /// <summary>
        /// This is a shallow copy, but every field is an int or an immutable string, so the clone
        /// shares no mutable state.
        /// </summary>
        public object Clone()
        {
            return base.MemberwiseClone();
        }
    }
}
