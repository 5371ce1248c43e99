using System;
using Accounts.Sessions;
using App.Messaging.Models;
using ChannelModels;
using Channels3;
using Connections;
using Messaging.Transport;
using Messaging14;
using Modes;
using Sessions5;
using StringCodec;
using TextCodecs;
using XmlHelper = ESBasic.Helpers.XmlHelper;
using XmlPropertyPosition = ESBasic.Helpers.XmlPropertyPosition;
namespace App.Messaging.Xml
{
    /// <summary>
    /// Turns chat messages into XML text and back. A header element holds the sender, type, id and
    /// recipient as attributes, and an optional body element holds the body object.
    /// </summary>
    internal class MessageXmlConverter : MessageDispatcherBase, ChannelCodec, IStringCodec, IAccountSession
    {
        private string accountName;
        private string accountToken;
        public override ClientKind GetConfig()
        {
            return ClientKind.XML;
        }
        public override IPacket Register222<T>(string userId, int messageType, T body, string destUserId, int messageId)
        {
            ChatMessage message = new ChatMessage(userId, messageType, destUserId, messageId);
            return new ConnectionRecord(message, BuildXml(message, body), null);
        }
        /// <summary>
        /// The header is always written, but the body element only when a body is given. Returns
        /// only the root element's OuterXml, not the whole document.
        /// </summary>
        private string BuildXml(IMessage message, object body)
        {
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            document.LoadXml(Resources3.StringTable.GetString(205172));
            // Relies on the template's root element being its first child node.
            System.Xml.XmlNode root = document.ChildNodes[0];
            System.Xml.XmlNode header = document.CreateElement(Resources3.StringTable.GetString(205214));
            XmlHelper.SetPropertyValue(header, Resources3.StringTable.GetString(205230), message.UserID, XmlPropertyPosition.Attribute);
            XmlHelper.SetPropertyValue(header, Resources3.StringTable.GetString(205246), message.MessageType.ToString(), XmlPropertyPosition.Attribute);
            XmlHelper.SetPropertyValue(header, Resources3.StringTable.GetString(205272), message.MessageID.ToString(), XmlPropertyPosition.Attribute);
            XmlHelper.SetPropertyValue(header, Resources3.StringTable.GetString(205294), message.DestUserID, XmlPropertyPosition.Attribute);
            root.AppendChild(header);
            // With a null body no body element is written, and Create then yields default(T) for
            // that message.
            if (body != null)
            {
                System.Xml.XmlNode bodyNode = document.CreateElement(Resources3.StringTable.GetString(205318));
                XmlHelper.FillObjectNode(bodyNode, body);
                root.AppendChild(bodyNode);
            }
            return root.OuterXml;
        }
        public override T Create<T>(IPacket packet)
        {
            string xml = ((ConnectionRecord) packet).GetXml();
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            // Received text is loaded with no resolver, so references to external resources in it
            // are not fetched.
            document.XmlResolver = null;
            document.LoadXml(xml);
            System.Xml.XmlNode node = document.ChildNodes[0];
            System.Xml.XmlNode bodyNode = XmlHelper.GetChildNode(node, Resources3.StringTable.GetString(205318));
            if (bodyNode != null)
            {
                // T needs a public parameterless constructor, or Activator throws here.
                T objectdata = (T) Activator.CreateInstance(typeof(T));
                XmlHelper.ConfigObject(bodyNode, objectdata);
                return objectdata;
            }
            return default(T);
        }
        public string GetAccountName()
        {
            return this.accountName;
        }
        public string GetAccountToken()
        {
            return this.accountToken;
        }
        /// <summary>
        /// Any failure returns null instead of throwing, such as malformed XML, a missing header,
        /// or a type or id that is not an integer.
        /// </summary>
        public virtual IClientSession GetAccountInfo(string xml)
        {
            try
            {
                System.Xml.XmlDocument document = new System.Xml.XmlDocument();
                document.XmlResolver = null;
                document.LoadXml(xml);
                System.Xml.XmlNode node = document.ChildNodes[0];
                System.Xml.XmlNode node2 = XmlHelper.GetChildNode(node, Resources3.StringTable.GetString(205214));
                ChatMessage message = new ChatMessage();
                message.UserID = XmlHelper.GetPropertyValue(node2, Resources3.StringTable.GetString(205230));
                message.MessageType = int.Parse(XmlHelper.GetPropertyValue(node2, Resources3.StringTable.GetString(205246)));
                message.MessageID = int.Parse(XmlHelper.GetPropertyValue(node2, Resources3.StringTable.GetString(205272)));
                message.DestUserID = XmlHelper.GetPropertyValue(node2, Resources3.StringTable.GetString(205294));
                return message;
            }
            catch
            {
            }
            return null;
        }
        public bool IsAccountActive(string text)
        {
            // The text must begin with the account name and end with the account token.
            return (text.StartsWith(this.accountName) && text.EndsWith(this.accountToken));
        }
        public string GetString3(byte[] buffer, int offset, int count)
        {
            return (string) Utf8TextCodec.GetInstance().GetString3(buffer, offset, count);
        }
        public byte[] GetBytes4(string text)
        {
            return (byte[]) Utf8TextCodec.GetInstance().GetBytes4(text);
        }
    }
}
