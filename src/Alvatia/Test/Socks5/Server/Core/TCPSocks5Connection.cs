using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Net.Sockets;
using System.Net;

namespace Alvatia.Test.Socks5.Server.Core
{
    /// <summary>
    /// 处理来自客户端的一个连接
    /// </summary>
    public class TCPSocks5Connection
    {
        /// <summary>
        /// 客户端连接所放数据缓冲区
        /// </summary>
        private byte[] _clientDataBuf;
        /// <summary>
        /// 服务端连接所放数据缓冲区
        /// </summary>
        private byte[] _serverDataBuf;

        /// <summary>
        /// 服务端收到客户端数据包事件
        /// </summary>
        public event ClientReceiveDataCallback ReceiveDataCallback;
        /// <summary>
        /// 该Socks5服务端
        /// </summary>
        private TCPSocks5Server Server { get; set; }

        /// <summary>
        /// 客户端连接
        /// </summary>
        internal Socket ClientSocket { get; private set; }
        /// <summary>
        /// 客户端要访问的服务器的终结点
        /// </summary>
        private IPEndPoint RemoteEndPoint { get; set; }
        /// <summary>
        /// 服务端连接，一个客户端对应一个服务端
        /// </summary>
        private TcpClient ServerSocket { get; set; }

        /// <summary>
        /// Set to 1 by the first EXIT.
        /// </summary>
        private int exited;

        /// <summary>
        /// The client's end point, read at accept: a socket the client has reset has none.
        /// </summary>
        private EndPoint clientEndPoint;

        public TCPSocks5Connection(TCPSocks5Server server, Socket client)
        {
            this.Server = server;
            this.ClientSocket = client;
            this.clientEndPoint = client.RemoteEndPoint;
        }

        public static TCPSocks5Connection DoRequest(TCPSocks5Server server, Socket client)
        {

            TCPSocks5Connection conn = new TCPSocks5Connection(server, client);
            // The whole session runs on a pool thread, so DoRequest returns at once.
            ThreadPool.QueueUserWorkItem(new WaitCallback(conn.Handler));
            return conn;
        }
        /// <summary>
        /// 处理Socks5协议会话
        /// </summary>
        /// <param name="a"></param>
        private void Handler(object a)
        {
            /*
			1）客户端请求：
			VER		NMETHODS	METHODS
			1字节	1字节		1至255字节
            2）服务器响应：
            VER		METHOD
            1字节	1字节
			*/
            //    VER 版本 1为Sock5协议
            //  NMETHODS表示METHODS的长度
            //  METHODS表示客户端支持的认证方式列表
            //   COMMAND（请求类型） “CONNECT”为0X01
            //   RSV保留字段 0X00
            //   ATYP 目标地址类型,DST.ADDR的数据格式 0x01为IPV4地址0x03为域名0x04为IPV6地址
            //   DST.ADDR 目标地址
            //   DST.PORT 网络字节序表示的目标端口
            if (this.Server.IsRunning()
                && this.AUTH_Handshake()
                && (!this.Server.RequireValidate || this.Authenticate())
                && this.Request())
            {
                // Reached only when every stage succeeds in order: server running, method choice,
                // login when required, then the request. Any failure closes the connection.
                this.LinkClient();
            }
            else
            {
                this.EXIT();
            }
        }

        //握手，确定认证方法
        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        private bool AUTH_Handshake()
        {
            Byte[] buf;
            // 0xFF means no acceptable method. It is still sent back so the client sees the
            // refusal before the connection closes.
            byte reply = 0xFF;
            // 1）客户端请求：
            //  VER		NMETHODS	METHODS
            //  1字节	1字节		1至255字节
            // 2）服务器响应：
            //  VER		METHOD
            //  1字节	1字节
            // 收到客户端发来的验证请求数据包，如果验证方式不被接受，则回复一个数据包然后关闭连接
            if (SocketUtils.ReceiveBytes(ClientSocket, 2u, out buf)
                && buf.Length == 2
                && SocketUtils.ReceiveBytes(ClientSocket, buf[1], out buf))
            {
                // When a login is required only method 0x02 is accepted, even if the client also
                // offers 0x00.
                if (Server.RequireValidate)
                {
                    //需要用户名/密码认证
                    foreach (byte method in buf)
                    {
                        if (method == 0x02)
                        {
                            reply = 0x02;
                        }
                    }
                }
                else
                {
                    reply = 0x00;
                }
            }
            //回复客户端数据包
            SocketUtils.SendBuffer(ClientSocket, new byte[] { 5, reply });

            // True for 0x00 (no login) or 0x02 (user name and password).
            return (reply == 0xFF) ? false : true;
        }

