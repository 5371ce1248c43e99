using System;
using System.Net;
using System.Net.Sockets;
using ESBasic;
using ESBasic.Loggers;
using Networking.Datagrams;

namespace Transport3
{
    /// <summary>
    /// 异步Udp连接。支持IPv4和IPv6.
    /// </summary>
    internal class UdpSocketWrapper : IDatagramTransport
    {
        // ipv4接受者
        private UdpClient ipv4Client;

        // ipv6接受者
        private UdpClient ipv6Client;

        public event CbGeneric<IPEndPoint, byte[]> DataReceived;

        /// <summary>
        /// Kept private and reached through AddErrorHandler and RemoveErrorHandler. It is raised
        /// from the receive callback when receiving fails.
        /// </summary>
        private event CbGeneric<Exception> OnError;

        protected IAgileLogger logger;
        private bool logErrors = false;

        private bool started;
        private object syncLock;

        #region 构造与析构

        public UdpSocketWrapper()
        {
            ipv4Client = new UdpClient(0, AddressFamily.InterNetwork);

            if (Socket.OSSupportsIPv6)
            {
                int port = ((IPEndPoint)ipv4Client.Client.LocalEndPoint).Port;
                ipv6Client = new UdpClient(port, AddressFamily.InterNetworkV6);
            }

            this.logger = new EmptyAgileLogger();

            this.logErrors = false;
            this.started = false;

            this.syncLock = new object();
        }

        public UdpSocketWrapper(int receiverPort)
        {
            // With receiverPort 0 the OS picks the port. For example, if it picks 50000, the IPv6
            // client below is bound to 50000 as well, so both families share one port number.
            ipv4Client = new UdpClient(receiverPort, AddressFamily.InterNetwork);

            if (Socket.OSSupportsIPv6)
            {
                int port = ((IPEndPoint)ipv4Client.Client.LocalEndPoint).Port;
                ipv6Client = new UdpClient(port, AddressFamily.InterNetworkV6);
            }

            this.logger = new EmptyAgileLogger();

            this.logErrors = false;
            this.started = false;
            this.syncLock = new object();
        }

        public UdpSocketWrapper(string ipAddress, int receiverPort)
        {
            // Throws FormatException when the text is not an IP address.
            IPAddress ip = IPAddress.Parse(ipAddress);//解析字符串

            if (!Socket.SupportsIPv4)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    throw new NotSupportedException("IPv4转换时出错！");
                }
            }

            if (!Socket.OSSupportsIPv6)
            {
                if (ip.AddressFamily == AddressFamily.InterNetworkV6)
                {
                    throw new NotSupportedException("IPv6转换时出错！");
                }
            }

            // Only the client whose family matches the parsed address is created, so an instance
            // built here handles exactly one family. Send to the other family throws
            // NotSupportedException.
            if (ip.AddressFamily == AddressFamily.InterNetwork)
            {
                ipv4Client = new UdpClient(new IPEndPoint(ip, receiverPort));
            }

            if (ip.AddressFamily == AddressFamily.InterNetworkV6)
            {
                ipv6Client = new UdpClient(new IPEndPoint(ip, receiverPort));
            }

