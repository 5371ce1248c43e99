namespace ESPlatform.Core
{
    // Own engine type, written from its callers: the load an application server reports to the
    // platform (CPU usage, free memory and the number of users online).
    public class PerformanceContract
    {
        public PerformanceContract()
        {
        }

        public PerformanceContract(float cpuUsage, float memoryUsage, int onlineCount)
        {
            this.CpuUsage = cpuUsage;
            this.MemoryUsage = memoryUsage;
            this.OnlineCount = onlineCount;
        }

        public float CpuUsage { get; set; }
        public float MemoryUsage { get; set; }
        public int OnlineCount { get; set; }
    }
}
