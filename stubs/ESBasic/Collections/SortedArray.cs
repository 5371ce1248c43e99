// Stand-in for the ESBasic library: thread-safe sorted collections (a sorted set and a sorted map).
using System;
using System.Collections.Generic;

namespace ESBasic.Collections
{
    /// <summary>A sorted set: each value is held once, in ascending order. All members lock.</summary>
    public class SortedArray<T>
    {
        private readonly List<T> list = new List<T>();
        private readonly object locker = new object();

        public SortedArray() { }

        public SortedArray(IEnumerable<T> items)
        {
            this.Add(items);
        }

        public int Count
        {
            get { lock (this.locker) { return this.list.Count; } }
        }

        public void Add(T item)
        {
            lock (this.locker)
            {
                int index = this.list.BinarySearch(item);
                if (index < 0) this.list.Insert(~index, item);
            }
        }

        public void Add(IEnumerable<T> items)
        {
            if (items == null) return;
            lock (this.locker)
            {
                foreach (T item in items) this.Add(item);
            }
        }

        public bool Contains(T item)
        {
            lock (this.locker) { return this.list.BinarySearch(item) >= 0; }
        }

        public void Remove(T item)
        {
            lock (this.locker)
            {
                int index = this.list.BinarySearch(item);
                if (index >= 0) this.list.RemoveAt(index);
            }
        }

        /// <summary>A copy of the values in ascending order.</summary>
        public List<T> GetAll()
        {
            lock (this.locker) { return new List<T>(this.list); }
        }

        /// <summary>A snapshot of the values that later changes of this array do not touch.</summary>
        public List<T> GetAllReadonly()
        {
            return this.GetAll();
        }
    }

    /// <summary>A sorted map from key to value, ordered by key. All members lock.</summary>
    public class SortedArray<TKey, TVal>
    {
        private readonly SortedList<TKey, TVal> list = new SortedList<TKey, TVal>();
        private readonly object locker = new object();

        public int Count
        {
            get { lock (this.locker) { return this.list.Count; } }
        }

        /// <summary>The value of the key; reading a missing key throws KeyNotFoundException.</summary>
        public TVal this[TKey key]
        {
            get { lock (this.locker) { return this.list[key]; } }
            set { lock (this.locker) { this.list[key] = value; } }
        }

        /// <summary>Adds the pair; throws ArgumentException if the key is present.</summary>
        public void Add(TKey key, TVal val)
        {
            lock (this.locker) { this.list.Add(key, val); }
        }

        /// <summary>Adds the pair, or replaces the value if the key is present.</summary>
        public void AddSafely(TKey key, TVal val)
        {
            lock (this.locker) { this.list[key] = val; }
        }

        public bool ContainsKey(TKey key)
        {
            lock (this.locker) { return this.list.ContainsKey(key); }
        }

        /// <summary>The value of the key, or the default value when it is missing.</summary>
        public TVal Get(TKey key)
        {
            TVal val;
            this.TryGet(key, out val);
            return val;
        }

        public bool TryGet(TKey key, out TVal val)
        {
            lock (this.locker) { return this.list.TryGetValue(key, out val); }
        }

        public void Remove(TKey key)
        {
            this.RemoveByKey(key);
        }

        public void RemoveByKey(TKey key)
        {
            lock (this.locker) { this.list.Remove(key); }
        }

        public void Clear()
        {
            lock (this.locker) { this.list.Clear(); }
        }

        /// <summary>A copy of the values, in key order.</summary>
        public List<TVal> GetAll()
        {
            return this.GetAllValueList();
        }

        public List<TVal> GetAllValueList()
        {
            lock (this.locker) { return new List<TVal>(this.list.Values); }
        }

        public List<TKey> GetAllKeyList()
        {
            lock (this.locker) { return new List<TKey>(this.list.Keys); }
        }
    }
}
