using System;
using System.Reflection;



namespace ESPlus.Application.CustomizeInfo
{
    public abstract class BaseInformationTypes
    {
        #region 成员

        private int startKey = 0;//起始值（包括）。
        public int StartKey
        {
            get { return startKey; }
            set { startKey = value; }
        }

        private int maxKeyValue;//最大值（包括）
        public int MaxKeyValue
        {
            get { return maxKeyValue; }
        }

        #endregion
        #region 初始化（每个继承类都必须调用）

        public void Initialize(int _startKey)
        {
            startKey = _startKey;
            Initialize();
        }

        /// <summary>
        /// Shifts values in place, so a second call adds startKey again.
        /// </summary>
        public void Initialize()
        {
            Type t = this.GetType();
            PropertyInfo[] pis = t.GetProperties(BindingFlags.Instance | BindingFlags.Public);
            // With no matching properties, the range is startKey alone.
            maxKeyValue = startKey;
            foreach (PropertyInfo pi in pis)
            {
                if (pi.PropertyType != typeof(int) //不是 linkKey类型
                    || (!pi.CanWrite)  //不可写
                    || pi.Name == Resources3.StringTable.GetString(186720))
                    continue;
                int tempValue = (int)pi.GetValue(this, null);
                // Example: startKey 1000 and properties 0, 1, 5 become 1000, 1001, 1005;
                // MaxKeyValue is 1005.
                int newKey = tempValue + startKey;
                if (newKey > maxKeyValue)
                    maxKeyValue = newKey;
                pi.SetValue(this, newKey, null);//设置新值
            }
        }


        public bool Contains(int informationType)
        {
            // Both bounds are inclusive.
            return startKey <= informationType && maxKeyValue >= informationType;
        }
        #endregion
    }
}
