namespace Networking.Transport
{
    using System;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using ESBasic.Loggers;

    /// <summary>
    /// Receives framed packets from each client stream: a fixed-size header is read and checked,
    /// then its body is read, and the message is either queued or handled before the next read is
    /// posted.
    /// </summary>
    internal class StreamReceiver : Protocols.ProtocolSessionBase
    {
        private object session;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public override Modes.ClientKind GetMode()
        {
            return Modes.ClientKind.Stream;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public override void SetSession(Sessions5.ChannelCodec codec)
        {
            // Only codecs that also implement IPacketBody are accepted, so the session is always
            // either unset or an IPacketBody that the static helpers below can cast.
            Messaging.Bodies.IPacketBody body = (object)codec as Messaging.Bodies.IPacketBody;
            if (body == null)
            {
                throw new System.ArgumentException(Resources3.StringTable.GetString(191362));
            }

            session = body;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public override Sessions5.ChannelCodec GetSession()
        {
            return (Sessions5.ChannelCodec)session;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override ClientSession2.IUserSession CreateConnection(System.Net.Sockets.NetworkStream stream, System.Net.IPEndPoint endPoint)
        {
            // Each connection's buffer is sized by the same session value used as the header size,
            // so a full header always fits in it.
            ClientSession2.IUserSession connection = new Networking.Client.ClientConnection(stream, endPoint, GetBufferSize(session), Settings);
            return connection;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Initialize()
        {
            // A null message means the check passed or was skipped because VerifyLicense is false.
            string licenseMessage = null;
            if (VerifyLicense)
            {
                licenseMessage = (string)ResolveText(CreateDefaultKey());
            }

            // Any licence message stops start-up before base.Initialize, so no receiving begins.
            if (licenseMessage != null)
            {
                throw new System.Exception((string)FormatMessage(Resources3.StringTable.GetString(191460), licenseMessage));
            }

            base.Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override void BeginReceive(ClientSession2.IUserSession userSession)
        {
            try
            {
                Networking.Client.ClientConnection connection = (Networking.Client.ClientConnection)(object)userSession;
                // The first read asks for exactly one header at offset 0; the rest of the packet
                // is read in ReadMessage.
                BeginReadStream(GetStream(userSession), GetBuffer(connection), 0, GetBufferSize(session), new System.AsyncCallback(OnReceiveCompleted), userSession);
            }
            catch (System.Exception ex)
            {
                if (ex is System.IO.IOException || ex is System.ObjectDisposedException)
                {
                    CloseConnection(userSession, Closing.CloseReason.Disconnected);
                }
                else
                {
                    LogError(Logger, ex, Resources3.StringTable.GetString(191602), ESBasic.Loggers.ErrorLevel.High);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Wire.InboundMessage ReadMessage(System.IAsyncResult result)
        {
            Networking.Client.ClientConnection connection = (Networking.Client.ClientConnection)GetAsyncState(result);
            int received = EndReadStream(GetConnectionStream(connection), result);
            // With the standard Stream contract, EndRead returning 0 means the peer closed the
            // stream, so nothing is parsed.
            if (received == 0)
            {
                CloseConnection(connection, Closing.CloseReason.Disconnected);
                return null;
            }

            // A read may return part of a header. For example, with a header size of 8 and 3 bytes
            // received, the remaining 5 bytes are read into the buffer starting at offset 3.
            int headerSize = GetBufferSize(session);
            int remaining = headerSize - received;
            CopyBuffer(GetConnectionStream(connection), GetBuffer(connection), received, remaining);
            Messaging.Buffers.IBufferChunk header = (Messaging.Buffers.IBufferChunk)ReadPacket(session, GetBuffer(connection), 0);

            // The header must parse, carry the expected type byte, and fit the limit together with
            // its body. For example, an 8-byte header plus a 100-byte body is 108, which passes a
            // limit of 1024.
            bool valid = header != null
                && GetFlags(header) == GetVersion(session)
                && headerSize + GetPacketLength(header) <= GetMaxMessageLength();
            if (!valid)
            {
                Status.ConnectionState state;
                // Null is tested first because the other branches read from the header.
                if (header == null)
                {
                    state = Status.ConnectionState.InvalidHeader;
                }
                else if (GetFlags(header) == GetVersion(session))
                {
                    state = Status.ConnectionState.MessageTooLong;
                }
                else
                {
                    state = Status.ConnectionState.VersionMismatch;
                }

                // The connection is closed before the failure is logged and reported, and no
                // further read is posted for it.
                CloseConnection(connection, Closing.CloseReason.InvalidMessage);
                LogWarning(Logger, Resources3.StringTable.GetString(191762), FormatTemplate(Resources3.StringTable.GetString(191790), GetPeerEndPoint(connection), state), Resources3.StringTable.GetString(191878), ESBasic.Loggers.ErrorLevel.Standard);
                OnInvalidMessage((System.Net.IPEndPoint)GetPeerEndPoint(connection), state);
                return null;
            }

            // A zero or negative body length gives a null body rather than an empty array.
            byte[] body = null;
            if (GetPacketLength(header) > 0)
            {
                // The body is read from the stream directly after the header, so both belong to
                // the same packet.
                body = (byte[])ExtractBytes(GetConnectionStream(connection), GetPacketLength(header));
            }

            // The offset is always 0 because the body array holds only this packet's bytes.
            return new Wire.InboundMessage(header, body, 0, (System.Net.IPEndPoint)GetPeerEndPoint(connection));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnReceiveCompleted(System.IAsyncResult result)
        {
            Networking.Client.ClientConnection connection = (Networking.Client.ClientConnection)GetAsyncState(result);
            if (IsLinkDead(connection))
            {
                return;
            }

            try
            {
                Wire.InboundMessage message = ReadMessage(result);
                // A null message means ReadMessage has already closed the connection, so no new
                // read is posted.
                if (message == null)
                {
                    return;
                }

                if (UseMessageQueue())
                {
                    // This blocks the callback while the connection's queue is full, so the next
                    // read is not posted until there is room.
                    CompleteRequest(GetInnerResult(connection));
                    // The message is enqueued before the next read is posted, so a later message of
                    // this connection cannot be enqueued ahead of it.
                    ((Dispatch.QueuedDispatcher<ChannelModels.IPacket>)GetInnerResult(connection)).Enqueue(message);
                    // Once the receiver is stopped, no new read is posted and the connection stops
                    // receiving.
                    if (!IsStopped && !IsLinkDead(connection))
                    {
                        BeginReadStream(GetConnectionStream(connection), GetBuffer(connection), 0, GetBufferSize(session), new System.AsyncCallback(OnReceiveCompleted), connection);
                    }
                }
                else
                {
                    // The next read starts only after HandleMessage returns, so on this path a
                    // connection's messages are handled one at a time, in arrival order.
                    HandleMessage(connection, message);
                    if (!IsStopped && !IsLinkDead(connection))
                    {
                        BeginReadStream(GetConnectionStream(connection), GetBuffer(connection), 0, GetBufferSize(session), new System.AsyncCallback(OnReceiveCompleted), connection);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Stream faults and a disposed stream count as a normal disconnect. Other
                // exceptions are only logged, and the connection gets no new read.
                if (ex is System.IO.IOException || ex is System.ObjectDisposedException)
                {
                    CloseConnection(connection, Closing.CloseReason.Disconnected);
                }
                else
                {
                    LogError(Logger, ex, Resources3.StringTable.GetString(192034), ESBasic.Loggers.ErrorLevel.High);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StreamReceiver()
        {
            // InitializeLookups also runs in the static constructor, so it runs at least twice for
            // the first instance.
            InitializeLookups();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static StreamReceiver()
        {
            // The static constructor runs once, before the first instance or static member is
            // used.
            InitializeLookups();
            InitializeDependencies();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetBufferSize(object body)
        {
            return ((Messaging.Bodies.IPacketBody)body).GetBodyVersion();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateDefaultKey()
        {
            return Licensing2.LicenseChecker.GetInstance();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveText(object checker)
        {
            return ((Licensing2.LicenseChecker)checker).GetValidationMessage();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FormatMessage(object format, object arg)
        {
            // string.Format throws FormatException if the resource string has placeholders beyond
            // {0}.
            return string.Format((string)format, arg);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStream(object userSession)
        {
            return ((ClientSession2.IUserSession)userSession).GetStream();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBuffer(object connection)
        {
            return ((Networking.Client.ClientConnection)connection).GetBuffer();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object BeginReadStream(object stream, object buffer, int offset, int count, object callback, object state)
        {
            return ((System.IO.Stream)stream).BeginRead((byte[])buffer, offset, count, (System.AsyncCallback)callback, state);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LogError(object logger, object exception, object location, ESBasic.Loggers.ErrorLevel level)
        {
            ((ESBasic.Loggers.IAgileLogger)logger).Log((System.Exception)exception, (string)location, level);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAsyncState(object result)
        {
            return ((System.IAsyncResult)result).AsyncState;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetConnectionStream(object connection)
        {
            return ((Networking.Base.ConnectionBase)connection).GetStream();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int EndReadStream(object stream, object result)
        {
            return ((System.IO.Stream)stream).EndRead((System.IAsyncResult)result);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CopyBuffer(object stream, object buffer, int offset, int count)
        {
            Networking.Utilities.NetworkHelper2.CopyStream(stream, buffer, offset, count);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReadPacket(object body, object buffer, int offset)
        {
            return ((Messaging.Bodies.IPacketBody)body).CreateBufferChunk((byte[])buffer, offset);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static byte GetFlags(object chunk)
        {
            return ((Messaging.Buffers.IBufferChunk)chunk).GetChunkByte();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static byte GetVersion(object body)
        {
            return ((Messaging.Bodies.IPacketBody)body).GetBodyType();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetPacketLength(object chunk)
        {
            return ((Messaging.Buffers.IBufferChunk)chunk).GetChunkLength();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPeerEndPoint(object connection)
        {
            return ((Networking.Base.ConnectionBase)connection).GetEndPoint();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FormatTemplate(object format, object arg0, object arg1)
        {
            // The template may use only {0} and {1}: the peer endpoint and the connection state.
            return string.Format((string)format, arg0, arg1);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LogWarning(object logger, object source, object message, object location, ESBasic.Loggers.ErrorLevel level)
        {
            ((ESBasic.Loggers.IAgileLogger)logger).Log((string)source, (string)message, (string)location, level);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ExtractBytes(object stream, int count)
        {
            return Networking.Utilities.NetworkHelper2.ReadStreamBytes(stream, count);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsLinkDead(object connection)
        {
            return ((Networking.Base.ConnectionBase)connection).IsDead();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetInnerResult(object connection)
        {
            return ((Networking.Base.ConnectionBase)connection).GetPendingQueue();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CompleteRequest(object queue)
        {
            ((Dispatch.QueuedDispatcher<ChannelModels.IPacket>)queue).WaitWhileFull();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeLookups()
        {
            Bootstrap5.StartupHelper.Run2();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeDependencies()
        {
            Startup4.StartupHelper.Run();
        }
    }
}
