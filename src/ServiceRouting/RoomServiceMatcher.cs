using System;
using System.Collections.Generic;
using System.Reflection;
using ESBasic.Collections;
using ESBasic.Helpers;
using ESPlus.Core;
using SWHk0tLWWByp2gtCTd0;

namespace ServiceRouting
{
    /// <summary>
    /// 根据IMessageTypeRoom收集服务哈希值与名称的对应关系。
    /// </summary>
    internal class RoomServiceMatcher : IServiceTypeNameMatcher
    {
        private IDictionary<int, string> hashNameDic;
        private List<IMessageTypeRoom> messageTypeRooms;
        private KeySink keySink;

        public RoomServiceMatcher()
        {
            this.keySink = null;
            this.messageTypeRooms = new List<IMessageTypeRoom>();
            this.hashNameDic = new Dictionary<int, string>();
            this.RebuildNameMap();
        }

        public RoomServiceMatcher(IEnumerable<IMessageTypeRoom> types, KeySink keySink)
        {
            this.hashNameDic = new Dictionary<int, string>();
            this.messageTypeRooms = new List<IMessageTypeRoom>();
            this.keySink = null;
            // This constructor does not build the map. It stays empty until RebuildNameMap is
            // called.
            this.messageTypeRooms = new List<IMessageTypeRoom>(types);
            this.keySink = keySink;
        }
     
        #region 外部函数
        public void SetRooms(List<IMessageTypeRoom> rooms)
        {
            // A null argument becomes an empty list, which makes RebuildNameMap a no-op.
            this.messageTypeRooms = rooms ?? new List<IMessageTypeRoom>();
        }

        public void SetKeyTarget(KeySink a)
        {
            this.keySink = a;
        }

        /// <summary>
        /// 检查哈希值范围重叠，然后通过扫描收集类型名信息
        /// </summary>
        public void RebuildNameMap()
        {
            //0. 按范围是否有重叠来判断
            for (int i = 0; i < this.messageTypeRooms.Count - 1; i++)
            {
                IMessageTypeRoom a = this.messageTypeRooms[i];
                // Every pair of rooms is compared once. The first overlap throws before any name
                // is collected, so the map is left untouched.
                KeyScope scope1 = new KeyScope(a.StartKey, a.MaxKeyValue);
                for (int j = i + 1; j < this.messageTypeRooms.Count; j++)
                {
                    IMessageTypeRoom b = this.messageTypeRooms[j];
                    KeyScope scope2 = new KeyScope(b.StartKey, b.MaxKeyValue);
                    if (scope1.Intersect(scope2))
                    {
                        throw new Exception(string.Format("{0}的数据包与{1}的数据包范围交叠!", a.GetType(), b.GetType()));
                    }
                }
            }

            //1. 扫描所有类
            foreach (IMessageTypeRoom room in this.messageTypeRooms)
            {
                Type type = room.GetType();
                string name = TypeHelper.GetClassSimpleName(type);
                PropertyInfo[] proInfos = type.GetProperties(BindingFlags.Public | BindingFlags.Instance);
                foreach (PropertyInfo info in proInfos)
                {
                    // Only writable public instance Int32 properties count as keys, and
                    // NullServiceHashValue is always left out.
                    if (!info.CanWrite || info.PropertyType != typeof(Int32) || info.Name == "NullServiceHashValue")
                    {
                        continue;
                    }
                    int value = (Int32)info.GetValue(room, null);
                    string typeName = string.Format("{0}.{1}", name, info.Name);
                    lock (this.hashNameDic)
                    {
                        // Remove before Add lets a later room's property replace an earlier name
                        // for the same value instead of throwing on a duplicate key.
                        this.hashNameDic.Remove(value);
                        this.hashNameDic.Add(value, typeName);
                    }
                }
            }

            //2. 将推送键交给接收者
            if (this.keySink != null)
            {
                // Each rebuild hands every push key to the sink again.
                foreach (IMessageTypeRoom room in this.messageTypeRooms)
                {
                    foreach (int serviceHashValue in room.PushKeyList)   //对于每一个推送数据包类型
                    {
                        this.keySink.AddCallbackType(serviceHashValue);
                    }
                }
            }
        }
        #endregion

        #region IServiceTypeNameMatcher 成员
        public string GetServiceName(int hash)
        {
            // An unknown key comes back as its decimal text; for example, 1234 gives "1234".
            return this.hashNameDic.ContainsKey(hash) ? this.hashNameDic[hash] : hash.ToString();
        }

        public void AddServiceName(int hash, string name)
        {
            // An existing name is kept here, whereas RebuildNameMap overwrites it.
            if (!this.hashNameDic.ContainsKey(hash))
            {
                this.hashNameDic.Add(hash, name);
            }
        }

        #endregion

    }
}
