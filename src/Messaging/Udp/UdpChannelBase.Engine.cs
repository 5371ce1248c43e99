// The engine contracts of UdpChannelBase (ConnectionSource, IChannelSettings), mapped onto the
// channel's own properties; the numbered names are the ones the callers of the contract use.
using ESBasic;
using ESBasic.Loggers;
using ChannelHost;
using ChannelSettings;
using Modes;
using MvEMkjewo8IiAHdHnXL;
using Sessions5;

namespace Messaging.Udp
{
    internal abstract partial class UdpChannelBase
    {
        ClientKind ConnectionSource.GetMode() { return this.Mode; }

        void ConnectionSource.SetPort(int port) { this.ListenPort = port; }

        void ConnectionSource.SetBindingAddress(string address) { this.Label = address; }

        IAgileLogger ConnectionSource.GetLogger() { return this.Logger; }

        int ConnectionSource.GetReceiveBufferSize() { return this.ReceiveBufferSize; }

        void ConnectionSource.SetReceiveBufferSize(int size) { this.ReceiveBufferSize = size; }

        int ConnectionSource.GetSendBufferSize() { return this.SendBufferSize; }

        void ConnectionSource.SetSendBufferSize(int size) { this.SendBufferSize = size; }

        int ConnectionSource.GetMaxMessageLength() { return this.MaxMessageSize; }

        void ConnectionSource.AssignMaxMessageLength(int length) { this.MaxMessageSize = length; }

        IChannelHost ConnectionSource.GetChannelHost() { return this.Codec; }

        void ConnectionSource.imethod_16(IChannelHost host) { this.Codec = host; }

        ChannelCodec ConnectionSource.GetCodec() { return this.PeerInfo; }

        void ConnectionSource.AssignCodec(ChannelCodec codec) { this.PeerInfo = codec; }

        void ConnectionSource.SetCodec(ChannelCodec codec) { this.PeerInfo = codec; }

        void ConnectionSource.SetChannelHost(IChannelHost host) { this.Codec = host; }

        void ConnectionSource.SetMaxMessageLength(int length) { this.MaxMessageSize = length; }

        void ConnectionSource.Shutdown() { this.Dispose(); }

        void ConnectionSource.AddDisposedHandler(CbGeneric<ConnectionSource> handler) { this.AddClosedListener(handler); }

        ClientKind IChannelSettings.Mode() { return this.Mode; }

        void IChannelSettings.Mode(ClientKind mode) { this.Mode = mode; }

        bool IChannelSettings.Enabled() { return this.Enabled; }

        void IChannelSettings.Enabled(bool enabled) { this.Enabled = enabled; }
    }
}
