// Stands in for the lost thread-safe queue that hands received video buffers to the renderer's worker.
using System.Collections.Generic;

namespace ObjectQueuing
{
    internal class ObjectQueue<T>
    {
        private readonly Queue<T> items = new Queue<T>();

        // The index is the sender's frame number; the queue keeps arrival order.
        public void Enqueue(T item, int index)
        {
            lock (this.items)
            {
                this.items.Enqueue(item);
            }
        }

        public bool TryDequeue(out T item)
        {
            lock (this.items)
            {
                if (this.items.Count > 0)
                {
                    item = this.items.Dequeue();
                    return true;
                }
            }
            item = default(T);
            return false;
        }

        public void Clear()
        {
            lock (this.items)
            {
                this.items.Clear();
            }
        }
    }
}
