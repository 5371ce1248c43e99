using System;
using System.Collections.Generic;
using ESBasic.ObjectManagement.Managers;

namespace KeyCounting
{
    /// <summary>
    /// 按键记录引用计数。
    /// </summary>
    internal class KeyCounter
    {
        #region 组合计数

        /// <summary>
        /// The map holds a count per key, and the list is rebuilt from the map's keys after every
        /// change.
        /// </summary>
        ObjectManager<string, int> docuMap = new ObjectManager<string, int>();
        List<string> docuKeyList = new List<string>();

        /// <summary>
        /// 所有已记录的键。
        /// </summary>
        public List<string> GetKeys()
        {
            return this.docuKeyList;
        }

        /// <summary>
        /// 已记录的键的数量。
        /// </summary>
        public int GetCount()
        {
            return this.docuKeyList.Count;
        }

        /// <summary>
        /// 当前键已记录时为表中最后一个元素的索引值，否则为表的长度。
        /// </summary>
        public int GetCurrentIndex()
        {
            // With keys {a, b} this returns 1 when the own key is registered and 2 otherwise. It
            // never locates the own key's position.
            return this.docuMap.Contains(this.docuKey) ? this.docuKeyList.Count - 1 : this.docuKeyList.Count; 
        }

        #endregion

        /// <summary>
        /// FindOtherKey and GetCurrentIndex compare keys against this one.
        /// </summary>
        string docuKey;

        public KeyCounter(string key)
        {
            this.docuKey = key;
        }

        /// <summary>
        /// 是否没有任何记录。
        /// </summary>
        public bool IsEmpty()
        {
            return this.docuMap.Count == 0;
        }

        public void Reset()
        {
            this.docuMap.Clear();
            this.docuKeyList = this.docuMap.GetKeyList();
        }

        public bool HasCurrentKey()
        {
            return this.docuMap.Contains(this.docuKey);
        }

        public bool ContainsKey(string key)
        {
            return this.docuMap.Contains(key);
        }

        public void RegisterKey(string key)
        {
            int c = this.docuMap.Get(key);
            c++;

            this.docuMap.Add(key, c);
            this.docuKeyList = this.docuMap.GetKeyList();
        }

        public void ReleaseKey(string key)
        {

            int c = this.docuMap.Get(key);
            c--;

            // A key stays while its count is above zero. Only a removal changes the key list.
            if (c > 0)
            {
                this.docuMap.Add(key, c);
                return;
            }

            this.docuMap.Remove(key);
            this.docuKeyList = this.docuMap.GetKeyList();
        }

        public string FindOtherKey()
        {
            // Returns the first key in list order that differs from the own key. Returns null when
            // the list is empty or holds only the own key.
            foreach (string k in this.docuKeyList)
            {
                if (this.docuKey != k)
                {
                    return k;
                }
            }

            return null;
        }
    }
}
