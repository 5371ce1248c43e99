using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using ESBasic.Loggers;
using ESFramework.Core;

using jWHKAXjAxZvRtEph3G9;
using KeyedSource;
using ConnectionContext;
using Client.Encoding;
using BufferScanner;
using State2;
using PacketContract;
using MessageContexts;
using Resources3;

namespace App.Sending
{
    internal class ResponseSender : TcpChannelBase
    {
        private object m_clients = null;
        private object m_p2pMsgHeader = null;

        /// <summary>
        /// The receive context is built from the stream, the receive buffer size, and the key and
        /// codec taken from the settings object. The cursor decides where in the buffer the first
        /// read lands and how many bytes it may take.
        /// </summary>
        protected override void OnDisconnected()
        {
            m_clients = (IKeyedSource)GetSettings();
            ConnectionContext2 context = new ConnectionContext2(stream, GetReceiveBufferSize(), (byte[])GetBuffer2(m_clients), (IBufferCodec)m_clients);
            m_p2pMsgHeader = new BufferCursor(context, sessionState, null);

            //开始默认的接收处理
            BeginReadChunk(stream, GetPayload(m_p2pMsgHeader), GetOffset(m_p2pMsgHeader), GetCount(m_p2pMsgHeader), new AsyncCallback(OnChunkReceived), stream);
        }

        public override ChannelHandle GetEncoder()
        {
            return ChannelHandle.P2PClient;
        }

        private void OnChunkReceived(IAsyncResult result)
        {
            NetworkStream networkStream = (NetworkStream)GetAsyncStateOf(result);
            try
            {
                int recSize = EndReadChunk(networkStream, result);
                if (recSize == 0)
                {
                    HandleDisconnect(networkStream, true);
                    return;
                }
                // Advancing by the bytes just read makes them visible to ReadToken.
                SetLength(m_p2pMsgHeader, recSize);

                // One read can carry several tokens. Each is handled in order until ReadToken
                // returns null.
                string token = (string)ReadToken(m_p2pMsgHeader);
                while (token != null)
                {
                    IStateCopyable clientInfo = null;
                    MessageInvalidType type = MessageInvalidType.Valid;

                    // An unknown token is marked InvalidToken. A known token whose state is null
                    // is marked InvalidHeader.
                    if (HasKey(m_clients, token))
                    {
                        clientInfo = (IStateCopyable)LookupValue(m_clients, token);
                        if (clientInfo == null)
                        {
                            type = MessageInvalidType.InvalidHeader;
                        }
                    }
                    else
                    {
                        type = MessageInvalidType.InvalidToken;
                    }

                    // A single bad token closes the whole connection, and tokens still buffered
                    // from this chunk are not handled. Messages already passed on from the chunk
                    // are not withdrawn.
                    if (type != MessageInvalidType.Valid)
                    {
                        OnMessageInvalid(sessionState, MessageInvalidType.InvalidHeader);
                        CloseSocketStream(networkStream);
                        HandleDisconnect(networkStream, false);
                        return;
                    }

                    IPacketContract res = new MessageContext(clientInfo, token, sessionState);
                    OnMessageReceived(res);

                    token = (string)ReadToken(m_p2pMsgHeader);
                }

                // The next read is posted only after the chunk is drained. Its offset and count
                // come from the cursor, so the read lands where the cursor now points.
                BeginReadChunk(networkStream, GetPayload(m_p2pMsgHeader), GetOffset(m_p2pMsgHeader), GetCount(m_p2pMsgHeader), new AsyncCallback(OnChunkReceived), networkStream);
            }
            catch (Exception due)
            {
                // These exceptions are treated as the peer closing. Any other exception is
                // logged, and a still connected channel is closed.
                if (due is IOException || due is ObjectDisposedException)
                {
                    HandleDisconnect(networkStream, true); //正常情况下，the receiving socket has been closed
                    return;
                }

                LogException2(logger, due, StringTable.GetString(216854), ErrorLevel.High);
                if (IsConnected())
                {
                    CloseSocketStream(networkStream);
                    HandleDisconnect(networkStream, false);
                }
            }
        }

        internal static object GetBuffer2(object source)
        {
            return ((IKeyedSource)source).GetKey();
        }

        internal static object GetPayload(object cursor)
        {
            return ((BufferCursor)cursor).GetBuffer();
        }

        internal static int GetOffset(object cursor)
        {
            return ((BufferCursor)cursor).GetPosition();
        }

        internal static int GetCount(object cursor)
        {
            return ((BufferCursor)cursor).GetRemaining();
        }

        internal static object BeginReadChunk(object target, object buffer, int offset, int count, object callback, object state)
        {
            return ((Stream)target).BeginRead((byte[])buffer, offset, count, (AsyncCallback)callback, state);
        }

        internal static object GetAsyncStateOf(object result)
        {
            return ((IAsyncResult)result).AsyncState;
        }

        internal static int EndReadChunk(object target, object result)
        {
            return ((Stream)target).EndRead((IAsyncResult)result);
        }

        internal static void SetLength(object cursor, int count)
        {
            ((BufferCursor)cursor).Advance(count);
        }

        internal static object ReadToken(object cursor)
        {
            return ((BufferCursor)cursor).ReadString();
        }

        internal static bool HasKey(object source, object key)
        {
            return ((IKeyedSource)source).HasKey((string)key);
        }

        internal static object LookupValue(object source, object key)
        {
            return ((IKeyedSource)source).GetValue((string)key);
        }

        internal static void CloseSocketStream(object target)
        {
            ((Stream)target).Close();
        }

        internal static void LogException2(object agileLogger, object exception, object message, ErrorLevel level)
        {
            ((IAgileLogger)agileLogger).Log((Exception)exception, (string)message, level);
        }
    }
}
