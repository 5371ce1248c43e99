// Stand-in for the ESBasic library: the security (user connection) logger and its file-backed form.
namespace ESBasic.Loggers
{
    public interface ISecurityLogger
    {
        void Log(string userID, string address, string msg, string detail);
    }

    /// <summary>Writes security records through an IAgileLogger (a FileAgileLogger puts them in its file).</summary>
    public class SecurityFileLogger : ISecurityLogger
    {
        private readonly IAgileLogger logger;

        public SecurityFileLogger(IAgileLogger logger)
        {
            this.logger = logger;
        }

        public void Log(string userID, string address, string msg, string detail)
        {
            this.logger.LogWithTime(string.Format("[Security] user={0} address={1} {2} {3}", userID, address, msg, detail));
        }
    }
}
