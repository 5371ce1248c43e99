// Stands in for the lost scheduler behind SchedulerFacade: it runs a task now or after a delay on
// a pool thread, and drops a delayed run that has not started yet.
using System.Collections.Generic;
using System.Threading;
using TaskRunner;

namespace PageCaching
{
    internal static class PageCache
    {
        private static readonly Dictionary<object, Timer> delayed = new Dictionary<object, Timer>();

        /// <summary>Runs the task with the given state on a pool thread.</summary>
        public static void RegisterPage(object task, object state)
        {
            ThreadPool.QueueUserWorkItem(delegate { ((ITaskRunner)task).Run(state); });
        }

        /// <summary>Runs the task with the given state once, delay milliseconds from now.</summary>
        public static void StorePage(object task, object state, long delay)
        {
            lock (delayed)
            {
                RemovePageLocked(task);
                Timer timer = null;
                timer = new Timer(delegate
                {
                    lock (delayed)
                    {
                        Timer current;
                        if (!delayed.TryGetValue(task, out current) || current != timer)
                        {
                            return;
                        }
                        delayed.Remove(task);
                    }
                    timer.Dispose();
                    ((ITaskRunner)task).Run(state);
                }, null, delay < 0 ? 0 : delay, Timeout.Infinite);
                delayed[task] = timer;
            }
        }

        /// <summary>Drops the task's delayed run if it has not started.</summary>
        public static void RemovePage(object task)
        {
            lock (delayed)
            {
                RemovePageLocked(task);
            }
        }

        private static void RemovePageLocked(object task)
        {
            Timer timer;
            if (delayed.TryGetValue(task, out timer))
            {
                delayed.Remove(task);
                timer.Dispose();
            }
        }
    }
}
