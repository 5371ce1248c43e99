using System.Net;
using System.Text;
using Client.Encoding;
using PacketContract;
using State2;
using uRIdgTLYPVFGItpNCOC;

namespace MessageContexts
{
    // Own engine type, written from its callers: a message of the text (XML) protocol: its header
    // and the text it travels as.
    internal class MessageContext : IPacketContract
    {
        private readonly IStateCopyable header;
        private readonly string text;
        private readonly IPEndPoint remoteEndPoint;

        public MessageContext(IStateCopyable header, string text, IPEndPoint remoteEndPoint)
        {
            this.header = header;
            this.text = text;
            this.remoteEndPoint = remoteEndPoint;
        }

        public IMessageEnvelope Header
        {
            get { return this.header; }
        }

        public string GetXml()
        {
            return this.text;
        }

        public IPEndPoint GetRemoteEndPoint()
        {
            return this.remoteEndPoint;
        }

        /// <summary>
        /// The text in the header's own encoding (UTF-8 when it has none).
        /// </summary>
        public byte[] ToStream()
        {
            IBufferCodec codec = this.header == null ? null : this.header.CreateSnapshot();
            return codec == null ? Encoding.UTF8.GetBytes(this.text ?? "") : codec.EncodeText(this.text ?? "");
        }

        public int GetLength()
        {
            return this.ToStream().Length;
        }
    }
}
