// Stands in for the lost stream-style TCP client channel built on BaseTcpChannel: once connected it
// reads frames (a header the codec parses, then the body the header announces) on a background
// thread and hands each one to BaseTcpChannel; a bad frame is reported and drops the link. The
// frame checks follow the server side's reader (Networking.Transport.StreamReceiver).
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Messaging.Bodies;
using Messaging.Buffers;
using Modes;
using Networking.Utilities;
using Status;
using Wire;

namespace SocketChannel
{
    internal sealed class StreamTcpChannel : BaseTcpChannel
    {
        public override ClientKind GetSessionInfo()
        {
            return ClientKind.Stream;
        }

        protected override void OnChannelOpened()
        {
            NetworkStream current = (NetworkStream)this.stream;
            Thread reader = new Thread(delegate () { this.ReadFrames(current); });
            reader.IsBackground = true;
            reader.Start();
        }

        private void ReadFrames(NetworkStream current)
        {
            IPacketBody body = this.GetCodec() as IPacketBody;
            IPEndPoint remote = this.GetRemoteEndPoint() == null ? null : this.GetRemoteEndPoint().EndPoint;
            if (body == null)
            {
                this.GetLogger().Log(new InvalidOperationException("The channel's codec cannot read stream frames."), GetType().ToString() + ".ReadFrames", ESBasic.Loggers.ErrorLevel.High);
                this.HandleDisconnect(current, true);
                return;
            }
            int headerSize = body.GetBodyVersion();
            byte[] headerBuffer = new byte[headerSize];
            try
            {
                while (!this.IsDisposing() && object.ReferenceEquals(current, this.stream))
                {
                    NetworkHelper2.CopyStream(current, headerBuffer, 0, headerSize);
                    IBufferChunk header = body.CreateBufferChunk(headerBuffer, 0);
                    int max = this.GetBufferSize();
                    bool valid = header != null
                        && header.GetChunkByte() == body.GetBodyType()
                        && header.GetChunkLength() >= 0
                        && (max <= 0 || headerSize + header.GetChunkLength() <= max);
                    if (!valid)
                    {
                        ConnectionState state;
                        if (header == null)
                        {
                            state = ConnectionState.InvalidHeader;
                        }
                        else if (header.GetChunkByte() == body.GetBodyType())
                        {
                            state = ConnectionState.MessageTooLong;
                        }
                        else
                        {
                            state = ConnectionState.VersionMismatch;
                        }
                        this.RaiseInvalidMessage(remote, state);
                        this.HandleDisconnect(current, true);
                        return;
                    }
                    byte[] data = null;
                    if (header.GetChunkLength() > 0)
                    {
                        data = NetworkHelper2.ReadStreamBytes(current, header.GetChunkLength());
                    }
                    this.RaiseMessageReceived(new InboundMessage(header, data, 0, remote));
                }
            }
            catch (Exception ex)
            {
                if (!(ex is System.IO.IOException || ex is ObjectDisposedException))
                {
                    this.GetLogger().Log(ex, GetType().ToString() + ".ReadFrames", ESBasic.Loggers.ErrorLevel.High);
                }
                this.HandleDisconnect(current, true);
            }
        }
    }
}
