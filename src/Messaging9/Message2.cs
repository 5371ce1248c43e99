// Stands in for the lost message header of the renamed stream contract style. It is the twin of
// Messaging.Protocol2.ChatMessage and reuses its wire layout, adding the header contracts
// (IBufferChunk, IMessage) the channel code of this side reads.
using System;
using Messaging.Buffers;
using Messaging.Protocol2;
using Messaging14;

namespace Messaging9
{
    [Serializable]
    internal class Message2 : ChatMessage, IBufferChunk, IMessage, ICloneable
    {
        public static byte MaxPriority
        {
            get { return ChatMessage.DefaultKind; }
        }

        public static int HeadLength
        {
            get { return ChatMessage.HeaderLength; }
        }

        public Message2()
        {
        }

        public Message2(string userID, int messageType, int bodyLength, string destUserID, int messageID)
            : base(userID, messageType, bodyLength, destUserID, messageID)
        {
        }

        /// <summary>Reads a header at offset; null when the bytes are not a header.</summary>
        public static Message2 Deserialize(byte[] data, int offset)
        {
            ChatMessage parsed = ChatMessage.Parse(data, offset);
            return parsed == null ? null : CopyOf(parsed);
        }

        private static Message2 CopyOf(ChatMessage source)
        {
            Message2 copy = new Message2(source.UserID, source.MessageType, source.GetOffset(), source.DestUserID, source.MessageID);
            copy.SetKind(source.GetKind());
            copy.SetClientType(source.GetClientType());
            return copy;
        }

        public byte GetChunkByte()
        {
            return GetKind();
        }

        public int GetChunkLength()
        {
            return GetOffset();
        }

        public int GetChunkOffset()
        {
            return GetSize();
        }

        public void SetChunkData(byte[] buffer, int offset)
        {
            ToStream(buffer, offset);
        }

        public SOLTADEX.Communication.Basic.ClientType GetClientKind()
        {
            return (SOLTADEX.Communication.Basic.ClientType)(int)GetClientType();
        }

        public void SetClientKind(SOLTADEX.Communication.Basic.ClientType clientType)
        {
            SetClientType((ESFramework.ClientType)(int)clientType);
        }

        object ICloneable.Clone()
        {
            return CopyOf(this);
        }
    }
}
