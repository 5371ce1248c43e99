// Stands in for the lost chat group entity the client's user cache holds next to TBUser.
using System;
using ZenroNex;

namespace VeldeLia
{
    [Serializable]
    public class TBGroup : IUnit
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string Announce { get; set; }
        public System.Collections.Generic.List<string> MemberList { get; set; }

        public ESBasic.Parameter<string, string> GetIDName()
        {
            return new ESBasic.Parameter<string, string>(this.ID, this.Name);
        }
    }
}
