using System;
using System.Text;
using System.Reflection;
namespace SOLTADEX.Communication.Plus.Application.CustomizeInfo
{
    /// <summary>
    /// Each message type is an offset that Initialize moves past StartKey.
    /// </summary>
    public abstract class BaseInformationTypes
    {
        int startKey; //终止信息类型是 startKey + 后面已定义的类型
        int maxKeyValue;//最大允许值

        public int StartKey
        {
            get { return startKey; }
            set { startKey = value; }
        }

        public int MaxKeyValue
        {
            get { return maxKeyValue; }
        }

        /// <summary>
        /// 初始化。以后增加的信息类型放在这个函数后面。
        /// </summary>
        public void Initialize()
        {
            maxKeyValue = startKey;
            Type t = this.GetType();
            PropertyInfo[] properties = t.GetProperties(BindingFlags.Instance | BindingFlags.Public);
            PropertyInfo[] array = properties;
            //循环每一个属性
            for (int i = 0; i < properties.Length; i++)
            {
                // Only writable public int properties are shifted; the one named by the string
                // table entry is skipped, and so is this base class's own StartKey.
                if (array[i].CanWrite && array[i].PropertyType == typeof(int) && array[i].Name != Resources3.StringTable.GetString(186720) && array[i].DeclaringType != typeof(BaseInformationTypes))
                {
                    int tempInt = (int)array[i].GetValue(this, null);
                    // Example: StartKey 1000 and a value of 5 give 1005, which becomes MaxKeyValue
                    // if it is the largest.
                    int newInt = tempInt + startKey;
                    if (newInt > maxKeyValue)
                    {
                        maxKeyValue = newInt;
                    }
                    // The shifted value is written back, so set StartKey first and call Initialize
                    // once; a second call shifts again.
                    array[i].SetValue(this, newInt, null);
                }
            }
        }

        protected BaseInformationTypes()
        {
            startKey = 0;
            maxKeyValue = 0;
        }

        /// <summary>
        /// 判断消息类型是否属于这个模块
        /// </summary>
        /// <param name="informationType"></param>
        /// <returns></returns>
        public bool Contains(int informationType)
        {
            // Both ends are inclusive, and the range holds only after Initialize has run.
            return startKey <= informationType && informationType <= maxKeyValue;
        }
    }//end class
}
