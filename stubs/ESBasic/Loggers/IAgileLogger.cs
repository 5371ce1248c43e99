// Stand-in for the ESBasic library: the logger interface and the error levels.
using System;

namespace ESBasic.Loggers
{
    public enum ErrorLevel
    {
        Standard = 0,
        High = 1
    }

    public interface IAgileLogger
    {
        void Log(Exception ee, string location, ErrorLevel level);
        void Log(string errorType, string msg, string location, ErrorLevel level);
        void LogWithTime(string msg);
    }
}
