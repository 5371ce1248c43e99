using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using SettingsTree;
using VeldeLia.Properties;

namespace JsonSettings
{
    class SettingsLoader
    {
        private static object instance;

        List<SettingsTree.SettingNode> nodes = new List<SettingsTree.SettingNode>();
        /// <summary>
        /// Built on the first call. Later calls return the same loader and its node list.
        /// </summary>
        public static SettingsLoader Instance() 
        {
            if (instance == null)
            {
                instance = new SettingsLoader();
            }
            return (SettingsLoader)instance;
        }

        public SettingsLoader()
        {
            string json = Resources.LoadString();

            JsonSerializerSettings settings = new JsonSerializerSettings();
            object parsed = JsonConvert.DeserializeObject(json, settings);
            JContainer container = parsed as JContainer;
            // Input that is not an object or array leaves the node list empty.
            if (container == null) 
            {
                return;
            }
            // Parsing starts at the container's first child, and its siblings are reached through
            // Next.
            JToken first = container.First;
            ParseNodes(first, null);
        }

        public List<SettingNode> Nodes() 
        {
            return nodes;
        }

        private void ParseNodes(JToken token, SettingNode parent) 
        {
            if (token == null)
            {
                return;
            }

            JProperty property = token as JProperty;
            if (property != null)
            {
                SettingNode node = new SettingNode();
                node.Name = property.Name;
                // Tokens after this first value token become children of this node.
                JToken valueToken = token.First.First;

                string text = valueToken.ToString();
                text = text.Replace(Resources3.StringTable.GetString(85914), "");
                // At least two non-empty pieces must remain around a colon, or parts[1] throws.
                string[] parts = text.Split(new char[]{ ':'},StringSplitOptions.RemoveEmptyEntries);
                node.Value = parts[1].Trim();

                if (parent == null)
                {
                    nodes.Add(node);
                }
                else
                {
                    node.Parent = parent;
                    parent.Children.Add(node);
                }

                ParseNodes(valueToken.Next, node);
            }

            // Non-property tokens add nothing, but their later siblings are still read at this
            // level.
            ParseNodes(token.Next, parent);
        }
    }
}
