namespace SocketReceiving
{
    using System.Net;
    using System.Net.Sockets;
    using ClientChannel;
    using PacketContract;
    using Networking.Sessions;

    /// <summary>
    /// 服务端使用的异步读取状态。
    /// </summary>
    sealed class AsyncReceiveState : ClientSession3
    {
        /// <summary>
        /// The buffer is allocated once per connection at the size given by the caller.
        /// ConnectionSession passes the header size, so the buffer holds one header at a time.
        /// </summary>
        public AsyncReceiveState(NetworkStream stream, IPEndPoint remoteEndPoint, int bufferSize, ESBasic.CbGeneric<IClientSession, IPacketContract> handler)
            : base(stream, remoteEndPoint, handler) 
        {
            Bootstrap5.StartupHelper.Run2();
            this.buffer = new byte[bufferSize];
        }

        /// <summary>
        /// Runs once per type, before the first instance is built.
        /// </summary>
        static AsyncReceiveState()
        {
            InitializeDependencies();
            InitializeSupport();
        }

        /// <summary>
        /// 获取数组。
        /// </summary>
        /// <returns></returns>
        public byte[] GetBuffer()
        {
            return (byte[])this.buffer; 
        }

        private object buffer;

        internal static void InitializeDependencies()
        {
            Bootstrap5.StartupHelper.Run2();
        }

        internal static void InitializeSupport()
        {
            ResourceLoader.AssemblyLoader.Initialize();
        }
    }
}
