#pragma warning disable

namespace Scheduling3
{
    class SchedulerFacade
    {
        public static void ScheduleIfPending(object task, object state)
        {
            // The cast fails unless task is an ITaskRunner; a running task is not registered.
            if (!((TaskRunner.ITaskRunner)task).IsRunning())
                PageCaching.PageCache.RegisterPage(task, state);
        }

        public static void ScheduleDelayed(object task, object state, long delay, bool option)
        {
            // option is not used here.
            PageCaching.PageCache.StorePage(task, state, delay);
        }

        public static void CancelScheduled(object task)
        {
            PageCaching.PageCache.RemovePage(task);
        }
    }
}
