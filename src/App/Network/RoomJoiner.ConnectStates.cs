using System;
using System.Net.Sockets;
using System.Threading;
using Newtonsoft.Json.Linq;
using App.Messaging;
using BU1ol4HpBMKe9sgH7Oc;
using p1chRW01wkVWb232Mu0;

namespace App.Network
{
    internal partial class RoomJoiner
    {
        private sealed partial class ScanStateAlt
        {
            /// <summary>
            /// Each helper casts its arguments, so a wrong type throws InvalidCastException.
            /// </summary>
            internal static int SocketSend(object socket, object buffer)
            {
                return ((Socket)socket).Send((byte[])buffer);
            }

            internal static void DisposeObject(object target)
            {
                ((IDisposable)target).Dispose();
            }

            internal static int SocketReceive(object socket, object buffer)
            {
                return ((Socket)socket).Receive((byte[])buffer);
            }

            internal static QQRobot.ReplyCode GetReplyCode(object packet)
            {
                return ((ReplyPacket)packet).GetReplyCode();
            }

            internal static TimeSpan SubtractTime(DateTime later, DateTime earlier)
            {
                return later - earlier;
            }
        }

        private sealed class PingRequestState
        {
            public RoomJoiner Service;
            public bool isudp;
            public WaitCallback callback;
        }

        private sealed class ServerPinger
        {
            public PingRequestState Request;
            public string[] secservers;

            /// <summary>
            /// Retries the backup servers only while the session is still connecting.
            /// </summary>
            public void CheckAndSend(object obj)
            {
                if (Request.Service.GetJob().GetSessionState() == ActionTokens.Connectting)
                {
                    Request.Service.ConnectToHosts(secservers, Request.isudp, Request.callback);
                }
            }
        }

        private sealed class ConnectContext
        {
            public ConnectionContext2 policy;
            public int activecount;
            public RoomJoiner Owner;
            public WaitCallback callback;

            public void HandleReply(SocketAsyncEventArgs e, ReplyPacket replyPack)
            {
                // Locking on the owner serializes state checks and processing across concurrent
                // replies.
                lock (Owner)
                {
                    // A null reply, or a session no longer connecting, gets its socket closed.
                    if (Owner.GetJob().GetSessionState() == ActionTokens.Connectting && replyPack != null)
                    {
                        // A socket whose reply fails processing is closed too.
                        if (!Owner.TryProcessConnection(replyPack, e, policy))
                        {
                            Owner.CloseSocket(e);
                        }
                    }
                    else
                    {
                        Owner.CloseSocket(e);
                    }
                }
                // The attempt that brings the count to zero or below signals completion through
                // the callback.
                int remaining = Interlocked.Decrement(ref activecount);
                if (remaining <= 0 && callback != null)
                {
                    callback(null);
                }
            }
        }
    }
}
