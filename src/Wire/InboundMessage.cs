using System;
using System.Net;
using ESBasic;
using ChannelModels;
using Messaging.Buffers;
using Messaging14;

namespace Wire
{
    [Serializable]
    internal class InboundMessage : IPacket
    {
        private object _endPoint;
        private object _header;
        private object _body;
        public InboundMessage(IBufferChunk header, byte[] body, int bodyOffset, IPEndPoint endpoint)
        {
            this._endPoint = endpoint;
            this._header = header;
            if (body != null)
            {
                this._body = new DataBuffer(body, bodyOffset, header.GetChunkLength());
            }
        }

        public InboundMessage(IBufferChunk header,DataBuffer body, IPEndPoint endpoint)
        {
            this._endPoint = endpoint;
            this._header = header;
            if (header.GetChunkLength() == 0)
            {
                this._body = null;
            }
            else
            {
                this._body = body;
            }
        }

        public IPEndPoint GetSourceEndPoint()
        {
            return (IPEndPoint)this._endPoint;
        }

        public IMessage Header
        {
            get { return (IMessage)this._header; }
        }

        public IBufferChunk GetRequestSerializeHeader()
        {
            return (IBufferChunk)this._header;
        }

        public IBufferChunk GetHead()
        {
            return (IBufferChunk)this._header;
        }

        public void SetRequestSerializeHeader(IBufferChunk header)
        {
            this._header = header;
        }

        public DataBuffer Body
        {
            get
            {
                return (DataBuffer)this._body;
            }
            set
            {
                this._body = value;
            }
        }

        public int GetBodyLength()
        {
            return (((IBufferChunk)this._header).GetChunkOffset() + ((IBufferChunk)this._header).GetChunkLength());
        }

        public byte[] GetBody()
        {
            int needLength = ((IBufferChunk)this._header).GetChunkOffset() + ((IBufferChunk)this._header).GetChunkLength();
            byte[] data = new byte[needLength];
            ((IBufferChunk)this._header).SetChunkData(data, 0);
            if (((IBufferChunk)this._header).GetChunkLength() > 0)
            {
                Buffer.BlockCopy(((DataBuffer)this._body).Data, ((DataBuffer)this._body).Offset,
                     data, ((IBufferChunk)this._header).GetChunkOffset(), ((IBufferChunk)this._header).GetChunkLength());
            }
            return data;
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public override string ToString()
        {
            return string.Format("请求流;操作:{0}; 来源:{1}", ((IMessage)this._header).MessageType, ((IMessage)this._header).UserID, ((IMessage)this._header).DestUserID);
        }
    }
}
