using System;

namespace Networking.Sessions
{
    abstract class ClientSession3 : ClientChannel.IClientSession
    {
        private long m_checkCount = 0;

        private ESBasic.CbGeneric<ClientChannel.IClientSession, PacketContract.IPacketContract> m_cbMessage;
        public string UserID
        {
            get
            {
                return (string)m_userID;
            }
        }

        public virtual void FillBuffer(ref byte[] receivedData)
        { }


        /// <summary>
        /// 连接建立的时间
        /// </summary>
        private DateTime m_createDateTime;

        private object m_receivingBuffer;

        private bool m_isDeadLink;

        private object m_tcpClient;

        private Gd2hs95etX3hlMJpr7p.ConnectionState m_buffertype;

        private object m_ipEndPoint;

        private object m_userID;

        private int m_ProcessingTCPCount = 0;

        private ESFramework.ClientType m_clientType = ESFramework.ClientType.DotNET;

        private int m_ProcessingFileCount = 0;

        public ClientSession3(System.Net.Sockets.NetworkStream receivingTcpClient, System.Net.IPEndPoint ipEndPoint, ESBasic.CbGeneric<ClientChannel.IClientSession, PacketContract.IPacketContract> cbMessage)
        {
            m_checkCount = 0;
            m_createDateTime = DateTime.Now;
            m_isDeadLink = false;
            m_buffertype = Gd2hs95etX3hlMJpr7p.ConnectionState.Free;
            m_tcpClient = null;
            m_ProcessingTCPCount = 0;
            m_clientType = ESFramework.ClientType.DotNET;
            m_ProcessingFileCount = 0;

            m_tcpClient = receivingTcpClient;
            m_ipEndPoint = ipEndPoint;
            m_cbMessage = cbMessage;
            m_receivingBuffer = new Dispatch.Callbacks.CallbackQueue(new ESBasic.CbGeneric<PacketContract.IPacketContract>(OnReceivedMessage));
        }

        private void OnReceivedMessage(PacketContract.IPacketContract message)
        {
            m_cbMessage(this, message);
        }

        public Dispatch.Callbacks.CallbackQueue GetPendingQueue()
        {
            return (Dispatch.Callbacks.CallbackQueue)m_receivingBuffer;
        }
        /// <summary>
        /// 是否被检测过。
        /// </summary>
        /// <returns></returns>
        public bool IsAuthenticated()
        {
            return m_checkCount > 0;
        }
        /// <summary>
        /// 最后激活的时间
        /// </summary>
        public DateTime GetLastActive()
        {
            return m_createDateTime;
        }

        public bool IsDead()
        {
            return m_isDeadLink;
        }

        public void SetDead(bool dead)
        {
            m_isDeadLink = dead;
        }

        public void Reset()
        {
            System.Threading.Interlocked.Increment(ref m_checkCount);
        }
        /// <summary>
        /// TCP流
        /// </summary>
        public System.Net.Sockets.NetworkStream GetStream()
        {
            return (System.Net.Sockets.NetworkStream)m_tcpClient;
        }

        public Gd2hs95etX3hlMJpr7p.ConnectionState GetSendState()
        {
            return m_buffertype;
        }

        public void SetSendState(Gd2hs95etX3hlMJpr7p.ConnectionState state)
        {
            m_buffertype = state;
        }
        /// <summary>
        /// 绑定用户ID
        /// </summary>
        public void SetUserId(string userID)
        {
            m_userID = userID;
            m_buffertype = Gd2hs95etX3hlMJpr7p.ConnectionState.Verified;
        }
        /// <summary>
        /// 远程终结点IP
        /// </summary>
        public System.Net.IPEndPoint GetEndPoint()
        {
            return (System.Net.IPEndPoint)m_ipEndPoint;
        }
        /// <summary>
        /// 检验用户 用户名已经绑定。
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        public bool VerifyUser(string password)
        {
            if (m_userID == null)
            {
                return true;
            }
            return (string)m_userID == password;
        }
        /// <summary>
        /// 当前连接存在的文件通道打开数和TCP连接数
        /// </summary>
        public void GetSequenceNumbers(out int fileChannelCount, out int tcpConnectionCount)
        {
            fileChannelCount = ActiveReceiveCount;
            tcpConnectionCount = ActiveSendCount;
        }
        /// <summary>
        /// 连接的类型
        /// </summary>
        public ESFramework.ClientType GetClientType()
        {
            return m_clientType;
        }

        public void SetClientType(ESFramework.ClientType clientType)
        {
            m_clientType = clientType;
        }
        /// <summary>
        /// 开启了一个TCP通道。
        /// </summary>
        public void Disconnect()
        {
            System.Threading.Interlocked.Increment(ref m_ProcessingTCPCount);
        }

        public bool ChannelIsBusy
        {
            get
            {
                return (m_ProcessingTCPCount > 0) || (m_ProcessingFileCount > 0);
            }
        }
        /// <summary>
        /// 关闭了一个TCP通道。
        /// </summary>
        public void Reconnect()
        {
            System.Threading.Interlocked.Decrement(ref m_ProcessingTCPCount);
            if (m_ProcessingTCPCount < 0)
            {
                m_ProcessingTCPCount = 0;
            }
        }

        /// <summary>
        /// 当前连接存在的通道数，文件通道是不算通道的。
        /// </summary>
        public int ActiveSendCount
        {
            get
            {
                return m_ProcessingTCPCount;
            }
        }

        public int ActiveReceiveCount
        {
            get
            {
                return m_ProcessingFileCount;
            }
        }
        /// <summary>
        /// 开启了一个文件传输通道。
        /// </summary>
        public void FlushQueue()
        {
            System.Threading.Interlocked.Increment(ref m_ProcessingFileCount);
        }
        /// <summary>
        /// 关闭了一个文件传输通道。
        /// </summary>
        public void StartReceiving()
        {
            System.Threading.Interlocked.Decrement(ref m_ProcessingFileCount);
            if (m_ProcessingFileCount < 0)
            {
                m_ProcessingFileCount = 0;
            }
        }
        /// <summary>
        /// 当前连接存在的连接数和文件通道打开数
        /// </summary>
        public int GetRetryCount()
        {
            return m_ProcessingTCPCount + m_ProcessingFileCount;
        }
    }
}
