// Stand-in for the ESBasic library: a logger that discards everything.
using System;

namespace ESBasic.Loggers
{
    public class EmptyAgileLogger : IAgileLogger
    {
        public void Log(Exception ee, string location, ErrorLevel level) { }
        public void Log(string errorType, string msg, string location, ErrorLevel level) { }
        public void LogWithTime(string msg) { }
    }
}
