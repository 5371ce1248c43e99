using ESBasic.Loggers;

namespace SOLTADEX.Server
{
    /// <summary>
    /// Every overload builds an SoltadexServerHost.MultimediaServer and returns it as
    /// IMultimediaServer. They differ only in how logging is supplied.
    /// </summary>
    public static class MultimediaServerFactory
    {
        public static IMultimediaServer CreateMultimediaServer(int port, IUserVerifier userVerifier, SOLTADEXConfiguration config, bool securityLogEnabled)
        {
            return new SoltadexServerHost.MultimediaServer(port, userVerifier, config, securityLogEnabled);
        }

        /// <summary>
        /// Logging goes to the given file path.
        /// </summary>
        public static IMultimediaServer CreateMultimediaServer(int port, IUserVerifier userVerifier, SOLTADEXConfiguration config, bool securityLogEnabled, string logFilePath)
        {
            return new SoltadexServerHost.MultimediaServer(port, userVerifier, config, securityLogEnabled, logFilePath);
        }

        /// <summary>
        /// Logging goes through a caller-supplied IAgileLogger.
        /// </summary>
        public static IMultimediaServer CreateMultimediaServer(int port, IUserVerifier userVerifier, SOLTADEXConfiguration config, bool securityLogEnabled, IAgileLogger logger)
        {
            return new SoltadexServerHost.MultimediaServer(port, userVerifier, config, securityLogEnabled, logger);
        }
    }
}
