using System;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using ESBasic;
using SOLTADEX.Communication.Basic;
using ChannelModels;
using ClientSession2;
using Dispatching;
using hElZLiYPUlBM6wl8Otn;

namespace Networking.Base
{
    /// <summary>
    /// It is a concreate design part of network abstract . 
    /// It holds the stream, end point, user and exception counters of a remote client; the buffer is added in the derived class.
    /// </summary>
    internal abstract class ConnectionBase : IUserSession
    {
        object _Stream;
        object _RemoteIP;
        CbGeneric<IUserSession, IPacket> onCmdArrive;
        MessageSender2 pendingQueue;

        public ConnectionBase(NetworkStream ns, IPEndPoint remoteEndPoint, CbGeneric<IUserSession, IPacket> vOnCmdArrive)
        {
            this._Stream = ns;
            this._RemoteIP = remoteEndPoint;
            this.onCmdArrive = vOnCmdArrive;
            // Packets from the queue reach the handler with this session as the sender argument.
            this.pendingQueue = new MessageSender2(new CbGeneric<IPacket>(OnPacketArrive));
        }

        void OnPacketArrive(IPacket packet)
        {
            this.onCmdArrive(this, packet);
        }

        public MessageSender2 GetPendingQueue() { return pendingQueue; }

        /// <summary>
        /// True once Reset has run at least once; the count only ever grows.
        /// </summary>
        public bool IsVerified() { return _DataQueuedCount > 0; }

        public void Reset() { Interlocked.Increment(ref _DataQueuedCount); }

        long _DataQueuedCount = 0;

        /// <summary>
        /// Holds the construction time; nothing shown updates it.
        /// </summary>
        public DateTime GetCreated() { return _lastCompleteTime; }

        DateTime _lastCompleteTime = DateTime.Now;

        bool _isDead = false;

        #region IUserSession members


        public bool IsDead() { return _isDead; }

        public void SetDead(bool value) { _isDead = value; }

        public NetworkStream GetStream() { return (NetworkStream)_Stream; }

        ChannelRequestType sendState;

        public ChannelRequestType GetSendState() { return sendState; }

        public void SetSendState(ChannelRequestType value) { sendState = value; }

        public IPEndPoint GetEndPoint() { return (IPEndPoint)_RemoteIP; }
        object UserIDValue;
        public string UserID { get { return (string)UserIDValue; }  }
        /// <summary>
        /// Setting the user id also marks the send state Done.
        /// </summary>
        public void SetUserId(String _verify) { this.UserIDValue = _verify; sendState = ChannelRequestType.Done;}

        /// <summary>
        /// Before any SetUserId every id passes. After that, only an exact, case-sensitive match
        /// passes.
        /// </summary>
        public bool VerifyUser(String _verify) { 
            if(UserIDValue==null)
                return true;
            else
                return (String)UserIDValue == _verify;
       }

        /// <summary>
        /// The out values are the send and receive failure counts.
        /// </summary>
        public void GetSequenceNumbers(out int sendExecption, out int receiveExecption)
        {
            sendExecption = _SendException;
            receiveExecption = _ReceiveException;
        }

        public int GetErrorCount() { return _ReceiveException; }

        public ClientType GetClientType() { return _clientType; }

        public void SetClientType(ClientType value) { _clientType = value; }

        ClientType _clientType = ClientType.DotNET;

        int _SendException = 0;//记录发送异常次数
        int _ReceiveException = 0;//记录接收异常次数

        /// <summary>
        /// Disconnect adds one receive failure; Reconnect removes one, never going below zero.
        /// </summary>
        public void Disconnect()
        {
            Interlocked.Increment(ref _ReceiveException);
        }

        public void Reconnect()
        {
            Interlocked.Decrement(ref _ReceiveException);
            if (_ReceiveException < 0)
            {
                _ReceiveException = 0;
            }
        }

        public int GetWarningCount() { return _SendException; }

        /// <summary>
        /// FlushQueue adds one send failure; StartReceiving removes one, never going below zero.
        /// </summary>
        public void FlushQueue()
        {
            Interlocked.Increment(ref _SendException);
        }

        public void StartReceiving()
        {
            Interlocked.Decrement(ref _SendException);
            if (_SendException < 0)
            {
                _SendException = 0;
            }
        }

        public int GetRetryCount()
        {
            return _SendException + _ReceiveException;
        }

        /// <summary>
        /// Busy while either failure count is positive.
        /// </summary>
        public bool IsBusy()
        {
            return _ReceiveException > 0 || _SendException > 0;
        }
        #endregion
    }
}