            this.logger = new EmptyAgileLogger();
            this.logErrors = false;
            this.started = false;
            this.syncLock = new object();
        }

        public UdpSocketWrapper(AddressFamily addressFamily)
        {
            // Any family other than InterNetwork is treated as IPv6. The client is bound to a port
            // the OS picks, as in the other constructors, so Initialize can receive on it at once.
            if (addressFamily == AddressFamily.InterNetwork)
            {
                this.ipv4Client = new UdpClient(0, AddressFamily.InterNetwork);
            }
            else
            {
                if (!Socket.OSSupportsIPv6)
                {
                    throw new NotSupportedException("IPv6转换时出错！");
                }

                this.ipv6Client = new UdpClient(0, AddressFamily.InterNetworkV6);
            }

            this.logger = new EmptyAgileLogger();
            this.logErrors = false;
            this.started = false;
            this.syncLock = new object();
        }

        #endregion 构造与析构

        public void AddErrorHandler(CbGeneric<Exception> handler)
        {
            this.OnError += handler;
        }

        public void RemoveErrorHandler(CbGeneric<Exception> handler)
        {
            this.OnError -= handler;
        }

        #region 属性

        public bool GetDontFragment()
        {
            // There is no IPv6 counterpart here, so for an IPv6-only instance this is always
            // false.
            bool rslt = false;
            if (this.ipv4Client != null)
            {
                rslt = this.ipv4Client.DontFragment;
            }
            return rslt;
        }

        public void SetDontFragment(bool b)
        {
            if (this.ipv4Client != null)
            {
                this.ipv4Client.DontFragment = b;
            }
        }

        /// <summary>
        /// 获取此 UdpConnection 的端口号, 0为没有初始化.
        /// </summary>
        public int GetLocalPort()
        {
            int port = 0;
            // The IPv4 client is checked first, so when both exist its port is the one returned.
            // That equals the IPv6 port for the constructors that share a port.
            if (this.ipv4Client != null && this.ipv4Client.Client.LocalEndPoint != null)
            {
                port = ((IPEndPoint)this.ipv4Client.Client.LocalEndPoint).Port;
            }
            else if (this.ipv6Client != null && this.ipv6Client.Client.LocalEndPoint != null)
            {
                port = ((IPEndPoint)this.ipv6Client.Client.LocalEndPoint).Port;
            }

            return port;
        }

        /// <summary>
        /// 获取接收对象的IP地址. IPv4或IPv6.
        /// 若port为0，则返回null.
        /// </summary>
        public IPAddress GetLocalAddress()
        {
            IPAddress ipAddress = null;
            // Prefers the IPv4 client when both exist. Returns null when no client was created
            // or none is bound yet.
            if (this.ipv4Client != null && this.ipv4Client.Client.LocalEndPoint != null)
            {
                ipAddress = ((IPEndPoint)this.ipv4Client.Client.LocalEndPoint).Address;
            }
            else if (this.ipv6Client != null && this.ipv6Client.Client.LocalEndPoint != null)
            {
                ipAddress = ((IPEndPoint)this.ipv6Client.Client.LocalEndPoint).Address;
            }

            return ipAddress;
        }

        /// <summary>
        /// 获取日志.默认不打印，程序发布时的默认值.
        /// </summary>
        public IAgileLogger GetLogger()
        {
            return this.logger;
        }

        /// <summary>
        /// 设置日志.默认不打印，程序发布时的默认值.
        /// </summary>
        public void SetLogger(IAgileLogger value)
        {
            // A null value is ignored, so the previous logger, by default one that writes nothing,
            // stays in place.
            if (value != null)
            {
                this.logger = value;
            }
        }

        /// <summary>
        /// 当打开发送/接受数据的异常开关时，是否打印错误.
        /// </summary>
        public bool GetLogErrors()
        {
            return this.logErrors;
        }

        public void SetLogErrors(bool value)
        {
            this.logErrors = value;
        }

        public void SetSocketFlag(SocketOptionLevel optionLevel, SocketOptionName optionName, bool optionValue)
        {
            // A single try covers both sockets. If the IPv4 call throws, the IPv6 socket is left
            // unchanged, and nothing reaches the caller unless logErrors is set.
            try
            {
                if (this.ipv4Client != null)
                {
                    this.ipv4Client.Client.SetSocketOption(optionLevel, optionName, optionValue);
                }

                if (this.ipv6Client != null)
                {
                    this.ipv6Client.Client.SetSocketOption(optionLevel, optionName, optionValue);
                }
            }
            catch (Exception ex)
            {
                if (this.logErrors)
                {
                    this.logger.Log(ex, "出错！", ErrorLevel.Standard);
                }
            }
        }

        public void SetSocketBytes(SocketOptionLevel optionLevel, SocketOptionName optionName, byte[] optionValue)
        {
            try
            {
                if (this.ipv4Client != null)
                {
                    this.ipv4Client.Client.SetSocketOption(optionLevel, optionName, optionValue);
                }

                if (this.ipv6Client != null)
                {
                    this.ipv6Client.Client.SetSocketOption(optionLevel, optionName, optionValue);
                }
            }
            catch (Exception ex)
            {
                if (this.logErrors)
                {
                    this.logger.Log(ex, "出错！", ErrorLevel.Standard);
                }
            }
        }

        public void SetSocketInt(SocketOptionLevel optionLevel, SocketOptionName optionName, int optionValue)
        {
            try
            {
                if (this.ipv4Client != null)
                {
                    this.ipv4Client.Client.SetSocketOption(optionLevel, optionName, optionValue);
                }

                if (this.ipv6Client != null)
                {
                    this.ipv6Client.Client.SetSocketOption(optionLevel, optionName, optionValue);
                }
            }
            catch (Exception ex)
            {
                if (this.logErrors)
                {
                    this.logger.Log(ex, "出错！", ErrorLevel.Standard);
                }
            }
        }

        public void SetSocketObject(SocketOptionLevel optionLevel, SocketOptionName optionName, object optionValue)
        {
            try
            {
                if (this.ipv4Client != null)
                {
                    this.ipv4Client.Client.SetSocketOption(optionLevel, optionName, optionValue);
                }

                if (this.ipv6Client != null)
                {
                    this.ipv6Client.Client.SetSocketOption(optionLevel, optionName, optionValue);
                }
            }
            catch (Exception ex)
            {
                if (this.logErrors)
                {
                    this.logger.Log(ex, "出错！", ErrorLevel.Standard);
                }
            }
        }

        public int IOControl2(IOControlCode controlCode, byte[] optionInValue, byte[] optionOutValue)
        {
            int rslt = 0;
            try
            {
                // When both clients exist, the IPv6 result overwrites the IPv4 one, so the
                // returned value comes from the IPv6 socket. It stays 0 when the first call
                // throws.
                if (this.ipv4Client != null)
                {
                    rslt = this.ipv4Client.Client.IOControl(controlCode, optionInValue, optionOutValue);
                }

                if (this.ipv6Client != null)
                {
                    rslt = this.ipv6Client.Client.IOControl(controlCode, optionInValue, optionOutValue);
                }
            }
            catch (Exception ex)
            {
                if (this.logErrors)
                {
                    this.logger.Log(ex, "出错！", ErrorLevel.Standard);
                }
            }
            return rslt;
        }

        public int IOControlByCode(int ioControlCode, byte[] optionInValue, byte[] optionOutValue)
        {
            int rslt = 0;
            try
            {
                if (this.ipv4Client != null)
                {
                    rslt = this.ipv4Client.Client.IOControl(ioControlCode, optionInValue, optionOutValue);
                }

                if (this.ipv6Client != null)
                {
                    rslt = this.ipv6Client.Client.IOControl(ioControlCode, optionInValue, optionOutValue);
                }
            }
            catch (Exception ex)
            {
                if (this.logErrors)
                {
                    this.logger.Log(ex, "出错！", ErrorLevel.Standard);
                }
            }
            return rslt;
        }

        #endregion 属性

        public void Initialize()
        {
            // The lock and the started flag make repeated calls do nothing. Each existing client
            // gets exactly one outstanding receive, which ReceiveCallback then renews.
            lock (this.syncLock)
            {
                if (this.started)
                {
                    return;
                }

                // Errors from these option calls are caught inside SetSocketFlag and never stop
                // the receives from starting.
                this.SetSocketFlag(SocketOptionLevel.Udp, SocketOptionName.Debug, true);

                this.SetDontFragment(false);

                if (this.ipv4Client != null)
                {
                    // The client is passed as the async state, so the shared callback knows which
                    // socket completed.
                    this.ipv4Client.BeginReceive(new AsyncCallback(this.ReceiveCallback), this.ipv4Client);
                }

                if (this.ipv6Client != null)
                {
                    this.ipv6Client.BeginReceive(new AsyncCallback(this.ReceiveCallback), this.ipv6Client);
                }

                this.started = true;
            }
        }

        private void ReceiveCallback(IAsyncResult ar)
        {
            // Runs on a thread-pool thread, so DataReceived and OnError handlers run off the
            // caller's thread.
            UdpClient udpClient = (UdpClient)ar.AsyncState;
            // Receive the bytes
            IPEndPoint endPoint = null;

            byte[] dataReceived = null;
            try
            {
                // EndReceive fills endPoint with the sender's address, so each DataReceived call
                // reports the datagram together with the peer it came from.
                dataReceived = udpClient.EndReceive(ar, ref endPoint);

                // Restart listening for udp data packages
                udpClient.BeginReceive(new AsyncCallback(this.ReceiveCallback), udpClient);
            }
            catch (Exception ex)
            {
                // Dispose closes the clients, which ends the pending receive with
                // ObjectDisposedException; returning here ends the receive loop for that client
                // without reporting an error.
                if (ex is ObjectDisposedException) //说明socket被关，则不继续接收
                {
                    return;
                }

                if (dataReceived == null)
                {
                    try
                    {
                        udpClient.BeginReceive(new AsyncCallback(this.ReceiveCallback), udpClient);
                    }
                    catch (Exception ex2)
                    {
                        if (!(ex2 is ObjectDisposedException) && OnError != null)
                        {
                            OnError(ex2);
                        }
                    }
                }

                if (OnError != null)
                {
                    OnError(ex);
                }
            }

            // Null only when EndReceive itself threw. If EndReceive succeeded and only the new
            // BeginReceive threw, the datagram is still delivered after OnError.
            if (dataReceived == null)
            {
                return;
            }

            if (DataReceived != null)
            {
                DataReceived(endPoint, dataReceived);
            }
        }

        /// <summary>
        /// 异步发送.
        /// 当此UdpConnection是IPv4类型，则 remotePoint 也必须是IPv4.
        /// 当此UdpConnection是IPv6类型，则 remotePoint 也必须是IPv6.
        /// </summary>
        public void Send(byte[] data, IPEndPoint remotePoint)
        {
            // Every family other than InterNetwork is routed to the IPv6 client. A null data or
            // remotePoint throws before anything is sent.
            if (remotePoint.AddressFamily == AddressFamily.InterNetwork)
            {
                if (this.ipv4Client != null)
                {
                    this.ipv4Client.Send(data, data.Length, remotePoint);
                }
                else
                {
                    throw new NotSupportedException("IPv4转换时出错！");
                }
            }
            else
            {
                if (this.ipv6Client != null)
                {
                    this.ipv6Client.Send(data, data.Length, remotePoint);
                }
                else
                {
                    throw new NotSupportedException("IPv6转换时出错！");
                }
            }
        }

        public void SendRaw(byte[] data, IPEndPoint remotePoint)
        {
            if (remotePoint.AddressFamily == AddressFamily.InterNetwork)
            {
                if (this.ipv4Client != null)
                {
                    // No callback is given, so the caller never hears when the send finishes or
                    // fails.
                    this.ipv4Client.BeginSend(data, data.Length, remotePoint, null, null);
                }
                else
                {
                    throw new NotSupportedException("IPv4转换时出错！");
                }
                return;
            }

            if (this.ipv6Client != null)
            {
                this.ipv6Client.BeginSend(data, data.Length, remotePoint, null, null);
            }
            else
            {
                throw new NotSupportedException("IPv6转换时出错！");
            }
        }

        /// <summary>
        /// 关闭UdpClient.
        /// </summary>
        public void Dispose()
        {
            // The started flag is not reset, so a later Initialize call still returns early.
            if (this.ipv4Client != null)
            {
                this.ipv4Client.Close();
            }

            if (this.ipv6Client != null)
            {
                this.ipv6Client.Close();
            }
        }
    }
}
