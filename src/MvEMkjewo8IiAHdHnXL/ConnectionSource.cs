// Stands in for the lost contract every network engine (TCP channel, UDP channel) exposes: its
// settings as getter/setter pairs, start-up, shut-down and its events. The numbered members keep
// the names their callers use; each engine maps them onto its own members.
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
        ClientKind imethod_1();

        int Port { get; }

        /// <summary>Sets the port the engine binds to.</summary>
        void imethod_5(int port);

        /// <summary>Sets the address the engine binds to (null: any).</summary>
        void imethod_7(string address);

        IAgileLogger imethod_8();

        IAgileLogger EsfLogger { set; }

        /// <summary>Socket receive buffer size.</summary>
        int imethod_9();

        void imethod_10(int size);

        /// <summary>Socket send buffer size.</summary>
        int imethod_11();

        void imethod_12(int size);

        /// <summary>Longest message the engine accepts.</summary>
        int imethod_13();

        void imethod_14(int length);

        IChannelHost imethod_15();

        void imethod_16(IChannelHost host);

        ChannelCodec imethod_17();

        void TyBbjaUfki2(ChannelCodec codec);

        void SetCodec(ChannelCodec codec);

        void SetChannelHost(IChannelHost host);

        void SetMaxMessageLength(int length);

        void Initialize();

        void Shutdown();

        /// <summary>Adds a handler run once the engine is disposed.</summary>
        void PEA6F3lef7i(CbGeneric<ConnectionSource> handler);

        event CbGeneric<IPacket> MessageReceived;

        event CbGeneric<IPEndPoint, ConnectionState> InvalidMessageReceived;
    }
}
