// Stand-in for the ESBasic library: reading and writing values and objects in XML nodes.
using System;
using System.Globalization;
using System.Reflection;
using System.Xml;

namespace ESBasic.Helpers
{
    /// <summary>Where SetPropertyValue puts a value: an attribute of the node or a child element.</summary>
    public enum XmlPropertyPosition
    {
        ChildNode = 0,
        Attribute = 1
    }

    public static class XmlHelper
    {
        /// <summary>The first child element with the name, or null.</summary>
        public static XmlNode GetChildNode(XmlNode node, string childName)
        {
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.NodeType == XmlNodeType.Element && child.Name == childName) return child;
            }
            return null;
        }

        /// <summary>The value kept as an attribute or else as a child element's text; null if neither.</summary>
        public static string GetPropertyValue(XmlNode node, string propertyName)
        {
            if (node.Attributes != null)
            {
                XmlAttribute attr = node.Attributes[propertyName];
                if (attr != null) return attr.Value;
            }
            XmlNode child = GetChildNode(node, propertyName);
            return child == null ? null : child.InnerText;
        }

        public static void SetPropertyValue(XmlNode node, string propertyName, string val, XmlPropertyPosition position)
        {
            XmlDocument doc = node.OwnerDocument;
            if (position == XmlPropertyPosition.Attribute)
            {
                XmlAttribute attr = node.Attributes[propertyName];
                if (attr == null)
                {
                    attr = doc.CreateAttribute(propertyName);
                    node.Attributes.Append(attr);
                }
                attr.Value = val;
                return;
            }
            XmlNode child = GetChildNode(node, propertyName);
            if (child == null)
            {
                child = doc.CreateElement(propertyName);
                node.AppendChild(child);
            }
            child.InnerText = val ?? "";
        }

        /// <summary>Writes each public read/write property of obj as a child element (objects nest); nulls are left out.</summary>
        public static void FillObjectNode(XmlNode node, object obj)
        {
            foreach (PropertyInfo prop in obj.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                if (!prop.CanRead || !prop.CanWrite || prop.GetIndexParameters().Length > 0) continue;
                object val = prop.GetValue(obj, null);
                if (val == null) continue;
                string text = ToText(val);
                if (text != null)
                {
                    SetPropertyValue(node, prop.Name, text, XmlPropertyPosition.ChildNode);
                }
                else if (prop.PropertyType.IsClass && prop.PropertyType.GetConstructor(Type.EmptyTypes) != null)
                {
                    XmlNode child = node.OwnerDocument.CreateElement(prop.Name);
                    node.AppendChild(child);
                    FillObjectNode(child, val);
                }
            }
        }

        /// <summary>Sets the public read/write properties of obj from the node, the reverse of FillObjectNode.</summary>
        public static void ConfigObject(XmlNode node, object obj)
        {
            foreach (PropertyInfo prop in obj.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                if (!prop.CanRead || !prop.CanWrite || prop.GetIndexParameters().Length > 0) continue;
                Type type = prop.PropertyType;
                if (IsSimple(type))
                {
                    string text = GetPropertyValue(node, prop.Name);
                    if (text != null) prop.SetValue(obj, FromText(type, text), null);
                }
                else if (type.IsClass && type.GetConstructor(Type.EmptyTypes) != null)
                {
                    XmlNode child = GetChildNode(node, prop.Name);
                    if (child == null) continue;
                    object inner = Activator.CreateInstance(type);
                    ConfigObject(child, inner);
                    prop.SetValue(obj, inner, null);
                }
            }
        }

        private static bool IsSimple(Type type)
        {
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime)
                || t == typeof(Guid) || t == typeof(TimeSpan) || t == typeof(byte[]);
        }

        private static string ToText(object val)
        {
            Type t = val.GetType();
            if (!IsSimple(t)) return null;
            if (val is byte[]) return Convert.ToBase64String((byte[])val);
            if (val is DateTime) return ((DateTime)val).ToString("o", CultureInfo.InvariantCulture);
            if (val is Guid || val is TimeSpan || t.IsEnum) return val.ToString();
            return Convert.ToString(val, CultureInfo.InvariantCulture);
        }

        private static object FromText(Type type, string text)
        {
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (t == typeof(string)) return text;
            if (t == typeof(byte[])) return Convert.FromBase64String(text);
            if (t.IsEnum) return Enum.Parse(t, text);
            if (t == typeof(DateTime)) return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            if (t == typeof(Guid)) return new Guid(text);
            if (t == typeof(TimeSpan)) return TimeSpan.Parse(text, CultureInfo.InvariantCulture);
            return Convert.ChangeType(text, t, CultureInfo.InvariantCulture);
        }
    }
}
