// Stand-in for the ESBasic library: tells whether a named application instance is already running.
using System.Collections.Generic;
using System.Threading;

namespace ESBasic.Helpers
{
    public static class ApplicationHelper
    {
        private static readonly List<Mutex> held = new List<Mutex>();

        /// <summary>
        /// True when a process already holds the instance name; otherwise the name is taken for this
        /// process (kept until it exits) and false is returned.
        /// </summary>
        public static bool IsAppInstanceExist(string instanceName)
        {
            bool createdNew;
            Mutex mutex = new Mutex(false, instanceName, out createdNew);
            if (!createdNew)
            {
                mutex.Close();
                return true;
            }
            lock (held)
            {
                held.Add(mutex);
            }
            return false;
        }
    }
}
