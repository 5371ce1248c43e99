using System.Collections.Generic;
using MldkdXAhfPTckly8A5a;
using PaintFramework.Application;

namespace PageStorage
{
    // Own engine type, written from its callers: keeps the whiteboard work of each group in memory.
    internal class PageStore : BroadcastTarget
    {
        private readonly Dictionary<string, Work> works = new Dictionary<string, Work>();

        public object GetWork(string groupID)
        {
            lock (this.works)
            {
                Work work;
                if (!this.works.TryGetValue(groupID, out work))
                {
                    work = new Work();
                    this.works.Add(groupID, work);
                }
                return work;
            }
        }
    }
}
