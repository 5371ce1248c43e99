using System;

namespace ESPlus.Rapid
{
    public interface IP2PServer:IDisposable
    {
        /// <summary>
        /// Needs only a UDP port; release it through Dispose.
        /// </summary>
        void Initialize(int udpPort);
    }
}
