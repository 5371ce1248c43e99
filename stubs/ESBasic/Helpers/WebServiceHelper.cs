// Stand-in for the ESBasic library: calls an operation of a SOAP web service, reading its WSDL.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace ESBasic.Helpers
{
    public static class WebServiceHelper
    {
        private const string WsdlNs = "http://schemas.xmlsoap.org/wsdl/";
        private const string SoapNs = "http://schemas.xmlsoap.org/wsdl/soap/";
        private const string SchemaNs = "http://www.w3.org/2001/XMLSchema";
        private const string EnvelopeNs = "http://schemas.xmlsoap.org/soap/envelope/";

        /// <summary>
        /// Calls methodName at url (document/literal SOAP 1.1): the WSDL (url?WSDL) gives the target
        /// namespace, the SOAP action and the parameter names; args are sent in that order. Returns
        /// the result converted to its schema type (boolean, int, long, double, dateTime, base64Binary,
        /// string), or null when the operation returns nothing. A SOAP fault throws WebException.
        /// </summary>
        public static object InvokeWebService(string url, string methodName, object[] args)
        {
            XmlDocument wsdl = new XmlDocument();
            wsdl.XmlResolver = null;
            using (WebClient client = new WebClient())
            {
                wsdl.LoadXml(client.DownloadString(url + "?WSDL"));
            }
            XmlNamespaceManager ns = new XmlNamespaceManager(wsdl.NameTable);
            ns.AddNamespace("wsdl", WsdlNs);
            ns.AddNamespace("soap", SoapNs);
            ns.AddNamespace("s", SchemaNs);
            string targetNs = wsdl.DocumentElement.GetAttribute("targetNamespace");

            XmlElement action = (XmlElement)wsdl.SelectSingleNode("//wsdl:binding/wsdl:operation[@name='" + methodName + "']/soap:operation", ns);
            string soapAction = action != null ? action.GetAttribute("soapAction") : targetNs.TrimEnd('/') + "/" + methodName;

            List<string> paramNames = new List<string>();
            foreach (XmlElement e in wsdl.SelectNodes("//s:schema/s:element[@name='" + methodName + "']//s:element", ns))
            {
                paramNames.Add(e.GetAttribute("name"));
            }
            XmlElement resultElement = (XmlElement)wsdl.SelectSingleNode("//s:schema/s:element[@name='" + methodName + "Response']//s:element", ns);
            string resultType = resultElement == null ? null : resultElement.GetAttribute("type");
            if (resultType != null && resultType.Contains(":")) resultType = resultType.Substring(resultType.IndexOf(':') + 1);

            StringBuilder body = new StringBuilder();
            body.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"").Append(EnvelopeNs).Append("\"><soap:Body>");
            body.Append('<').Append(methodName).Append(" xmlns=\"").Append(SecurityElementEscape(targetNs)).Append("\">");
            int count = args == null ? 0 : args.Length;
            for (int i = 0; i < count && i < paramNames.Count; i++)
            {
                if (args[i] == null) continue;
                body.Append('<').Append(paramNames[i]).Append('>').Append(SecurityElementEscape(ToXmlText(args[i]))).Append("</").Append(paramNames[i]).Append('>');
            }
            body.Append("</").Append(methodName).Append("></soap:Body></soap:Envelope>");

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";
            request.Headers.Add("SOAPAction", "\"" + soapAction + "\"");
            byte[] payload = Encoding.UTF8.GetBytes(body.ToString());
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(payload, 0, payload.Length);
            }
            XmlDocument reply = new XmlDocument();
            reply.XmlResolver = null;
            using (WebResponse response = request.GetResponse())
            using (Stream stream = response.GetResponseStream())
            {
                reply.Load(stream);
            }
            XmlNodeList results = reply.GetElementsByTagName(methodName + "Result", targetNs);
            if (results.Count == 0 || resultType == null) return null;
            return FromXmlText(resultType, results[0].InnerText);
        }

        private static string ToXmlText(object val)
        {
            if (val is byte[]) return Convert.ToBase64String((byte[])val);
            if (val is bool) return XmlConvert.ToString((bool)val);
            if (val is DateTime) return XmlConvert.ToString((DateTime)val, XmlDateTimeSerializationMode.RoundtripKind);
            return Convert.ToString(val, CultureInfo.InvariantCulture);
        }

        private static object FromXmlText(string type, string text)
        {
            switch (type)
            {
                case "boolean": return XmlConvert.ToBoolean(text);
                case "int": return XmlConvert.ToInt32(text);
                case "long": return XmlConvert.ToInt64(text);
                case "double": return XmlConvert.ToDouble(text);
                case "dateTime": return XmlConvert.ToDateTime(text, XmlDateTimeSerializationMode.RoundtripKind);
                case "base64Binary": return Convert.FromBase64String(text);
                default: return text;
            }
        }

        private static string SecurityElementEscape(string text)
        {
            return System.Security.SecurityElement.Escape(text);
        }
    }
}
