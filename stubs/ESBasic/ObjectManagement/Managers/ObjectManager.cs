// Stand-in for the ESBasic library: a thread-safe keyed store of objects.
using System;
using System.Collections.Generic;

namespace ESBasic.ObjectManagement.Managers
{
    public interface IObjectManager<TPKey, TObject>
    {
        int Count { get; }
        void Add(TPKey key, TObject obj);
        TObject Get(TPKey key);
        bool Contains(TPKey key);
        void Remove(TPKey key);
        void RemoveByPredication(Predicate<TObject> predicate);
        void Clear();
        List<TObject> GetAll();
        List<TObject> GetAllReadonly();
        List<TPKey> GetKeyList();
    }

    /// <summary>Keeps objects by key; every member locks, and the lists returned are copies.</summary>
    public class ObjectManager<TPKey, TObject> : IObjectManager<TPKey, TObject>
    {
        private readonly Dictionary<TPKey, TObject> objects = new Dictionary<TPKey, TObject>();
        private readonly object locker = new object();

        public int Count
        {
            get { lock (this.locker) { return this.objects.Count; } }
        }

        /// <summary>Adds the object, replacing any object already kept under the key.</summary>
        public void Add(TPKey key, TObject obj)
        {
            lock (this.locker) { this.objects[key] = obj; }
        }

        /// <summary>The object kept under the key, or the default value when there is none.</summary>
        public TObject Get(TPKey key)
        {
            TObject obj;
            lock (this.locker) { this.objects.TryGetValue(key, out obj); }
            return obj;
        }

        public bool Contains(TPKey key)
        {
            lock (this.locker) { return this.objects.ContainsKey(key); }
        }

        public void Remove(TPKey key)
        {
            lock (this.locker) { this.objects.Remove(key); }
        }

        /// <summary>Removes every object the predicate accepts.</summary>
        public void RemoveByPredication(Predicate<TObject> predicate)
        {
            lock (this.locker)
            {
                List<TPKey> doomed = new List<TPKey>();
                foreach (KeyValuePair<TPKey, TObject> pair in this.objects)
                {
                    if (predicate(pair.Value)) doomed.Add(pair.Key);
                }
                foreach (TPKey key in doomed) this.objects.Remove(key);
            }
        }

        public void Clear()
        {
            lock (this.locker) { this.objects.Clear(); }
        }

        public List<TObject> GetAll()
        {
            lock (this.locker) { return new List<TObject>(this.objects.Values); }
        }

        /// <summary>A snapshot that later changes of the manager do not touch.</summary>
        public List<TObject> GetAllReadonly()
        {
            return this.GetAll();
        }

        public List<TPKey> GetKeyList()
        {
            lock (this.locker) { return new List<TPKey>(this.objects.Keys); }
        }

        /// <summary>A copy of the key/object pairs.</summary>
        public Dictionary<TPKey, TObject> ToDictionary()
        {
            lock (this.locker) { return new Dictionary<TPKey, TObject>(this.objects); }
        }
    }
}
