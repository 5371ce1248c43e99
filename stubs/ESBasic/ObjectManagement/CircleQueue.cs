// Stand-in for the ESBasic library: a fixed-capacity, thread-safe ring-buffer queue.
namespace ESBasic.ObjectManagement
{
    public class CircleQueue<T>
    {
        private readonly T[] items;
        private readonly object locker = new object();
        private int head;
        private int count;

        public CircleQueue(int capacity)
        {
            this.items = new T[capacity];
        }

        public int Count
        {
            get { lock (this.locker) { return this.count; } }
        }

        public bool Full
        {
            get { lock (this.locker) { return this.count == this.items.Length; } }
        }

        /// <summary>Adds at the tail; returns false (and keeps nothing) when the queue is full.</summary>
        public bool Enqueue(T item)
        {
            lock (this.locker)
            {
                if (this.count == this.items.Length) return false;
                this.items[(this.head + this.count) % this.items.Length] = item;
                this.count++;
                return true;
            }
        }

        /// <summary>Takes the head; the default value when the queue is empty.</summary>
        public T Dequeue()
        {
            T item;
            this.Dequeue(out item);
            return item;
        }

        public bool Dequeue(out T item)
        {
            lock (this.locker)
            {
                item = default(T);
                if (this.count == 0) return false;
                item = this.items[this.head];
                this.items[this.head] = default(T);
                this.head = (this.head + 1) % this.items.Length;
                this.count--;
                return true;
            }
        }

        public void Clear()
        {
            lock (this.locker)
            {
                for (int i = 0; i < this.items.Length; i++) this.items[i] = default(T);
                this.head = 0;
                this.count = 0;
            }
        }
    }
}
