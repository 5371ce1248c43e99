using System;
using KGDZCOert9NXtG60hVw;
using MvEMkjewo8IiAHdHnXL;

namespace ChannelSettings
{
    /// <summary>
    /// Mode and Enabled use getter and setter method pairs; Options has only a getter.
    /// </summary>
    internal interface IChannelSettings : IDisposable, ConnectionSource
    {
        Modes.ClientKind Mode();

        void Mode(Modes.ClientKind p0);

        bool Enabled();

        void Enabled(bool p0);

        BusyCheckableChannel Options();
    }
}
