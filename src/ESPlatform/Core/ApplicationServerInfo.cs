using System;
using ESBasic.Helpers;
using System.Drawing;
using ESFramework;

namespace ESPlatform.Core
{
    [Serializable]
    public class ApplicationServerInfo : ServerConfiguration
    {
        public ApplicationServerInfo()
        {
        }

        public ApplicationServerInfo(ServerConfiguration config)
            : base(config.IP, config.Port, config.ServerID)
        {
        }

        private IApplicationCallbackService callback;
        internal IApplicationCallbackService GetCallbackService()
        {
            return callback;
        }
        internal void SetCallbackService(IApplicationCallbackService value)
        {
            callback = value;
        }

        private ApplicationServerState state;
        /// <summary>
        /// Read-only to outside callers; only code in this assembly changes it, through SetState.
        /// </summary>
        public ApplicationServerState State
        {
            get { return state; }
        }
        internal void SetState(ApplicationServerState s)
        {
            state = s;
        }

        private DateTime startTime;
        public DateTime StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }
        
        
        private Performance performance = new Performance();
        internal Performance GetPerformance()
        {
            return performance;
        }
        internal void SetPerformance(Performance value)
        {
            performance = value;
        }

        private int onlineUserCount;
        public int OnlineUserCount
        {
            get { return onlineUserCount; }
            set { onlineUserCount = value; }
        }

        /// <summary>
        /// The latest reading the platform stored (UpdatePerformance); before the first one, zero
        /// usage stamped with the creation time. CpuUsage and MemoryUsage read the same reading.
        /// </summary>
        public DateTime LastUpdateTime
        {
            get { return performance.LastUpdateTime; }
        }

        public float CpuUsage
        {
            get { return GetPerformance().CpuUsage; }
        }

        public float MemoryUsage
        {
            get { return GetPerformance().MemoryUsage; }
        }

        public string Address
        {
            get {return string.Format("http://{0}:{1}",IP,Port);}
        }

        private float avgCpuUsage;
        public float AverageCpuUsage
        {
            get { return avgCpuUsage; }
            set { avgCpuUsage = value; }
        }

        private bool succeedToLinkDatabaseLastTime = false;
        /// <summary>
        /// Stays false until SetCallbackSucceed is called, and reports only the most recently
        /// recorded outcome.
        /// </summary>
        public bool CallbackSucceed
        {
            get { return succeedToLinkDatabaseLastTime; }
        }
        internal void SetCallbackSucceed(bool succeed)
        {
            this.succeedToLinkDatabaseLastTime = succeed;
        }

        private Image tokenImage;
        public Image TokenImage
        {
            get { return tokenImage; }
            set { tokenImage = value; }
        }
    }
}
