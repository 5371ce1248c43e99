using ESBasic;
using ESPlatform.Server;
using ESPlus.Rapid;

namespace ESPlatform.Rapid
{
    // Own engine type, written from its callers: a server engine that is a node of the platform cluster.
    public interface IPlatformRapidServerEngine : IRapidServerEngine
    {
        /// <summary>
        /// Raised when the link to the platform is lost.
        /// </summary>
        event CbGeneric PlatformConnectionInterrupted;

        /// <summary>
        /// Raised when the link to the platform is up and logged on again.
        /// </summary>
        event CbGeneric PlatformRelogonCompleted;

        bool PlatformConnected { get; }
        ICallbackHandler CallbackHandler { set; }
    }
}
