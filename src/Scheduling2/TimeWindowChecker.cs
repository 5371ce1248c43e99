namespace Scheduling2
{
    using ESBasic.Loggers;
    using System;

    internal class TimeWindowChecker
    {
        private int _code;
        private bool _enabled;
        private int _interval;
        private int _counter;
        private int _errorCount;
        private DateTime _startTime;

        public TimeWindowChecker()
        {
            _code = 1661;
            _enabled = true;
            _interval = 10000;
            _counter = 0;
            _errorCount = 0;
            _startTime = DateTime.Now;
        }

        /// <summary>
        /// Always reports active; none of the fields set in the constructor are consulted.
        /// </summary>
        public bool IsActive()
        {
            return true;
        }

        /// <summary>
        /// The logger is ignored.
        /// </summary>
        public void SetLogger(IAgileLogger logger)
        {
        }
    }
}
