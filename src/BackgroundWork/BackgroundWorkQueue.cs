#pragma warning disable
using System;
using System.Collections.Generic;
using System.Threading;

namespace BackgroundWork
{
    /// <summary>
    /// One worker thread runs enqueued tasks one at a time, sleeping until Enqueue signals it.
    /// </summary>
    class BackgroundWorkQueue : IDisposable
    {
        private Thread thread;
        private EventWaitHandle wait;
        private List<TaskRunner.ITaskRunner> Tasks;
        private DateTime _lastEnqueueTime;

        public int GetPendingCount() => Tasks.Count;

        public DateTime GetLastEnqueueTime() => _lastEnqueueTime;

        private bool stop = false;

        private bool _running;

        public bool IsRunning() => _running;

        public BackgroundWorkQueue()
        {
            Tasks = new List<TaskRunner.ITaskRunner>();
            wait = new AutoResetEvent(false);
            thread = new Thread(CheckDoThread);
            // Background, so the worker never keeps the process alive.
            thread.IsBackground = true;
            thread.Start();
        }

        void CheckDoThread()
        {
            TaskRunner.ITaskRunner task;
            while (true)
            {
                wait.WaitOne();
                _running = true;
                // Checked on each wake and before each task, so Dispose ends the loop.
                if (stop == true) return;
                try
                {
                    while (Tasks.Count > 0)
                    {
                        // A task that throws is ignored, so the rest still run.
                        try
                        {
                            if (stop) return;
                            // Records when the current task starts; GetBacklogWeight measures from
                            // here.
                            _lastEnqueueTime = DateTime.Now;
                            task = GetTask();
                            if (task != null)
                                task.Run(task.Tag);
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                }
                finally
                {
                    _running = false;
                    lock (Tasks)
                    {
                        if (Tasks.Count == 0) wait.Reset();
                    }
                }
            }
        }

        private TaskRunner.ITaskRunner GetTask()
        {
            TaskRunner.ITaskRunner r;
            lock (Tasks)
            {
                if (Tasks.Count > 0)
                {
                    // Takes the last item, so the newest task runs first.
                    r = Tasks[Tasks.Count - 1];
                    Tasks.RemoveAt(Tasks.Count - 1);
                    return r;
                }
            }
            return null;
        }

        public void Enqueue(TaskRunner.ITaskRunner task)
        {
            if (task == null) return;
            // A task already waiting is not added twice.
            lock (Tasks)
            {
                if (Tasks.Contains(task)) return;
                Tasks.Add(task);
            }

            wait.Set();
        }

        public void Dispose()
        {
            stop = true;
            if (thread == null) return;
            try
            {
                wait.Set();
                thread.Abort();
                thread = null;
                wait.Close();
                wait = null;
            }
            catch (Exception ex)
            {
            }
        }

        public long GetBacklogWeight()
        {
            if (!IsRunning()) return 0;
            // Milliseconds since the current task started times tasks waiting, e.g. 2000 ms with 3
            // waiting gives 6000; 0 while idle.
            return ((long)(DateTime.Now - GetLastEnqueueTime()).TotalMilliseconds) * GetPendingCount();
        }
    }
}
