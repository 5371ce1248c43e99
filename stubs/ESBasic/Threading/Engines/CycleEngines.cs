// Stand-in for the ESBasic library: engines that run a detection step over and over on their own thread.
using System;
using System.Threading;

namespace ESBasic.Threading.Engines
{
    /// <summary>
    /// Runs DoDetect on a background thread, then waits DetectSpanInSecs seconds, and again,
    /// until Stop is called or DoDetect returns false. A span of 0 runs the cycles back to back.
    /// </summary>
    public abstract class BaseCycleEngine
    {
        private readonly object locker = new object();
        private readonly ManualResetEvent stopEvent = new ManualResetEvent(false);
        private Thread thread;

        public int DetectSpanInSecs { get; set; }

        public virtual void Start()
        {
            lock (this.locker)
            {
                if (this.thread != null) return;
                this.stopEvent.Reset();
                this.thread = new Thread(this.Run);
                this.thread.IsBackground = true;
                this.thread.Start();
            }
        }

        /// <summary>Asks the cycle to end and waits for a cycle in progress (unless called from the cycle itself).</summary>
        public virtual void Stop()
        {
            Thread running;
            lock (this.locker)
            {
                running = this.thread;
                this.thread = null;
                this.stopEvent.Set();
            }
            if (running != null && running != Thread.CurrentThread) running.Join();
        }

        /// <summary>One cycle of work; false ends the engine.</summary>
        protected abstract bool DoDetect();

        private void Run()
        {
            while (!this.stopEvent.WaitOne(0))
            {
                bool goOn;
                try
                {
                    goOn = this.DoDetect();
                }
                catch (Exception ee)
                {
                    // A failing cycle does not end the engine; the next one runs as planned.
                    System.Diagnostics.Trace.WriteLine(ee);
                    goOn = true;
                }
                if (!goOn) break;
                int span = this.DetectSpanInSecs;
                if (span > 0 && this.stopEvent.WaitOne(span * 1000)) break;
            }
            lock (this.locker)
            {
                if (this.thread == Thread.CurrentThread) this.thread = null;
            }
        }
    }

    /// <summary>The work an AgileCycleEngine does each cycle; false ends the engine.</summary>
    public interface IEngineActor
    {
        bool EngineAction();
    }

    /// <summary>A cycle engine whose step is an IEngineActor's EngineAction.</summary>
    public class AgileCycleEngine : BaseCycleEngine
    {
        private readonly IEngineActor actor;

        public AgileCycleEngine(IEngineActor actor)
        {
            this.actor = actor;
        }

        protected override bool DoDetect()
        {
            return this.actor.EngineAction();
        }
    }
}
