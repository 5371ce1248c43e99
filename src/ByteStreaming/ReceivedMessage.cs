using System;
using System.Net;
using ESBasic;
using PacketContract;
using uRIdgTLYPVFGItpNCOC;

namespace ByteStreaming
{
    // Own engine type, written from its callers: one framed message, a header followed by its body.
    internal class ReceivedMessage : IPacketContract
    {
        private IByteStreamable head;
        private DataBuffer body;
        private IPEndPoint remoteEndPoint;

        public ReceivedMessage(IByteStreamable header, byte[] body, int offset, IPEndPoint remoteEndPoint)
            : this(header, new DataBuffer(body, offset, body == null ? 0 : body.Length - offset), remoteEndPoint)
        {
        }

        public ReceivedMessage(IByteStreamable header, DataBuffer body, IPEndPoint remoteEndPoint)
        {
            this.head = header;
            this.body = body;
            this.remoteEndPoint = remoteEndPoint;
        }

        public IByteStreamable GetHead()
        {
            return this.head;
        }

        public DataBuffer Body
        {
            get { return this.body; }
        }

        public IMessageEnvelope Header
        {
            get { return (IMessageEnvelope)this.head; }
        }

        public IPEndPoint GetRemoteEndPoint()
        {
            return this.remoteEndPoint;
        }

        public int GetLength()
        {
            return this.head.GetSize() + this.head.GetOffset();
        }

        /// <summary>
        /// Header bytes followed by the body bytes the header announces.
        /// </summary>
        public byte[] ToStream()
        {
            byte[] headBytes = this.head.ToStream();
            int bodyLength = this.head.GetOffset();
            byte[] result = new byte[headBytes.Length + bodyLength];
            Buffer.BlockCopy(headBytes, 0, result, 0, headBytes.Length);
            if (bodyLength > 0)
            {
                Buffer.BlockCopy(this.body.Data, this.body.Offset, result, headBytes.Length, bodyLength);
            }
            return result;
        }
    }
}