        /// <summary>
        /// 用户名/密码认证
        /// </summary>
        /// <returns></returns>
        private bool Authenticate()
        {
            byte[] buf;
            byte reply = 0xFF;
            string username = string.Empty;
            string password = string.Empty;
            // 认证，如果失败回复认证结果，然后关闭连接
            //VER ULEN USERNAME PLEN PASSWORD
            //1字节	1字节 USERNAME length 1字节 PASSWORD length
            if (SocketUtils.ReceiveBytes(ClientSocket, 2u, out buf) && buf.Length == 2)
            {
                // An empty user name passes only when the server has none set.
                if (buf[1] == 0)
                {
                    if (string.IsNullOrEmpty(Server.UserName))
                    {
                        reply = 0x00;
                    }
                }
                else if (SocketUtils.ReceiveBytes(ClientSocket, buf[1], out buf))
                {
                    username = System.Text.Encoding.ASCII.GetString(buf);
                    // If the server has no user name but the client sends one, the reply stays
                    // 0xFF.
                    if (!string.IsNullOrEmpty(Server.UserName))
                    {
                        reply = username.Equals(Server.UserName) ? (byte)0x00 : (byte)0xFF;
                    }
                }

                if (reply == 0x00)
                {
                    // Reset so the password stage decides the result. The password is read only
                    // after the user name has been accepted.
                    reply = 0xFF;
                    if (SocketUtils.ReceiveBytes(ClientSocket, 1u, out buf))
                    {
                        if (buf[0] == 0)
                        {
                            if (string.IsNullOrEmpty(Server.Password))
                            {
                                reply = 0x00;
                            }
                        }
                        else if (SocketUtils.ReceiveBytes(ClientSocket, buf[0], out buf))
                        {
                            password = System.Text.Encoding.ASCII.GetString(buf);
                            if (!string.IsNullOrEmpty(Server.Password))
                            {
                                reply = password.Equals(Server.Password) ? (byte)0x00 : (byte)0xFF;
                            }
                        }
                    }
                }
            }
            // The sub-negotiation reply uses version 0x01. 0x00 is success and anything else is
            // failure.
            SocketUtils.SendBuffer(ClientSocket, new byte[] { 0x01, reply });
            // The password is masked in the log; only the user name is written.
            Server.Log(string.Format(Resources3.StringTable.GetString(90102), new object[]
            {
                DateTime.Now,
                clientEndPoint,
                reply == 0x00 ? Resources3.StringTable.GetString(90228) : Resources3.StringTable.GetString(90220),
                username,
                "******"
            }));
            return reply == 0x00;
        }

