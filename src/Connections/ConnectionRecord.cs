// Stands in for the lost message of the XML contract style: its header, its XML text (the body
// bytes are that text in UTF-8) and the end point it came from.
using System.Net;
using System.Text;
using ChannelModels;
using Messaging14;

namespace Connections
{
    internal class ConnectionRecord : IPacket
    {
        private readonly IMessage header;
        private readonly string xml;
        private readonly IPEndPoint sourceEndPoint;

        public ConnectionRecord(IMessage header, string xml, IPEndPoint sourceEndPoint)
        {
            this.header = header;
            this.xml = xml;
            this.sourceEndPoint = sourceEndPoint;
        }

        public IMessage Header
        {
            get { return this.header; }
        }

        public string GetXml()
        {
            return this.xml;
        }

        public byte[] GetBody()
        {
            return this.xml == null ? new byte[0] : Encoding.UTF8.GetBytes(this.xml);
        }

        public IPEndPoint GetSourceEndPoint()
        {
            return this.sourceEndPoint;
        }
    }
}
