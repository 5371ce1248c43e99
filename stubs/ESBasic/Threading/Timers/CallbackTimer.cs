// Stand-in for the ESBasic library: calls callbacks once their delay has passed.
using System;
using System.Collections.Generic;
using ESBasic.Threading.Engines;

namespace ESBasic.Threading.Timers
{
    /// <summary>
    /// AddCallback(n, cb, arg) calls cb(arg) once, about n seconds later, on the timer's thread.
    /// The timer looks for due callbacks every DetectSpanInSecs seconds between Start and Stop.
    /// </summary>
    public class CallbackTimer<T> : BaseCycleEngine
    {
        private readonly List<Entry> entries = new List<Entry>();
        private readonly object locker = new object();

        public void AddCallback(int delayInSecs, CbGeneric<T> callback, T arg)
        {
            lock (this.locker)
            {
                this.entries.Add(new Entry { Due = DateTime.Now.AddSeconds(delayInSecs), Callback = callback, Arg = arg });
            }
        }

        protected override bool DoDetect()
        {
            List<Entry> due = new List<Entry>();
            DateTime now = DateTime.Now;
            lock (this.locker)
            {
                for (int i = this.entries.Count - 1; i >= 0; i--)
                {
                    if (this.entries[i].Due > now) continue;
                    due.Insert(0, this.entries[i]);
                    this.entries.RemoveAt(i);
                }
            }
            foreach (Entry entry in due)
            {
                try
                {
                    entry.Callback(entry.Arg);
                }
                catch (Exception ee)
                {
                    System.Diagnostics.Trace.WriteLine(ee);
                }
            }
            return true;
        }

        private class Entry
        {
            public DateTime Due;
            public CbGeneric<T> Callback;
            public T Arg;
        }
    }
}
