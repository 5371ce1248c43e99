// Stands in for the GeckoFX document model: a small node tree (elements, attributes, text)
// with the look-ups the browser pages use. A page here is an empty html/head/body document.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using Gecko.DOM;

namespace Gecko
{
    public class GeckoNode
    {
        internal readonly List<GeckoNode> Children = new List<GeckoNode>();
        private GeckoNode parent;

        public GeckoNode FirstChild
        {
            get { return Children.Count > 0 ? Children[0] : null; }
        }

        public virtual string TextContent
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                foreach (GeckoNode child in Children)
                {
                    sb.Append(child.TextContent);
                }
                return sb.ToString();
            }
            set
            {
                RemoveAll();
                AppendChild(new GeckoTextNode(value));
            }
        }

        public GeckoNode AppendChild(GeckoNode child)
        {
            if (child.parent != null)
            {
                child.parent.RemoveChild(child);
            }
            Children.Add(child);
            child.parent = this;
            return child;
        }

        public GeckoNode RemoveChild(GeckoNode child)
        {
            if (!Children.Remove(child))
            {
                throw new ArgumentException("The node is not a child of this node.");
            }
            child.parent = null;
            return child;
        }

        internal void RemoveAll()
        {
            foreach (GeckoNode child in Children)
            {
                child.parent = null;
            }
            Children.Clear();
        }

        // Markup of this node as it appears inside its parent.
        internal virtual string ToHtml()
        {
            StringBuilder sb = new StringBuilder();
            foreach (GeckoNode child in Children)
            {
                sb.Append(child.ToHtml());
            }
            return sb.ToString();
        }

        // Every element below this node, in document order.
        internal IEnumerable<GeckoElement> Descendants()
        {
            foreach (GeckoNode child in Children)
            {
                GeckoElement element = child as GeckoElement;
                if (element != null)
                {
                    yield return element;
                }
                foreach (GeckoElement inner in child.Descendants())
                {
                    yield return inner;
                }
            }
        }
    }

    internal class GeckoTextNode : GeckoNode
    {
        private string text;

        internal GeckoTextNode(string text)
        {
            this.text = text ?? string.Empty;
        }

        public override string TextContent
        {
            get { return text; }
            set { text = value ?? string.Empty; }
        }

        internal override string ToHtml()
        {
            return WebUtility.HtmlEncode(text);
        }
    }

    // Markup set through InnerHtml, kept as given since no HTML parser is built here.
    internal class GeckoMarkupNode : GeckoNode
    {
        private readonly string html;

        internal GeckoMarkupNode(string html)
        {
            this.html = html ?? string.Empty;
        }

        public override string TextContent
        {
            get { return WebUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Replace(html, "<[^>]*>", string.Empty)); }
            set { throw new NotSupportedException(); }
        }

        internal override string ToHtml()
        {
            return html;
        }
    }

    public class GeckoElement : GeckoNode
    {
        private readonly Dictionary<string, string> attributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public GeckoElement(string tagName)
        {
            TagName = tagName.ToUpperInvariant();
        }

        public string TagName { get; private set; }

        public string Id
        {
            get { return GetAttribute("id"); }
            set { SetAttribute("id", value); }
        }

        public string GetAttribute(string name)
        {
            string value;
            return attributes.TryGetValue(name, out value) ? value : null;
        }

        public void SetAttribute(string name, string value)
        {
            attributes[name] = value;
        }

        public GeckoElementCollection GetElementsByTagName(string tagName)
        {
            List<GeckoElement> found = new List<GeckoElement>();
            foreach (GeckoElement element in Descendants())
            {
                if (tagName == "*" || string.Equals(element.TagName, tagName, StringComparison.OrdinalIgnoreCase))
                {
                    found.Add(element);
                }
            }
            return new GeckoElementCollection(found);
        }

        internal override string ToHtml()
        {
            StringBuilder sb = new StringBuilder("<").Append(TagName.ToLowerInvariant());
            foreach (KeyValuePair<string, string> a in attributes)
            {
                sb.Append(' ').Append(a.Key).Append("=\"").Append(WebUtility.HtmlEncode(a.Value ?? string.Empty)).Append('"');
            }
            return sb.Append('>').Append(base.ToHtml()).Append("</").Append(TagName.ToLowerInvariant()).Append('>').ToString();
        }
    }

    public class GeckoHtmlElement : GeckoElement
    {
        public GeckoHtmlElement(string tagName) : base(tagName)
        {
        }

        public string InnerHtml
        {
            get { return base.ToHtml(); }
            set
            {
                RemoveAll();
                AppendChild(new GeckoMarkupNode(value));
            }
        }

        public string OuterHtml
        {
            get { return ToHtml(); }
        }

        // The element class a tag name maps to.
        internal static GeckoHtmlElement Create(string tagName)
        {
            switch (tagName.ToLowerInvariant())
            {
                case "form": return new GeckoFormElement();
                case "input": return new GeckoInputElement();
                default: return new GeckoHtmlElement(tagName);
            }
        }
    }

    public class GeckoElementCollection
    {
        private readonly List<GeckoElement> elements;

        internal GeckoElementCollection(List<GeckoElement> elements)
        {
            this.elements = elements;
        }

        public int Length
        {
            get { return elements.Count; }
        }

        public GeckoElement this[int index]
        {
            get { return elements[index]; }
        }
    }

    public class GeckoDomDocument : GeckoNode
    {
        private readonly Uri uri;

        internal GeckoDomDocument(Uri uri)
        {
            this.uri = uri;
        }

        public Uri Uri
        {
            get { return uri; }
        }

        public GeckoHtmlElement DocumentElement
        {
            get { return FirstChild as GeckoHtmlElement; }
        }

        public GeckoHtmlElement GetElementById(string id)
        {
            foreach (GeckoElement element in Descendants())
            {
                if (element.Id == id)
                {
                    return element as GeckoHtmlElement;
                }
            }
            return null;
        }
    }

    public class GeckoDocument : GeckoDomDocument
    {
        // A new page: <html><head><title/></head><body/></html>, titled with its address.
        internal GeckoDocument(Uri uri) : base(uri)
        {
            GeckoHtmlElement html = GeckoHtmlElement.Create("html");
            GeckoHtmlElement head = GeckoHtmlElement.Create("head");
            GeckoHtmlElement title = GeckoHtmlElement.Create("title");
            title.TextContent = uri == null ? string.Empty : uri.ToString();
            head.AppendChild(title);
            html.AppendChild(head);
            html.AppendChild(GeckoHtmlElement.Create("body"));
            AppendChild(html);
        }

        public string Title
        {
            get
            {
                GeckoElementCollection titles = DocumentElement.GetElementsByTagName("title");
                return titles.Length > 0 ? titles[0].TextContent : string.Empty;
            }
        }

        public GeckoElementCollection Forms
        {
            get { return DocumentElement.GetElementsByTagName("form"); }
        }
    }
}

namespace Gecko.DOM
{
    public class GeckoFormElement : GeckoHtmlElement
    {
        public GeckoFormElement() : base("form")
        {
        }

        public string Action
        {
            get { return GetAttribute("action"); }
            set { SetAttribute("action", value); }
        }
    }

    public class GeckoInputElement : GeckoHtmlElement
    {
        public GeckoInputElement() : base("input")
        {
        }

        public string Name
        {
            get { return GetAttribute("name"); }
            set { SetAttribute("name", value); }
        }

        public string Value
        {
            get { return GetAttribute("value"); }
            set { SetAttribute("value", value); }
        }
    }
}
