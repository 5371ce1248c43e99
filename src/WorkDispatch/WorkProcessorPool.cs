using System.Web;

namespace WorkDispatch
{
    /// <summary>
    /// Hands each queued packet to the supplied callback on one of the engine's worker threads.
    /// </summary>
    class WorkProcessorPool:ESBasic.Threading.Engines.IWorkProcesser<PacketContract.IPacketContract>
    {
        /// <summary>
        /// 工作引擎
        /// </summary>
        private ESBasic.Threading.Engines.WorkerEngine<PacketContract.IPacketContract> engine;

        /// <summary>
        /// 处理请求的回调。
        /// 处理请求的代理。
        /// </summary>
        private ESBasic.CbGeneric<PacketContract.IPacketContract> process;

        /// <summary>
        /// 构造引擎。
        /// </summary>
        /// <param name="threadCount"></param>
        /// <param name="process"></param>
        public WorkProcessorPool(int threadCount, ESBasic.CbGeneric<PacketContract.IPacketContract> process)
        {
            engine = new ESBasic.Threading.Engines.WorkerEngine<PacketContract.IPacketContract>();
            this.process = process;

            engine.WorkerThreadCount = threadCount;
            // The engine calls back into Process on this instance, so the pool acts as its own
            // work processor.
            engine.WorkProcesser = this;

            // Thread count and processor are set first, because the engine is initialized and
            // started with them here.
            engine.Initialize(100000);

            engine.Start();
        }

        #region IWorkProcesser 成员

        /// <summary>
        /// 处理请求。
        /// </summary>
        /// <param name="work"></param>
        public void Process(PacketContract.IPacketContract work)
        {
            // Runs on an engine worker thread, not on the thread that called Enqueue.
            this.process(work);
        }

        #endregion

        /// <summary>
        /// 添加工作。
        /// </summary>
        /// <param name="args"></param>
        public void Enqueue(PacketContract.IPacketContract args)
        {
            this.engine.AddWork(args);
        }

        /// <summary>
        /// 获取统计信息。
        /// </summary>
        /// <param name="workCount"></param>
        /// <param name="peakWorkCount"></param>
        public void GetQueueStats(out int workCount, out int peakWorkCount)
        {
            workCount = WorkProcessorPool.GetWorkCount(this.engine);

            peakWorkCount = WorkProcessorPool.GetMaxWaitWorkCount(this.engine);
        }

        /// <summary>
        /// Takes object and casts, so passing anything but this engine type throws
        /// InvalidCastException.
        /// </summary>
        internal static int GetWorkCount(object engine)
        {
            return ((ESBasic.Threading.Engines.WorkerEngine<PacketContract.IPacketContract>)engine).WorkCount;
        }

        internal static int GetMaxWaitWorkCount(object engine)
        {
            return ((ESBasic.Threading.Engines.WorkerEngine<PacketContract.IPacketContract>)engine).MaxWaitWorkCount;
        }
    }
}
