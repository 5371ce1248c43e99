// Stand-in for the ESBasic library: raises events handler by handler, logging what a handler throws.
using System;
using System.Threading;
using ESBasic.Loggers;

namespace ESBasic.Helpers
{
    /// <summary>
    /// Calls every handler of an event in turn. An exception from one handler is logged (with the
    /// publisher's name and the event's name) and does not stop the others. The Asyn forms call
    /// each handler on a thread-pool thread and return at once.
    /// </summary>
    public class EventSafeTrigger
    {
        private readonly string publisherName;

        public EventSafeTrigger(IAgileLogger logger, string publisherName)
        {
            this.AgileLogger = logger;
            this.publisherName = publisherName;
        }

        public IAgileLogger AgileLogger { get; set; }

        public void Action(string eventName, Delegate handler)
        {
            this.Raise(eventName, handler, false, h => h.DynamicInvoke());
        }

        public void Action<T>(string eventName, CbGeneric<T> handler, T obj)
        {
            this.Raise(eventName, handler, false, h => ((CbGeneric<T>)h)(obj));
        }

        public void Action<T1, T2>(string eventName, CbGeneric<T1, T2> handler, T1 obj1, T2 obj2)
        {
            this.Raise(eventName, handler, false, h => ((CbGeneric<T1, T2>)h)(obj1, obj2));
        }

        public void ActionAsyn<T>(string eventName, CbGeneric<T> handler, T obj)
        {
            this.Raise(eventName, handler, true, h => ((CbGeneric<T>)h)(obj));
        }

        public void ActionAsyn<T1, T2>(string eventName, CbGeneric<T1, T2> handler, T1 obj1, T2 obj2)
        {
            this.Raise(eventName, handler, true, h => ((CbGeneric<T1, T2>)h)(obj1, obj2));
        }

        private void Raise(string eventName, Delegate handler, bool asyn, Action<Delegate> call)
        {
            if (handler == null) return;
            foreach (Delegate single in handler.GetInvocationList())
            {
                Delegate one = single;
                if (asyn) ThreadPool.QueueUserWorkItem(state => this.CallOne(eventName, one, call));
                else this.CallOne(eventName, one, call);
            }
        }

        private void CallOne(string eventName, Delegate one, Action<Delegate> call)
        {
            try
            {
                call(one);
            }
            catch (Exception ee)
            {
                Exception real = ee is System.Reflection.TargetInvocationException && ee.InnerException != null ? ee.InnerException : ee;
                IAgileLogger logger = this.AgileLogger;
                if (logger != null)
                {
                    logger.Log(real, string.Format("{0}.{1} handler {2}.{3}", this.publisherName, eventName,
                        one.Method.DeclaringType, one.Method.Name), ErrorLevel.Standard);
                }
            }
        }
    }

    public static class EventHelper
    {
        /// <summary>Raises the event on thread-pool threads; what a handler throws goes to the logger.</summary>
        public static void SpringEventSafelyAsyn<T>(IAgileLogger logger, string eventPath, CbGeneric<T> handler, T obj)
        {
            new EventSafeTrigger(logger, eventPath).ActionAsyn<T>(eventPath, handler, obj);
        }
    }
}
