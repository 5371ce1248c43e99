using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace Alvatia.Test.Socks5.Server.Core
{
    /// <summary>
    /// Create a Socks5 server that only forward tcp package
    /// </summary> 
    public class TCPSocks5Server
    {
        private TcpListener tcpServer;

        private ClientReceiveDataCallback clientReceiveCallback;

        public ushort Port { get; private set; }

        public string UserName { get; private set; }

        public string Password { get; private set; }

        public bool RequireValidate
        {
            // Validation is required if either the user name or the password is non-empty.
            get { return !string.IsNullOrEmpty(UserName) || !string.IsNullOrEmpty(Password); }
        }

        public TextWriter LogWatcher { get; set; }

        internal void Log(string log)
        {
            if (LogWatcher != null)
                LogWatcher.WriteLine(log);
        }

        /// <summary>
        /// Use 1080 as default port and no userName and password is required.
        /// </summary> 
        public TCPSocks5Server()
            : this(1080)
        {
        }

        /// <summary>
        /// Use 1080 as default port, userName and password is required for connection.
        /// </summary> 
        public TCPSocks5Server(string userName, string password)
            : this(1080, userName, password)
        {
        }

        /// <summary>
        /// Create the socket server with no userName and password required.
        /// </summary> 
        public TCPSocks5Server(ushort port)
        {
            Port = port;
        }

        /// <summary>
        /// Create the socks5 server for with a username and password is required.
        /// </summary>
        public TCPSocks5Server(ushort port, string userName, string password)
        {
            Port = port;
            UserName = userName;
            Password = password;
        }

        private bool threadRunning;

        internal bool IsRunning()
        {
            return threadRunning;
        }

        public void Start()
        {
            if (!threadRunning)
            {
                tcpServer = new TcpListener(IPAddress.Any, Port);
                tcpServer.Start();
                tcpServer.BeginAcceptSocket(OnAcceptSocket, tcpServer);
                // Set only after the listener has started; if Start throws (for example, the port
                // is in use), the flag stays false and Start can be called again.
                threadRunning = true;
                Log(string.Format("{0}:启动SOCKS5服务器... ", DateTime.Now));
            }
        }

        public void Stop()
        {
            if (threadRunning)
            {
                // The flag is cleared before the listener stops, so a callback finishing at that
                // moment does not accept again.
                threadRunning = false;
                tcpServer.Stop();
                tcpServer = null;
                Log(string.Format("{0}:关闭SOCKS5服务器... ", DateTime.Now));
            }
        }

        void OnAcceptSocket(IAsyncResult result)
        {
            // The listener comes from the async state rather than the field, because Stop sets the
            // field to null while a callback may still be running.
            var listener = result.AsyncState as TcpListener;


            try
            {
                try
                {
                    var sock = listener.EndAcceptSocket(result);
                    Log(string.Format("{0}:接收到一个客户端: {1}", DateTime.Now, sock.RemoteEndPoint));
                    var conn = TCPSocks5Connection.DoRequest(this, sock);
                    conn.ReceiveDataCallback += OnClientReceiveData;
                }
                catch (Exception err)
                {
                    if (threadRunning)
                        Log(string.Format("{0}:Accept client error: {1}", DateTime.Now, err.Message));
                }

                // Accepting continues only while running, so after Stop no new accept is queued on
                // the stopped listener.
                if (threadRunning == true)
                    listener.BeginAcceptSocket(OnAcceptSocket, listener);
            }
            catch (ObjectDisposedException)
            { 
            }
            catch (Exception err)
            {
                Log(string.Format("{0}:BeginAcceptSocket error: {1}", DateTime.Now, err.Message));
            }
        }

        void OnClientReceiveData(byte[] data, int size)
        {
            if (clientReceiveCallback != null)
                clientReceiveCallback(data, size);
        }

        public event ClientReceiveDataCallback ReceiveDataCallback
        {
            add
            {
                ClientReceiveDataCallback oldv, newv, retv;
                do
                {
                    oldv = clientReceiveCallback;
                    newv = (ClientReceiveDataCallback)Delegate.Combine(oldv, value);
                    // Lock-free subscribe: if another thread changed the field between the read
                    // and the swap, the exchange fails and the loop retries with the new value.
                    retv = System.Threading.Interlocked.CompareExchange(ref clientReceiveCallback, newv, oldv);
                } while ((object)retv != (object)oldv);
            }
            remove
            {
                ClientReceiveDataCallback oldv, newv, retv;
                do
                {
                    oldv = clientReceiveCallback;
                    newv = (ClientReceiveDataCallback)Delegate.Remove(oldv, value);
                    retv = System.Threading.Interlocked.CompareExchange(ref clientReceiveCallback, newv, oldv);
                } while ((object)retv != (object)oldv);
            }
        }
    }
}
