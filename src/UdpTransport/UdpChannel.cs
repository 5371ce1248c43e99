namespace UdpTransport
{
    using ESBasic;
    using System;
    using System.Net;
    using System.Net.Sockets;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using StringTable = Resources3.StringTable;

    internal partial class UdpChannel : DatagramTransport.IDatagramChannel
    {
        partial void InitializeInstance(UdpChannel x);
        /// <summary>
        /// Each client is held as object and cast to UdpClient at every use. Null means that
        /// address family is not open on this channel.
        /// </summary>
        private object udpClientV4;//UdpClient IPv4
        private object udpClientV6;//UdpClient IPv6
        private CbGeneric<IPEndPoint, byte[]> dataReceived;
        private CbGeneric<Exception> errorOccurred;
        protected object logger;
        private bool loggingEnabled;

        public event CbGeneric<IPEndPoint, byte[]> DataReceived
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                // Lock-free subscribe. The new list is built from a snapshot and published only if
                // no other thread changed the field in the meantime; otherwise the loop retries
                // with the newer value.
                CbGeneric<IPEndPoint, byte[]> previous;
                CbGeneric<IPEndPoint, byte[]> current = this.dataReceived;
                do
                {
                    previous = current;
                    CbGeneric<IPEndPoint, byte[]> combined = (CbGeneric<IPEndPoint, byte[]>)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange<CbGeneric<IPEndPoint, byte[]>>(ref this.dataReceived, combined, previous);
                }
                while ((object)current != (object)previous);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                // Same compare-and-swap loop as add, removing instead. Removing a handler that is
                // not subscribed leaves the list unchanged.
                CbGeneric<IPEndPoint, byte[]> previous;
                CbGeneric<IPEndPoint, byte[]> current = this.dataReceived;
                do
                {
                    previous = current;
                    CbGeneric<IPEndPoint, byte[]> remaining = (CbGeneric<IPEndPoint, byte[]>)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange<CbGeneric<IPEndPoint, byte[]>>(ref this.dataReceived, remaining, previous);
                }
                while ((object)current != (object)previous);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdpChannel(AddressFamily family)
        {
            // Logging starts off, with a logger that discards entries. SetLogger and
            // SetLoggingEnabled change both.
            this.logger = new ESBasic.Loggers.EmptyAgileLogger();
            this.loggingEnabled = false;
            InitializeInstance(this);
            // Any family other than InterNetwork is treated as IPv6. Only one socket is created
            // here, and it is not bound to a port.
            if (AddressFamily.InterNetwork == family)
            {
                this.udpClientV4 = new UdpClient(AddressFamily.InterNetwork);
            }
            else
            {
                if (!SupportsIPv6())
                {
                    throw new NotSupportedException(StringTable.GetString(195988));
                }
                this.udpClientV6 = new UdpClient(AddressFamily.InterNetworkV6);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdpChannel()
        {
            this.logger = new ESBasic.Loggers.EmptyAgileLogger();
            this.loggingEnabled = false;
            InitializeInstance(this);

            this.udpClientV4 = new UdpClient(0, AddressFamily.InterNetwork);

            if (SupportsIPv6())
            {
                // Port 0 lets the OS pick a free port. The IPv6 socket is bound to the number
                // actually assigned, so both families listen on one port.
                int port = ((IPEndPoint)((UdpClient)this.udpClientV4).Client.LocalEndPoint).Port;
                this.udpClientV6 = new UdpClient(port, AddressFamily.InterNetworkV6);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdpChannel(int port)
        {
            this.logger = new ESBasic.Loggers.EmptyAgileLogger();
            this.loggingEnabled = false;
            InitializeInstance(this);

            this.udpClientV4 = new UdpClient(port, AddressFamily.InterNetwork);

            if (SupportsIPv6())
            {
                // When port is 0 the OS picks one, so the bound port is read back rather than
                // reusing the argument. Both families then share it.
                int boundPort = ((IPEndPoint)((UdpClient)this.udpClientV4).Client.LocalEndPoint).Port;
                this.udpClientV6 = new UdpClient(boundPort, AddressFamily.InterNetworkV6);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdpChannel(string ip, int port)
        {
            this.logger = new ESBasic.Loggers.EmptyAgileLogger();
            this.loggingEnabled = false;
            InitializeInstance(this);

            // IPAddress.Parse throws FormatException for text that is not an IP address.
            IPAddress address = IPAddress.Parse(ip);

            //check whether "address" is supported by local computer.
            if (address.AddressFamily == AddressFamily.InterNetworkV6 && !SupportsIPv6())
            {
                throw new NotSupportedException(StringTable.GetString(196058));
            }
            if (address.AddressFamily == AddressFamily.InterNetwork && !Socket.SupportsIPv4)
            {
                throw new NotSupportedException(StringTable.GetString(196182));
            }

            // Only the socket for the parsed family is created. Send and Post to the other family
            // then throw NotSupportedException.
            if (address.AddressFamily == AddressFamily.InterNetwork)//IPv4
            {
                this.udpClientV4 = new UdpClient(new IPEndPoint(address, port));
            }

            if (address.AddressFamily == AddressFamily.InterNetworkV6)//IPv6
            {
                this.udpClientV6 = new UdpClient(new IPEndPoint(address, port));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetDontFragment()
        {
            bool flag = false;
            // DontFragment is read and written on the IPv4 socket only. With only IPv6 open, this
            // returns false and the setter does nothing.
            if (this.udpClientV4 != null)
            {
                flag = ((UdpClient)this.udpClientV4).DontFragment;
            }
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetDontFragment(bool value)
        {
            if (this.udpClientV4 != null)
            {
                ((UdpClient)this.udpClientV4).DontFragment = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetLocalPort()
        {
            int port = 0;
            // The IPv4 socket is preferred. Port-only constructors give both sockets the same port
            // anyway.
            if (this.udpClientV4 != null)
            {
                port = ((IPEndPoint)((UdpClient)this.udpClientV4).Client.LocalEndPoint).Port;
            }
            else if (this.udpClientV6 != null)
            {
                port = ((IPEndPoint)((UdpClient)this.udpClientV6).Client.LocalEndPoint).Port;
            }
            return port;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IPAddress GetLocalAddress()
        {
            IPAddress address = null;
            if (this.udpClientV4 != null)
            {
                address = ((IPEndPoint)((UdpClient)this.udpClientV4).Client.LocalEndPoint).Address;
            }
            else if (this.udpClientV6 != null)
            {
                address = ((IPEndPoint)((UdpClient)this.udpClientV6).Client.LocalEndPoint).Address;
            }
            return address;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ESBasic.Loggers.IAgileLogger GetLogger()
        {
            return (ESBasic.Loggers.IAgileLogger)this.logger;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetLogger(ESBasic.Loggers.IAgileLogger value)
        {
            // Null is ignored, so the logger field always holds an IAgileLogger.
            if (value != null)
            {
                this.logger = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetLoggingEnabled()
        {
            return this.loggingEnabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetLoggingEnabled(bool value)
        {
            this.loggingEnabled = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSocketOption3(SocketOptionLevel optionLevel, SocketOptionName optionName, bool optionValue)
        {
            try
            {
                // The option goes to the IPv4 socket first. If that throws, the IPv6 socket is
                // left unchanged, and the failure is logged when enabled but never rethrown.
                if (this.udpClientV4 != null)
                {//IPv4
                    ((UdpClient)this.udpClientV4).Client.SetSocketOption(optionLevel, optionName, optionValue);
                }
                if (this.udpClientV6 != null)//IPv6
                {
                    ((UdpClient)this.udpClientV6).Client.SetSocketOption(optionLevel, optionName, optionValue);
                }
            }
            catch (Exception exception)
            {
                if (this.loggingEnabled)
                {
                    ((ESBasic.Loggers.IAgileLogger)this.logger).Log(exception, StringTable.GetString(196306), ESBasic.Loggers.ErrorLevel.Standard);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSocketOption5(SocketOptionLevel optionLevel, SocketOptionName optionName, byte[] optionValue)
        {
            try
            {
                // Same order and failure handling as SetSocketOption3.
                if (this.udpClientV4 != null)
                {//IPv4
                    ((UdpClient)this.udpClientV4).Client.SetSocketOption(optionLevel, optionName, optionValue);
                }
                if (this.udpClientV6 != null)//IPv6
                {
                    ((UdpClient)this.udpClientV6).Client.SetSocketOption(optionLevel, optionName, optionValue);
                }
            }
            catch (Exception exception)
            {
                if (this.loggingEnabled)
                {
                    ((ESBasic.Loggers.IAgileLogger)this.logger).Log(exception, StringTable.GetString(196306), ESBasic.Loggers.ErrorLevel.Standard);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSocketOption2(SocketOptionLevel optionLevel, SocketOptionName optionName, int optionValue)
        {
            try
            {
                // Same order and failure handling as SetSocketOption3.
                if (this.udpClientV4 != null)
                {//IPv4
                    ((UdpClient)this.udpClientV4).Client.SetSocketOption(optionLevel, optionName, optionValue);
                }
                if (this.udpClientV6 != null)//IPv6
                {
                    ((UdpClient)this.udpClientV6).Client.SetSocketOption(optionLevel, optionName, optionValue);
                }
            }
            catch (Exception exception)
            {
                if (this.loggingEnabled)
                {
                    ((ESBasic.Loggers.IAgileLogger)this.logger).Log(exception, StringTable.GetString(196306), ESBasic.Loggers.ErrorLevel.Standard);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSocketOption4(SocketOptionLevel optionLevel, SocketOptionName optionName, object optionValue)
        {
            try
            {
                // Same order and failure handling as SetSocketOption3.
                if (this.udpClientV4 != null)
                {//IPv4
                    ((UdpClient)this.udpClientV4).Client.SetSocketOption(optionLevel, optionName, optionValue);
                }
                if (this.udpClientV6 != null)//IPv6
                {
                    ((UdpClient)this.udpClientV6).Client.SetSocketOption(optionLevel, optionName, optionValue);
                }
            }
            catch (Exception exception)
            {
                if (this.loggingEnabled)
                {
                    ((ESBasic.Loggers.IAgileLogger)this.logger).Log(exception, StringTable.GetString(196306), ESBasic.Loggers.ErrorLevel.Standard);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IOControl4(IOControlCode ioControlCode, byte[] optionInValue, byte[] optionOutValue)
        {
            int num = 0;
            try
            {
                if (this.udpClientV4 != null)
                {//IPv4
                    // With both sockets open, the code is applied to each in turn, and the return
                    // value and optionOutValue come from the IPv6 call. If the IPv4 call throws,
                    // the IPv6 socket is skipped, the failure is only logged, and 0 is returned.
                    num = ((UdpClient)this.udpClientV4).Client.IOControl(ioControlCode, optionInValue, optionOutValue);
                }
                if (this.udpClientV6 != null)//IPv6
                {
                    num = ((UdpClient)this.udpClientV6).Client.IOControl(ioControlCode, optionInValue, optionOutValue);
                }
            }
            catch (Exception exception)
            {
                if (this.loggingEnabled)
                {
                    ((ESBasic.Loggers.IAgileLogger)this.logger).Log(exception, StringTable.GetString(196368), ESBasic.Loggers.ErrorLevel.Standard);
                }
            }
            return num;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IOControl3(int ioControlCode, byte[] optionInValue, byte[] optionOutValue)
        {
            int num = 0;
            try
            {
                if (this.udpClientV4 != null)
                {//IPv4
                    // Same order and failure handling as IOControl4: the IPv6 result wins, and an
                    // IPv4 failure skips IPv6 and returns 0.
                    num = ((UdpClient)this.udpClientV4).Client.IOControl(ioControlCode, optionInValue, optionOutValue);
                }
                if (this.udpClientV6 != null)//IPv6
                {
                    num = ((UdpClient)this.udpClientV6).Client.IOControl(ioControlCode, optionInValue, optionOutValue);
                }
            }
            catch (Exception exception)
            {
                if (this.loggingEnabled)
                {
                    ((ESBasic.Loggers.IAgileLogger)this.logger).Log(exception, StringTable.GetString(196368), ESBasic.Loggers.ErrorLevel.Standard);
                }
            }
            return num;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StartReceiving()
        {
            if (this.udpClientV4 != null)
            {//IPv4
                ((UdpClient)this.udpClientV4).BeginReceive(new AsyncCallback(this.ReceiveCallback), udpClientV4);
            }
            if (this.udpClientV6 != null)//IPv6
            {
                ((UdpClient)this.udpClientV6).BeginReceive(new AsyncCallback(this.ReceiveCallback), udpClientV6);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReceiveCallback(IAsyncResult result)
        {
            // One callback serves both sockets. AsyncState identifies the socket that completed,
            // so the next receive is posted on that same socket. Handlers run on a thread-pool I/O
            // thread, not the UI thread.
            UdpClient asyncState = (UdpClient)result.AsyncState;
            byte[] buffer = null;
            IPEndPoint remoteEP = null;
            try
            {
                // EndReceive fills remoteEP with the sender. The next receive is posted before any
                // handler runs, so a slow DataReceived handler does not hold up the following
                // datagram. If BeginReceive throws after EndReceive succeeded, ErrorOccurred is
                // raised first and the datagram is still delivered below.
                buffer = asyncState.EndReceive(result, ref remoteEP);
                asyncState.BeginReceive(new AsyncCallback(this.ReceiveCallback), asyncState);
            }
            catch (Exception exception)
            {
                // Close disposes the sockets, which completes the pending receive with this
                // exception. The loop ends here without raising ErrorOccurred.
                if (exception is ObjectDisposedException)
                {//we have closed the socket.
                    return;
                }
                // After a socket error in EndReceive the next receive is still posted on this
                // socket, so datagrams keep arriving on it.
                if (buffer == null && exception is SocketException)
                {
                    try
                    {
                        asyncState.BeginReceive(new AsyncCallback(this.ReceiveCallback), asyncState);
                    }
                    catch (ObjectDisposedException)
                    {
                        return;
                    }
                    catch (Exception repostException)
                    {
                        if (this.errorOccurred != null)
                        {
                            this.errorOccurred.Invoke(repostException);
                        }
                    }
                }
                if (this.errorOccurred != null)
                {
                    this.errorOccurred.Invoke(exception);
                }
            }

            if (buffer != null)
            {//receive the data.
                if (this.dataReceived != null)
                {
                    this.dataReceived.Invoke(remoteEP, buffer);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void AddErrorHandler(CbGeneric<Exception> handler)
        {
            // Same lock-free compare-and-swap subscribe as DataReceived, for ErrorOccurred.
            CbGeneric<Exception> generic2;
            CbGeneric<Exception> current = this.errorOccurred;
            do
            {
                generic2 = current;
                CbGeneric<Exception> generic3 = (CbGeneric<Exception>)Delegate.Combine(generic2, handler);
                current = Interlocked.CompareExchange<CbGeneric<Exception>>(ref this.errorOccurred, generic3, generic2);
            }
            while ((object)current != (object)generic2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void RemoveErrorHandler(CbGeneric<Exception> handler)
        {
            // Same lock-free compare-and-swap removal as DataReceived.
            CbGeneric<Exception> generic2;
            CbGeneric<Exception> current = this.errorOccurred;
            do
            {
                generic2 = current;
                CbGeneric<Exception> generic3 = (CbGeneric<Exception>)Delegate.Remove(generic2, handler);
                current = Interlocked.CompareExchange<CbGeneric<Exception>>(ref this.errorOccurred, generic3, generic2);
            }
            while ((object)current != (object)generic2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Send(byte[] datagram, IPEndPoint endPoint)
        {
            // Any family other than InterNetwork goes through the IPv6 socket. The whole array is
            // sent as one datagram.
            if (endPoint.AddressFamily == AddressFamily.InterNetwork)
            {
                if (this.udpClientV4 == null)
                {
                    throw new NotSupportedException(StringTable.GetString(196418));
                }
                ((UdpClient)this.udpClientV4).Send(datagram, datagram.Length, endPoint);
            }
            else
            {
                if (this.udpClientV6 == null)
                {
                    throw new NotSupportedException(StringTable.GetString(196570));
                }
                ((UdpClient)this.udpClientV6).Send(datagram, datagram.Length, endPoint);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Post(byte[] datagram, IPEndPoint endPoint)
        {
            // No callback is passed, so BeginSend's completion and any send error are never
            // reported to the caller. Use Send when the outcome matters.
            if (endPoint.AddressFamily == AddressFamily.InterNetwork)
            {
                if (this.udpClientV4 == null)
                {
                    throw new NotSupportedException(StringTable.GetString(196418));
                }
                ((UdpClient)this.udpClientV4).BeginSend(datagram, datagram.Length, endPoint, null, null);
            }
            else
            {
                if (this.udpClientV6 == null)
                {
                    throw new NotSupportedException(StringTable.GetString(196570));
                }
                ((UdpClient)this.udpClientV6).BeginSend(datagram, datagram.Length, endPoint, null, null);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Close()
        {
            // Disposing the sockets ends the receive loop without an error event; see
            // ReceiveCallback.
            if (this.udpClientV4 != null)
            {
                ((UdpClient)this.udpClientV4).Close();
            }
            if (this.udpClientV6 != null)
            {
                ((UdpClient)this.udpClientV6).Close();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SupportsIPv6()
        {
            // This reflects OS support only; it does not check whether an IPv6 address is
            // configured.
            return Socket.OSSupportsIPv6;
        }
    }
}
