using System;
using System.Collections.Generic;
using System.Reflection;

using ESBasic.Collections;
using ESBasic.Helpers;
using KeyAllocator;
using Naming;
using Receivers2;

namespace PropertyKeyIndex
{
    /// <summary>
    /// Maps numeric codes to "TypeName::Property" names. The codes are the current values of each
    /// allocator's writable public int properties.
    /// </summary>
    class KeyedPropertyIndex : INameLookup
    {
        private IDictionary<int, string> codes;
        private List<IKeyAllocator> items;
        private IKeyReceiver writer;

        public KeyedPropertyIndex()
        {
            codes = new Dictionary<int, string>();
            items = new List<IKeyAllocator>();
            writer = null;
        }

        public KeyedPropertyIndex(IEnumerable<IKeyAllocator> _items, IKeyReceiver _writer)
        {
            codes = new Dictionary<int, string>();
            items = new List<IKeyAllocator>(_items);
            writer = _writer;
        }
        public void SetEntries(List<IKeyAllocator> _items)
        {
            // A null list becomes empty, so BuildIndex does nothing. The list is kept by
            // reference, so later changes the caller makes are seen by the next BuildIndex.
            items = _items ?? new List<IKeyAllocator>();
        }
        public void SetKeySink(IKeyReceiver _writer)
        {
            writer = _writer;
        }

        public void BuildIndex()
        {
            // Compares each pair once and throws on the first overlap before any code is indexed.
            // With zero or one allocator, no check runs.
            for (int i = 0; i < items.Count - 1; ++i)
            {
                IKeyAllocator prevItem = items[i];
                KeyScope prevScope = new KeyScope(prevItem.StartKey, prevItem.MaxKeyValue);
                for (int j = i + 1; j < items.Count; ++j)
                {
                    IKeyAllocator nextItem = items[j];
                    if (prevScope.Intersect(new KeyScope(nextItem.StartKey, nextItem.MaxKeyValue)))
                    {
                        throw new Exception(string.Format("Key range intersect between {0} with {1}",
                            prevItem.GetType(), nextItem.GetType()));
                    }
                }
            }

            int pentity;
            string pname;
            foreach (IKeyAllocator item in items)
            {
                Type type = item.GetType();

                string value = TypeHelper.GetClassSimpleName(type);
                PropertyInfo[] proinfoarr = type.GetProperties(BindingFlags.Public | BindingFlags.Instance);

                foreach (PropertyInfo proinfo in proinfoarr)
                {
                    if (proinfo.CanWrite && proinfo.PropertyType == typeof(int)
                        && proinfo.Name != StringHelper.EMPTY)
                    {
                        pentity = (int)proinfo.GetValue(item, null);
                        pname = string.Format("{0}::{1}", value, proinfo.Name);

                        lock (codes)
                        {
                            // Remove then Add lets a later property with the same code replace the
                            // earlier name instead of throwing. If two properties both hold 5, the
                            // one read last wins.
                            codes.Remove(pentity);
                            codes.Add(pentity, pname);
                        }
                    }
                }
            }

            // Keys are pushed only after all names are indexed. With no receiver, this step is
            // skipped.
            if (writer != null)
            {
                foreach (IKeyAllocator item in items)
                {
                    foreach (int code in item.PushKeyList)
                    {
                        writer.AddEntity(code);
                    }
                }
            }
        }

        public string LookupName(int code)
        {
            if (codes.ContainsKey(code))
            {
                return codes[code];
            }

            // An unknown code falls back to its decimal text, so 42 gives "42".
            return code.ToString();
        }
        public void AddName(int code, string prop)
        {
            // Unlike BuildIndex, this keeps an existing name and ignores the duplicate.
            if (!codes.ContainsKey(code))
            {
                codes.Add(code, prop);
            }
        }
    }
}