        /// <summary>
        /// 解析客户端的请求，获取目标地址
        /// </summary>
        /// <returns></returns>
        private bool Request()
        {
            //解析客户端发来的数据包
            byte[] buf;
            IPAddress address = null;
            // 0x07 is the starting reply. It is sent whenever the address or port cannot be read.
            // It becomes 0x00 only after both are read and the target is connected, or 0x04, 0x05
            // or 0x08 on the failures below.
            byte reply = 0x07;
            //获取版本、请求类型和地址类型
            if (SocketUtils.ReceiveBytes(ClientSocket, 4u, out buf) && buf.Length == 4)
            {
                // The header is VER CMD RSV ATYP, so byte 3 is the address type.
                byte dst_adr_type = buf[3];
                switch (dst_adr_type)
                {
                    case 1: // ipv4的IP
                        if (SocketUtils.ReceiveBytes(ClientSocket, 4u, out buf))
                        {
                            address = new IPAddress(buf);
                        }
                        break;
                    case 3: // domain name
                        if (SocketUtils.ReceiveBytes(ClientSocket, 1u, out buf))
                        {
                            if (SocketUtils.ReceiveBytes(ClientSocket, buf[0], out buf))
                            {
                                string host = System.Text.Encoding.ASCII.GetString(buf);
                                IPAddress[] addresses;
                                try
                                {
                                    addresses = Dns.GetHostAddresses(host);
                                }
                                catch (SocketException)
                                {
                                    // A failed lookup is treated like an empty result, so the
                                    // client gets 0x04 (host unreachable) instead of an exception.
                                    addresses = new IPAddress[0];
                                }
                                if (addresses.Length == 0)
                                {
                                    reply = 0x04;
                                }
                                else
                                {
                                    // Only the first resolved address is tried.
                                    address = addresses[0];
                                }
                            }
                        }
                        break;
                    case 4: // ipv6的IP
                        if (SocketUtils.ReceiveBytes(ClientSocket, 16u, out buf))
                        {
                            address = new IPAddress(buf);
                        }
                        break;
                    default:
                        // 0x08 means the address type is not supported; no address or port bytes
                        // are read.
                        reply = 0x08;
                        break;
                }
            }

            //获取端口号
            if (address != null && reply == 0x07)
            {
                if (SocketUtils.ReceiveBytes(ClientSocket, 2u, out buf))
                {
                    // The port arrives high byte first. Reversing it suits BitConverter on a
                    // little-endian machine: bytes 0x1F 0x90 become 0x90 0x1F and read as 8080.
                    Array.Reverse(buf);
                    this.RemoteEndPoint = new IPEndPoint(address, BitConverter.ToUInt16(buf, 0));
                    reply = 0x00;
                    Server.Log(string.Format(Resources3.StringTable.GetString(90236), DateTime.Now, this.RemoteEndPoint));
                    // The target is connected before the answer, so a refused or unreachable target
                    // gets its failure code (0x05 refused, 0x04 unreachable) instead of 0x00.
                    this.ServerSocket = new TcpClient(address.AddressFamily);
                    try
                    {
                        // Connect blocks this pool thread until the target answers or fails.
                        this.ServerSocket.Connect(this.RemoteEndPoint);
                    }
                    catch (SocketException e)
                    {
                        reply = e.SocketErrorCode == SocketError.ConnectionRefused ? (byte)0x05 : (byte)0x04;
                    }
                }
            }

            using (MemoryStream stream = new MemoryStream())
            {
                //写入协议版本
                stream.WriteByte(0x05);
                //回复客户端
                stream.WriteByte(reply);
                //写入一个保留字
                stream.WriteByte(0x00);
                //地址类型
                stream.WriteByte(0x01);
                // BND.ADDR and BND.PORT report the proxy's own endpoint for the client connection,
                // always tagged as type 0x01.
                IPEndPoint localEndPoint = (IPEndPoint)this.ClientSocket.LocalEndPoint;
                byte[] address_bytes = localEndPoint.Address.GetAddressBytes();
                stream.Write(address_bytes, 0, address_bytes.Length);
                // BND.PORT must go out high byte first. Port 1080 (0x0438) is swapped to network
                // order, so GetBytes yields 0x04 0x38.
                byte[] port = BitConverter.GetBytes((ushort)IPAddress.HostToNetworkOrder((short)localEndPoint.Port));
                stream.Write(port, 0, port.Length);
                //将回复的数据包返回给客户端
                SocketUtils.SendBuffer(ClientSocket, stream.ToArray());
            }
            // A reply is sent even on failure so the client sees the error code. Success means the
            // target is connected.
            return reply == 0x00;
        }
        /// <summary>
        /// 建立指向服务端的连接
        /// </summary>
        /// <returns></returns>
        private void LinkClient()
        {
            // The client may have dropped during the handshake.
            if (!this.ClientSocket.Connected)
            {
                this.EXIT();
                return;
            }
            try
            {
                if (this.ServerSocket.Connected)
                {
                    // Each direction has its own buffer. The next receive is posted only after the
                    // data has been forwarded, so one receive per direction is outstanding at a
                    // time.
                    this._clientDataBuf = new byte[this.ClientSocket.ReceiveBufferSize];
                    this._serverDataBuf = new byte[this.ServerSocket.ReceiveBufferSize];
                    // Two independent loops, client to target and target to client.
                    this.ClientSocket.BeginReceive(this._clientDataBuf, 0, this._clientDataBuf.Length,
                        SocketFlags.None, new AsyncCallback(this.OnReceiveClientData), this.ClientSocket);
                    this.ServerSocket.Client.BeginReceive(this._serverDataBuf, 0, this._serverDataBuf.Length, SocketFlags.None,
                        new AsyncCallback(ServerReceive), this.ServerSocket.Client);
                }
                else
                {
                    this.EXIT();
                }
            }
            catch (Exception)
            {
                this.EXIT();
            }
        }
        //server 从请求端口获取到的数据
        private void ServerReceive(IAsyncResult a)
        {
            if (Server.IsRunning())
            {
                try
                {
                    Socket server = a.AsyncState as Socket;
                    SocketError se;
                    int len = server.EndReceive(a, out se);
                    // Zero bytes means the target shut down, which closes both sides.
                    if (len > 0)
                    {
                        SocketUtils.SendPartial(ClientSocket, this._serverDataBuf, 0, len);
                        // If the server has stopped, no new receive is posted and this loop ends.
                        if (Server.IsRunning())
                        {
                            server.BeginReceive(this._serverDataBuf, 0, this._serverDataBuf.Length, SocketFlags.None,
                                new AsyncCallback(this.ServerReceive), server);
                        }
                    }
                    else
                    {
                        this.EXIT();
                    }
                }
                catch (Exception)
                {
                    this.EXIT();
                }
            }
        }
        /// <summary>
        /// 收到客户端数据
        /// </summary>
        /// <param name="a"></param>
        private void OnReceiveClientData(IAsyncResult a)
        {
            if (Server.IsRunning())
            {
                try
                {
                    SocketError se;
                    int len = this.ClientSocket.EndReceive(a, out se);
                    //	If the remote host shuts down the Socket connection with the Shutdown method,
                    //  and all available data has been received, the EndReceive method will complete
                    //  immediately and return zero bytes.
                    if (len > 0)
                    {
                        SocketUtils.SendPartial(this.ServerSocket.Client, this._clientDataBuf, 0, len);
                        if (this.ReceiveDataCallback != null)
                        {
                            // The callback gets the shared buffer and a length. Only the first len
                            // bytes belong to this read.
                            this.ReceiveDataCallback(this._clientDataBuf, len);
                        }
                        if (Server.IsRunning())
                        {
                            this.ClientSocket.BeginReceive(this._clientDataBuf, 0, this._clientDataBuf.Length,
                                SocketFlags.None, new AsyncCallback(this.OnReceiveClientData), this.ClientSocket);
                        }
                    }
                    else
                    {
                        EXIT();
                    }
                }
                catch (Exception)
                {
                    EXIT();
                }
            }
        }

        /// <summary>
        /// Either receive loop or a failed stage can call this, at times at once from two pool
        /// threads; only the first call closes the sockets.
        /// </summary>
        private void EXIT()
        {
            if (Interlocked.Exchange(ref this.exited, 1) != 0)
            {
                return;
            }
            if (this.ClientSocket != null)
            {
                Server.Log((String)string.Format("Connection to {0} closed at {1}", this.clientEndPoint, DateTime.Now));
                // Allows up to 3 seconds for queued data to be sent before closing.
                this.ClientSocket.Close(3);
                this.ClientSocket = null;
            }
            if (this.ServerSocket != null)
            {
                Server.Log((String)string.Format("Connection to {0} closed at {1}", this.RemoteEndPoint, DateTime.Now));
                this.ServerSocket.Close();
                this.ServerSocket = null;
            }
        }

    }
}
