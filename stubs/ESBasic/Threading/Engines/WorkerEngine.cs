// Stand-in for the ESBasic library: a queue of work items served by a pool of worker threads.
using System;
using System.Collections.Generic;
using System.Threading;

namespace ESBasic.Threading.Engines
{
    public interface IWorkProcesser<T>
    {
        void Process(T work);
    }

    /// <summary>
    /// AddWork queues an item; WorkerThreadCount background threads hand each item to
    /// WorkProcesser.Process. The queue holds at most the capacity given to Initialize; AddWork
    /// waits while it is full. What Process throws is dropped so the worker keeps going.
    /// </summary>
    public class WorkerEngine<T>
    {
        private readonly Queue<T> queue = new Queue<T>();
        private readonly object locker = new object();
        private int capacity = int.MaxValue;
        private int maxWaitWorkCount;
        private bool started;

        public int WorkerThreadCount { get; set; }

        public IWorkProcesser<T> WorkProcesser { get; set; }

        /// <summary>Items waiting now.</summary>
        public int WorkCount
        {
            get { lock (this.locker) { return this.queue.Count; } }
        }

        /// <summary>The most items that have been waiting at once.</summary>
        public int MaxWaitWorkCount
        {
            get { lock (this.locker) { return this.maxWaitWorkCount; } }
        }

        public void Initialize(int maxQueueLength)
        {
            this.capacity = maxQueueLength > 0 ? maxQueueLength : int.MaxValue;
        }

        public void Start()
        {
            lock (this.locker)
            {
                if (this.started) return;
                this.started = true;
            }
            int count = Math.Max(1, this.WorkerThreadCount);
            for (int i = 0; i < count; i++)
            {
                Thread thread = new Thread(this.Work);
                thread.IsBackground = true;
                thread.Start();
            }
        }

        public void AddWork(T work)
        {
            lock (this.locker)
            {
                while (this.queue.Count >= this.capacity) Monitor.Wait(this.locker);
                this.queue.Enqueue(work);
                if (this.queue.Count > this.maxWaitWorkCount) this.maxWaitWorkCount = this.queue.Count;
                Monitor.PulseAll(this.locker);
            }
        }

        private void Work()
        {
            while (true)
            {
                T work;
                lock (this.locker)
                {
                    while (this.queue.Count == 0) Monitor.Wait(this.locker);
                    work = this.queue.Dequeue();
                    Monitor.PulseAll(this.locker);
                }
                try
                {
                    this.WorkProcesser.Process(work);
                }
                catch (Exception ee)
                {
                    System.Diagnostics.Trace.WriteLine(ee);
                }
            }
        }
    }
}
