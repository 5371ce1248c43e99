using System;
using System.Collections.Generic;
using System.Text;

namespace SOLTADEX.Communication.Plus.Core
{
    /// <summary>
    /// 一个基类的MesageType定义实体类型，该类中，所有的属性的类型只能是int类型，且名称自定义
    /// 从本类继承的对象为服务器的交互类型定义对象，客户端和服务器端都要定义相同的交互类型
    /// 
    /// 因为需要在客户端服务器双方进行交互类型的定义，所以为了兼容性考虑，对交互类型的赋值需要遵循各个类型的不同。
    /// </summary>
    public abstract class BaseMessageTypeRoom : KeyAllocator.IKeyAllocator
    {
        /// <summary>
        /// 获取或设置当前类型的起始的关键字，默认为0
        /// </summary>
        public int StartKey { get => startKey; set => startKey = value; }

        /// <summary>
        /// 获取当前实体对象的最大值，最小值为起始关键字
        /// </summary>
        public int MaxKeyValue { get => maxKeyValue; }

        /// <summary>
        /// 初始化当前的对象的MessageType值，如果需要获取MaxKey的值，可以调用此方法初始化
        /// </summary>
        public virtual void Initialize()
        {
            // Resetting here makes the range start at StartKey, so with no qualifying properties
            // Contains matches only StartKey itself.
            maxKeyValue = startKey;
            Type type = GetType();
            System.Reflection.PropertyInfo[] properties = type.GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
            for (int i = 0; i < properties.Length; i++)
            {
                System.Reflection.PropertyInfo property = properties[i];
                // Only writable int properties are shifted; the one whose name comes from the
                // string table is skipped.
                if (property.CanWrite && property.PropertyType == typeof(int) && property.Name != Resources3.StringTable.GetString(186720))
                {
                    // Each call adds StartKey again, so call this once per instance: a value of 5
                    // with StartKey 1000 becomes 1005, then 2005.
                    int value = (int)property.GetValue(this, null) + startKey;
                    if (value > maxKeyValue) { maxKeyValue = value; }
                    property.SetValue(this, value, null);
                }
            }
        }

        /// <summary>
        /// 默认未启用推送的属性列表
        /// </summary>
        public virtual IList<int> PushKeyList { get => new List<int>(); }

        /// <summary>
        /// 校验当前的消息类别值是否是属于当前类型定义的范围
        /// </summary>
        /// <param name="messageType"></param>
        /// <returns></returns>
        public bool Contains(int messageType) => startKey <= messageType && messageType <= maxKeyValue;

        #region Private Member

        private int startKey;
        private int maxKeyValue;

        #endregion
    }
}
