using System;

namespace ESPlatform
{
    /// <summary>
    /// 性能实时数据. 
    /// </summary>
    [Serializable]
    public class Performance
    {
        /// <summary>
        /// 占用处理器（CPU）的时间百分比.
        /// </summary>
        private float cpuUsage;
        public float CpuUsage
        {
            get { return cpuUsage; }
            set { cpuUsage = value; }
        }

        /// <summary>
        /// 占用内存的百分比. 
        /// </summary>
        private float memoryUsage;
        public float MemoryUsage
        {
            get { return memoryUsage; }
            set { memoryUsage = value; }
        }

        /// <summary>
        /// 最近一次数据更新的时间. 
        /// </summary>
        private DateTime lastUpdateTime;
        public DateTime LastUpdateTime
        {
            get { return lastUpdateTime; }
            set { lastUpdateTime = value; }
        }

        /// <summary>
        /// Stamps LastUpdateTime with local time so a new reading never carries DateTime.MinValue;
        /// both usages start at 0.
        /// </summary>
        public Performance()
        {
            this.lastUpdateTime = DateTime.Now;
        }

        /// <summary>
        /// Usages are stored as given, with no check that they lie within 0 to 100.
        /// </summary>
        public Performance(float _cpuUsage, float _memoryUsage)
        {
            this.cpuUsage = _cpuUsage;
            this.memoryUsage = _memoryUsage;
            this.lastUpdateTime = DateTime.Now;
        }
    }
}
