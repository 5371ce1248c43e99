using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;

namespace ESPlus.Core
{
    /// <summary>
    /// 各个用户消息类型的抽象消息类型间。子类应继承此类
    /// </summary>
    public abstract class BaseMessageTypeRoom:IMessageTypeRoom
    {
        #region IMessageTypeRoom 成员
        /// <summary>
        /// 实例方法
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void Initialize()
        {
            // Each call adds StartKey to the keys again, so call it once. With no key properties
            // the range holds only StartKey.
            this.MaxKeyValue = this.StartKey;
            Type type = this.GetType();
            PropertyInfo[] pArray = type.GetProperties(BindingFlags.Public | BindingFlags.Instance);
            for (int i = 0; i < pArray.Length; i++)
            {
                PropertyInfo property = pArray[i];
                if (property.CanWrite && property.DeclaringType != typeof(BaseMessageTypeRoom))
                {
                    // Only public writable int properties count as keys. The one named by the
                    // string table entry is left unchanged.
                    if (property.PropertyType == typeof(int) && property.Name != Resources3.StringTable.GetString(186720))
                    {
                        // Keys hold offsets until now. With StartKey 1000, keys 1 and 5 become
                        // 1001 and 1005, and MaxKeyValue becomes 1005.
                        int t = (int)property.GetValue(this, null) + this.StartKey;
                        if (t > this.MaxKeyValue)
                        {
                            this.MaxKeyValue = t;
                        }
                        property.SetValue(this, t, null);
                    }
                }
            }
        }

        /// <summary>
        /// 起始键值，初始值为0
        /// </summary>
        public int StartKey{get;set;}

        /// <summary>
        /// 当前已分配最大值
        /// </summary>
        public int MaxKeyValue { get; private set; }

        /// <summary>
        /// 判断messageType是不是在本消息类型空间内
        /// </summary>
        /// <param name="messageType"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool Contains(int messageType)
        {
            // Both bounds are inclusive. This is meaningful only after Initialize has set
            // MaxKeyValue.
            return messageType >= this.StartKey && messageType <= this.MaxKeyValue;
        }

        /// <summary>
        /// 需要处理推送信息的键值
        /// </summary>
        public virtual IList<int> PushKeyList
        {
            get 
            {
                return new List<int>();
            }
        }
        #endregion
    }
}
