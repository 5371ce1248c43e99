// Stands in for the lost contract every network engine (TCP channel, UDP channel) exposes: its
// settings as getter/setter pairs, start-up, shut-down and its events. The Assign setters and
// imethod_16 do what their Set twins do; each engine maps both onto its own members. imethod_16
// keeps its name: the server engine installs its expiry stand-in through it.
using System.Net;
using ESBasic;
using ESBasic.Loggers;
using ChannelHost;
using ChannelModels;
using Modes;
using Sessions5;
using Status;

namespace MvEMkjewo8IiAHdHnXL
{
    internal interface ConnectionSource
    {
        /// <summary>How the engine's contracts are encoded.</summary>
        ClientKind GetMode();

        int Port { get; }

        /// <summary>Sets the port the engine binds to.</summary>
        void SetPort(int port);

        /// <summary>Sets the address the engine binds to (null: any).</summary>
        void SetBindingAddress(string address);

        IAgileLogger GetLogger();

        IAgileLogger EsfLogger { set; }

        /// <summary>Socket receive buffer size.</summary>
        int GetReceiveBufferSize();

        void SetReceiveBufferSize(int size);

        /// <summary>Socket send buffer size.</summary>
        int GetSendBufferSize();

        void SetSendBufferSize(int size);

        /// <summary>Longest message the engine accepts.</summary>
        int GetMaxMessageLength();

        void AssignMaxMessageLength(int length);

        IChannelHost GetChannelHost();

        void imethod_16(IChannelHost host);

        ChannelCodec GetCodec();

        void AssignCodec(ChannelCodec codec);

        void SetCodec(ChannelCodec codec);

        void SetChannelHost(IChannelHost host);

        void SetMaxMessageLength(int length);

        void Initialize();

        void Shutdown();

        /// <summary>Adds a handler run once the engine is disposed.</summary>
        void AddDisposedHandler(CbGeneric<ConnectionSource> handler);

        event CbGeneric<IPacket> MessageReceived;

        event CbGeneric<IPEndPoint, ConnectionState> InvalidMessageReceived;
    }
}
