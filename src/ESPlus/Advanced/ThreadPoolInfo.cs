using System.Threading;

namespace ESPlus.Advanced
{
    // Own engine type, written from its callers: a snapshot of the .NET thread pool, taken when
    // it is built.
    public class ThreadPoolInfo
    {
        public ThreadPoolInfo()
        {
            int worker, io;
            ThreadPool.GetMaxThreads(out worker, out io);
            this.MaxWorkerThreads = worker;
            this.MaxIOThreads = io;
            ThreadPool.GetAvailableThreads(out worker, out io);
            this.AvailableWorkerThreads = worker;
            this.AvailableIOThreads = io;
            ThreadPool.GetMinThreads(out worker, out io);
            this.MinWorkerThreads = worker;
            this.MinIOThreads = io;
        }

        public int MaxWorkerThreads { get; private set; }
        public int MaxIOThreads { get; private set; }
        public int AvailableWorkerThreads { get; private set; }
        public int AvailableIOThreads { get; private set; }
        public int MinWorkerThreads { get; private set; }
        public int MinIOThreads { get; private set; }
    }
}
