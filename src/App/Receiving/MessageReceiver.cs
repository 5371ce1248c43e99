using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using ESBasic.Loggers;
using ESFramework;
using ESFramework.Core;
using ByteStreaming;
using jWHKAXjAxZvRtEph3G9;
using Resources3;

namespace App.Receiving
{
    internal class MessageReceiver : TcpChannelBase
    {
        private object m_header = null;
        private object m_desBytes = null;

        /// <summary>
        /// Allocates a buffer exactly one header long and starts the first read into it. Each later
        /// read reuses this buffer.
        /// </summary>
        protected override void OnDisconnected()
        {
            //先接收数据
            m_header = (IContractSerializer)GetSettings();
            m_desBytes = new byte[GetExpectedLength(m_header)];
            BeginReadStream(stream, m_desBytes, 0, ((Array)m_desBytes).Length, new AsyncCallback(OnDataReceived), stream);
        }

        public override ChannelHandle GetEncoder()
        {
            return ChannelHandle.Client;
        }

        private void OnDataReceived(IAsyncResult a)
        {
            NetworkStream stream = (NetworkStream)GetAsyncState2(a);
            try
            {
                int recCount = EndReadStream(stream, a);
                if (recCount == 0)
                {
                    HandleDisconnect(stream, true);
                    return;
                }

                int contentLen = GetExpectedLength(m_header);
                // BeginRead may return only part of the header. The rest is read synchronously at
                // offset recCount. With a 12-byte header and recCount 5, it reads 7 more bytes at
                // offset 5.
                ReceiveInto(stream, m_desBytes, recCount, contentLen - recCount); //recCount是偏移量

                IByteStreamable header = (IByteStreamable)ParseMessage(m_header, m_desBytes, 0);

                // A header is accepted only if it parsed, its kind matches the contract, and
                // header plus body fits the receive buffer. With a 12-byte header, a 100-byte body
                // and a 1024-byte buffer, 112 <= 1024 passes.
                bool valid = header != null
                    && GetMessageType2(header) == ReadFlag(m_header)
                    && contentLen + GetBodyLength(header) <= GetReceiveBufferSize();

                if (!valid)
                {
                    MessageInvalidType type = MessageInvalidType.InvalidHeader;
                    // A null header, or a kind mismatch, reports InvalidHeader. A matching kind
                    // can only have failed the size check, so it reports MessageSizeOverflow.
                    if (header != null)
                    {
                        if (GetMessageType2(header) == ReadFlag(m_header))
                        {
                            type = MessageInvalidType.MessageSizeOverflow;
                        }
                        else
                        {
                            type = MessageInvalidType.InvalidHeader;
                        }
                    }

                    OnMessageInvalid(sessionState, type);
                    CloseStream2(stream);
                    HandleDisconnect(stream, false);
                    return;
                }

                byte[] body = null;
                // A zero-length body leaves body null rather than an empty array.
                if (GetBodyLength(header) > 0)
                {
                    body = (byte[])ReadPayload(stream, GetBodyLength(header));
                }

                ReceivedMessage msg = new ReceivedMessage(header, body, 0, sessionState);

                // The next header read is posted before the message is passed on. The handler then
                // runs while that read may already be writing into m_desBytes.
                BeginReadStream(stream, m_desBytes, 0, ((Array)m_desBytes).Length, new AsyncCallback(OnDataReceived), stream);

                OnMessageReceived(msg);
            }
            catch (Exception due)
            {
                // These exceptions are treated as the peer closing. Any other exception is
                // logged, and a still connected channel is closed.
                if (due is IOException || due is ObjectDisposedException)
                {
                    HandleDisconnect(stream, true); //正常情况下，the receiving socket has been closed
                    return;
                }

                LogError(logger, due, StringTable.GetString(216712), ErrorLevel.High);
                if (IsConnected())
                {
                    CloseStream2(stream);
                    HandleDisconnect(stream, false);
                }
            }
        }

        internal static int GetExpectedLength(object contract)
        {
            return ((IContractSerializer)contract).GetHeaderLength();
        }

        internal static object BeginReadStream(object target, object buffer, int offset, int count, object callback, object state)
        {
            return ((Stream)target).BeginRead((byte[])buffer, offset, count, (AsyncCallback)callback, state);
        }

        internal static object GetAsyncState2(object result)
        {
            return ((IAsyncResult)result).AsyncState;
        }

        internal static int EndReadStream(object target, object result)
        {
            return ((Stream)target).EndRead((IAsyncResult)result);
        }

        internal static void ReceiveInto(object target, object buffer, int offset, int size)
        {
            NetworkHelper.ReceiveData((NetworkStream)target, (byte[])buffer, offset, size);
        }

        internal static object ParseMessage(object contract, object buffer, int offset)
        {
            return ((IContractSerializer)contract).ParseHeader((byte[])buffer, offset);
        }

        internal static byte GetMessageType2(object header)
        {
            return ((IByteStreamable)header).GetKind();
        }

        internal static byte ReadFlag(object contract)
        {
            return ((IContractSerializer)contract).GetMessageKind();
        }

        internal static int GetBodyLength(object header)
        {
            return ((IByteStreamable)header).GetOffset();
        }

        internal static void CloseStream2(object target)
        {
            ((Stream)target).Close();
        }

        internal static object ReadPayload(object target, int size)
        {
            return NetworkHelper.ReceiveData((NetworkStream)target, size);
        }

        internal static void LogError(object agileLogger, object exception, object message, ErrorLevel level)
        {
            ((IAgileLogger)agileLogger).Log((Exception)exception, (string)message, level);
        }
    }
}
