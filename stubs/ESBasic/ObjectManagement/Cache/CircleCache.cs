// Stand-in for the ESBasic library: a set of objects handed out in turn, round and round.
using System.Collections.Generic;

namespace ESBasic.ObjectManagement.Cache
{
    public class CircleCache<T>
    {
        private readonly List<T> items = new List<T>();
        private readonly object locker = new object();
        private int next;

        public void Add(T item)
        {
            lock (this.locker) { this.items.Add(item); }
        }

        /// <summary>The next object after the one returned last (the first after the last); default when empty.</summary>
        public T Get()
        {
            lock (this.locker)
            {
                if (this.items.Count == 0) return default(T);
                if (this.next >= this.items.Count) this.next = 0;
                return this.items[this.next++];
            }
        }
    }
}
