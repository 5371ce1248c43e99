using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using VeldeLia.Properties;

namespace SettingsTree
{
    class SettingNode
    {
        /// <summary>
        /// Display text. ToString casts it to string, so only string values can be shown.
        /// </summary>
        public object Value;
        public object Name;
        public object Parent;
        public List<SettingNode> Children;
        public SettingNode()
        {
            Children = new List<SettingNode>();
        }

        public override string ToString()
        {
            return (string )Value;
        }
    }
}
