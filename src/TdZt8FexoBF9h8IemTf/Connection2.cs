// Stands in for the lost contract of a client-side TCP engine: its link state, automatic
// reconnection and the events around it (implemented by BaseTcpChannel).
using System;
using ESBasic;
using Socks5Proxy;

namespace TdZt8FexoBF9h8IemTf
{
    internal interface Connection2 : IDisposable
    {
        bool Connected { get; }

        /// <summary>Whether a write is still in flight.</summary>
        bool IsBusy();

        bool AutoReconnect { get; set; }

        event CbGeneric ConnectionInterrupted;

        event CbGeneric ConnectionRebuildStart;

        event CbGeneric ConnectionRebuildSucceed;

        event CbGeneric ConnectionRebuildFailure;

        void AddRebuildSucceededHandler(CbGeneric handler);

        void SetProxy(Socks5Client proxy);

        void CloseConnection();
    }
}
