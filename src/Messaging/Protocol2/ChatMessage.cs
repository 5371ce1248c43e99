#pragma warning disable
using ByteStreaming;
using Client.Encoding;
using TextCodecs2;

namespace Messaging.Protocol2
{
    using System;

    /// <summary>
    /// Fixed-size header: 12 bytes hold kind, client type, message type, message ID and offset. Two
    /// ID slots follow, each one length byte plus maxIdLength bytes. With the default 11 that is 12
    /// + 2 + 22 = 36 bytes, matching headerLength.
    /// </summary>
    [Serializable]
    internal class ChatMessage : ICloneable, uRIdgTLYPVFGItpNCOC.IMessageEnvelope, IByteStreamable
    {
        /// <summary>
        /// These are shared by every instance. Sender and reader must hold the same value, or Parse
        /// reads the second ID from the wrong place.
        /// </summary>
        private static int maxIdLength;
        internal static int headerLength;
        internal static readonly byte DefaultKind;

        private byte kind = DefaultKind;
        private byte clientType = 0;
        private string userId = "";
        private string destUserId = "";
        private ushort messageType = 0;
        private int messageId = 0;
        private int offset = 0;

        static ChatMessage()
        {
            maxIdLength = 11;
            headerLength = 36;
            DefaultKind = 255;
        }

        public static int HeaderLength
        {
            get { return headerLength; }
        }

        public static void SetMaxIdLength(byte maxLength)
        {
            if (maxLength < 1)
            {
                throw new Exception(Resources3.StringTable.GetString(186758));
            }
            // The size is rounded up to a multiple of 4, and the ID slot widens to fill it. For
            // example, 10 gives 34, which rounds to 36, so maxIdLength becomes 11. The largest
            // result is 255, so an ID length always fits its length byte.
            int length = maxLength * 2 + 12 + 2;
            int size = length / 4 * 4;
            if (length % 4 > 0)
            {
                size += 4;
            }
            headerLength = size;
            maxIdLength = (size - 12 - 2) / 2;
        }

        public ChatMessage()
        {
        }

        public ChatMessage(string userID, int messageType, int offset, string destUserID, int messageID)
        {
            MessageType = messageType;
            SetOffset(offset);
            UserID = userID;
            DestUserID = destUserID;
            this.messageId = messageID;
            SetClientType(ESFramework.ClientType.DotNET);
        }

        public byte GetKind()
        {
            return kind;
        }

        public void SetKind(byte value)
        {
            kind = value;
        }

        public ESFramework.ClientType GetClientType()
        {
            return (ESFramework.ClientType)clientType;
        }

        public void SetClientType(ESFramework.ClientType value)
        {
            clientType = (byte)value;
        }

        public string UserID
        {
            get
            {
                return userId;
            }

            set
            {
                userId = value;
            }
        }

        public string DestUserID
        {
            get
            {
                return destUserId;
            }

            set
            {
                destUserId = value;
            }
        }

        public int MessageType
        {
            get
            {
                return messageType;
            }

            set
            {
                // Only the low 16 bits are kept, so 65536 is stored as 0.
                messageType = (ushort)value;
            }
        }

        public int MessageID
        {
            get
            {
                return messageId;
            }

            set
            {
                messageId = value;
            }
        }

        public object Clone()
        {
            // The copy gets DefaultKind and the DotNET client type, not this instance's kind and
            // client type.
            object copy = new ChatMessage(userId, (int)messageType, offset, destUserId, messageId);
            return copy;
        }

        public int GetOffset()
        {
            return offset;
        }

        public void SetOffset(int value)
        {
            offset = value;
        }

        public int GetSize()
        {
            return headerLength;
        }

        /// <summary>
        /// Returns null on any failure, including a buffer shorter than index plus the header.
        /// Integers are read in the machine's byte order, the same order ToStream writes them in.
        /// </summary>
        public static ChatMessage Parse(object buffer, int index)
        {
            try
            {
                byte[] data = (byte[])buffer;
                ChatMessage message = new ChatMessage();
                IBufferCodec codec = (IBufferCodec)Utf8TextCodec.Instance;
                int position = index;

                message.kind = data[position];
                position++;
                message.clientType = data[position];
                position++;
                message.messageType = BitConverter.ToUInt16(data, position);
                position += 2;
                message.messageId = BitConverter.ToInt32(data, position);
                position += 4;
                message.offset = BitConverter.ToInt32(data, position);
                position += 4;

                byte userIdLength = data[position];
                position++;
                message.userId = (string)codec.DecodeBytes(data, position, userIdLength);
                // Skips the whole fixed slot, whatever the actual ID length.
                position += maxIdLength;

                byte destUserIdLength = data[position];
                position++;
                message.destUserId = (string)codec.DecodeBytes(data, position, destUserIdLength);
                position += maxIdLength;

                return message;
            }
            catch
            {
                return null;
            }
        }

        public byte[] ToStream()
        {
            byte[] buffer = new byte[GetSize()];
            int position = 0;
            buffer[position] = kind;
            position = 1;
            buffer[position] = clientType;
            position = 2;

            byte[] typeBytes = BitConverter.GetBytes(messageType);
            for (int i = 0; i < typeBytes.Length; i++)
            {
                buffer[position + i] = typeBytes[i];
            }
            position += 2;

            byte[] idBytes = BitConverter.GetBytes(messageId);
            for (int i = 0; i < idBytes.Length; i++)
            {
                buffer[position + i] = idBytes[i];
            }
            position += 4;

            byte[] offsetBytes = BitConverter.GetBytes(offset);
            for (int i = 0; i < offsetBytes.Length; i++)
            {
                buffer[position + i] = offsetBytes[i];
            }
            position += 4;

            IBufferCodec codec = (IBufferCodec)Utf8TextCodec.Instance;

            byte[] userIdBytes = (byte[])codec.EncodeText(userId);
            // The limit counts encoded bytes, not characters. Unused slot bytes stay zero.
            if (userIdBytes.Length > maxIdLength)
            {
                throw new Exception(string.Format(Resources3.StringTable.GetString(186824), userId));
            }
            buffer[position] = (byte)userIdBytes.Length;
            position++;
            for (int i = 0; i < userIdBytes.Length; i++)
            {
                buffer[position + i] = userIdBytes[i];
            }
            position += maxIdLength;

            byte[] destUserIdBytes = (byte[])codec.EncodeText(destUserId);
            if (destUserIdBytes.Length > maxIdLength)
            {
                throw new Exception(string.Format(Resources3.StringTable.GetString(186906), destUserId));
            }
            buffer[position] = (byte)destUserIdBytes.Length;
            position++;
            for (int i = 0; i < destUserIdBytes.Length; i++)
            {
                buffer[position + i] = destUserIdBytes[i];
            }
            position += maxIdLength;

            return buffer;
        }

        /// <summary>
        /// buffer must have room for GetSize() bytes starting at index.
        /// </summary>
        public void ToStream(byte[] buffer, int index)
        {
            byte[] data = ToStream();
            Buffer.BlockCopy(data, 0, buffer, index, data.Length);
        }
    }
}
