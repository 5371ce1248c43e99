using System;
using System.Xml;
using ESBasic.Helpers;
using App.Messaging2;
using jWHKAXjAxZvRtEph3G9;
using NBEA0BjvPc38JjRTvkK;
using Client.Encoding;
using uRIdgTLYPVFGItpNCOC;
using KeyedSource;
using MessageContexts;
using Messaging6;
using PacketContract;
using Resources3;
using State2;
using TextCodecs2;

namespace XmlMessageCodec
{
    /// <summary>
    /// Turns a chat message header and optional body into XML and back, with text encoded as UTF-8.
    /// </summary>
    internal class MessageSerializer : MessageSenderBase, ClientContext, IBufferCodec, IKeyedSource
    {
        private byte[] key;

        public override ChannelHandle GetChannel()
        {
            return ChannelHandle.Xml;
        }

        public override IPacketContract OpenChannel222<T>(string userID, int messageType, T body, string destUserID, int messageID)
        {
            ChatMessage message = new ChatMessage(userID, messageType, destUserID, messageID);
            IPacketContract packet = new MessageContext(message, this.toXml(message, body), null);
            return packet;
        }

        private string toXml(IMessageEnvelope envelope, object body)
        {
            var doc = new XmlDocument();
            // The first child node is taken as the root, so anything placed before the root
            // element in this string would receive the head and body instead.
            doc.LoadXml(StringTable.GetString(205172));
            XmlNode rootNode = doc.ChildNodes[0];
            XmlNode headNode = doc.CreateElement(StringTable.GetString(205214));
            XmlHelper.SetPropertyValue(headNode, StringTable.GetString(205230), envelope.UserID, XmlPropertyPosition.ChildNode);
            XmlHelper.SetPropertyValue(headNode, StringTable.GetString(205246), envelope.MessageType.ToString(), XmlPropertyPosition.ChildNode);
            XmlHelper.SetPropertyValue(headNode, StringTable.GetString(205272), envelope.MessageID.ToString(), XmlPropertyPosition.ChildNode);
            XmlHelper.SetPropertyValue(headNode, StringTable.GetString(205294), envelope.DestUserID, XmlPropertyPosition.ChildNode);
            rootNode.AppendChild(headNode);
            // A null body writes no body element; CreateChannel then returns default(T) for that
            // message.
            if (body != null)
            {
                XmlNode msgBodyNode = doc.CreateElement(StringTable.GetString(205318));
                XmlHelper.FillObjectNode(msgBodyNode, body);
                rootNode.AppendChild(msgBodyNode);
            }
            return rootNode.OuterXml;
        }

        public override T CreateChannel<T>(IPacketContract packet)
        {
            // Throws InvalidCastException if the packet is not a MessageContext.
            string xml = ((MessageContext)packet).GetXml();
            var doc = new XmlDocument();
            // External resources are not fetched while loading received text.
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            XmlNode rootElement = doc.ChildNodes[0];
            //load msg_body
            XmlNode msgNode = XmlHelper.GetChildNode(rootElement, StringTable.GetString(205318));
            // With no body element the result is default(T), which is null for reference types.
            if (msgNode == null)//无任何报文
                return default(T);
            // T needs a public parameterless constructor, or Activator throws.
            T obj = (T)Activator.CreateInstance(typeof(T));
            XmlHelper.ConfigObject(msgNode, obj);
            return obj;
        }

        public byte[] GetKey()
        {
            return this.key;
        }

        /// <summary>
        /// Any failure returns null rather than throwing. This includes malformed XML, a missing
        /// head, or a type or ID that is missing or not an integer.
        /// </summary>
        public virtual IStateCopyable GetValue(string xml)
        {
            try
            {
                var doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(xml);
                XmlNode rootElement = doc.ChildNodes[0];
                XmlNode headNode = XmlHelper.GetChildNode(rootElement, StringTable.GetString(205214));
                ChatMessage message = new ChatMessage();
                message.UserID = XmlHelper.GetPropertyValue(headNode, StringTable.GetString(205230));
                message.MessageType = int.Parse(XmlHelper.GetPropertyValue(headNode, StringTable.GetString(205246)));
                message.MessageID = int.Parse(XmlHelper.GetPropertyValue(headNode, StringTable.GetString(205272)));
                message.DestUserID = XmlHelper.GetPropertyValue(headNode, StringTable.GetString(205294));
                return message;
            }
            catch
            {
                return null;
            }
        }

        public bool HasKey(string name)
        {
            return true;
        }

        public string DecodeBytes(byte[] data, int start, int length)
        {
            return Utf8TextCodec.Instance.DecodeBytes(data, start, length);
        }

        public byte[] EncodeText(string text)
        {
            return Utf8TextCodec.Instance.EncodeText(text);
        }
    }
}
