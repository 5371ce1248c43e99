using ESBasic;
using ESBasic.Loggers;
using ESBasic.ObjectManagement.Managers;
using ESFramework;
using ESFramework.Server.UserManagement;
using ESPlus.Application.P2PSession;
using AgileChannels;
using Messaging5;
using PacketContract;
using ProviderFactories;
using Resources3;
using System;
using System.Collections.Generic;
using System.Net;

namespace PeerNetwork2;

internal class PeerConnectionManager
{
    private string localPublicIP;
    private ClientConnection serverConnection;
    private ObjectManager<string, ClientConnection> _P2PSessionManager = new ObjectManager<string, ClientConnection>();
    private IAgileLogger logger;
    private CbGeneric<string, IPEndPoint, bool> OnConnected;
    private CbGeneric<string> OnConnectEnd;
    private static CbGeneric<string, IPEndPoint, bool> defaultConnectedHandler;
    private static CbGeneric<string> defaultConnectEndHandler;

    public void AddPeerStatusHandler(CbGeneric<string, IPEndPoint, bool> handler)
    {
        OnConnected = (CbGeneric<string, IPEndPoint, bool>)Delegate.Combine(OnConnected, handler);
    }
    public void RemovePeerStatusHandler(CbGeneric<string, IPEndPoint, bool> handler)
    {
        OnConnected = (CbGeneric<string, IPEndPoint, bool>)Delegate.Remove(OnConnected, handler);
    }
    public void AddPeerRemovedHandler(CbGeneric<string> handler)
    {
        this.OnConnectEnd = (CbGeneric<string>)Delegate.Combine(this.OnConnectEnd, handler);
    }
    public void RemovePeerRemovedHandler(CbGeneric<string> handler)
    {
        this.OnConnectEnd = (CbGeneric<string>)Delegate.Remove(this.OnConnectEnd, handler);
    }

    public PeerConnectionManager()
    {
        if (defaultConnectedHandler == null)
        {
            defaultConnectedHandler = new CbGeneric<string, IPEndPoint, bool>(OnConnectedNoop);
        }
        // The default no-op handlers keep OnConnected and OnConnectEnd non-null, so Invoke needs
        // no null check. Callers never hold these static delegates, so they cannot remove them.
        AddPeerStatusHandler(defaultConnectedHandler);
        if (defaultConnectEndHandler == null)
        {
            defaultConnectEndHandler = new CbGeneric<string>(OnConnectEndNoop);
        }
        AddPeerRemovedHandler(defaultConnectEndHandler);
    }

    public void Configure(string localPublicIP, ClientConnection serverConnection, IAgileLogger logger)
    {
        this.localPublicIP = localPublicIP;
        this.serverConnection = serverConnection;
        this.logger = logger;
    }

    public void Shutdown()
    {
        this.DisposeAllConnections();
    }

    public void ConnectToUser(UserAddressInfo a)
    {
        string userId = a.UserID;
        P2PAddress address = a.P2PAddress_0;
        // An existing link is reused, so a user is never registered twice.
        if (this._P2PSessionManager.Contains(userId))
            return;
        // A peer behind the same public address shares our NAT, so only its private endpoint is
        // reachable.
        if (address.PublicIP == this.localPublicIP)
        {
            this.ConnectToPeer(userId, new AgileIPE(address.PrivateIP, address.PrivateTcpPort), true);
            return;
        }
        // Otherwise try the public endpoint first. A failure is swallowed inside ConnectToPeer, so
        // the Contains check below is the only sign of success.
        this.ConnectToPeer(userId, new AgileIPE(address.PublicIP, address.PublicTcpPort), false);
        if (this._P2PSessionManager.Contains(userId))
            return;
        this.ConnectToPeer(userId, new AgileIPE(address.PrivateIP, address.PrivateTcpPort), true);
    }

    private void ConnectToPeer(string userId, AgileIPE endPoint, bool isLan)
    {
        IPeerConnection source = (IPeerConnection)this.serverConnection;
        ClientConnection connection = InstanceFactory.CreateSerializer(source.GetEncoder());
        try
        {
            IPeerConnection target = connection;
            target.SetSettings(source.GetSettings());
            target.SetLogger(source.GetLogger());
            target.SetReceiveBufferSize(source.GetReceiveBufferSize());
            target.SetState(source.GetState());
            target.SetSendBufferSize(source.GetSendBufferSize());
            target.SocketSendBuffSize = source.SocketSendBuffSize;
            connection.SetLocalPort(this.serverConnection.GetLocalPort());
            // The copied settings come from the server link. Its host and port are cleared here so
            // the peer link does not inherit them.
            target.SetRemoteHost(null);
            target.SetPort(0);
            connection.SetMode(endPoint);
            // Broken peer links are dropped and reported rather than retried.
            connection.AutoReconnect = false;
            target.Initialize();
            // The handler is hooked and the link registered only after Initialize succeeds. A
            // failed link is disposed and never appears in the manager.
            connection.ConnectionInterrupted += new CbGeneric(this.OnConnectionInterrupted);
            this._P2PSessionManager.Add(userId, connection);
            this.OnConnected.Invoke(userId, connection.GetMode().EndPoint, isLan);
        }
        catch (Exception)
        {
            connection.Dispose();
        }
    }

    /// <summary>
    /// One handler serves every peer link and is not told which one dropped. So it scans all links
    /// and removes each one that is no longer Connected.
    /// </summary>
    private void OnConnectionInterrupted()
    {
        try
        {
            List<string> list = new List<string>();
            foreach (string key in this._P2PSessionManager.GetKeyList())
            {
                ClientConnection connection = this._P2PSessionManager.Get(key);
                if (connection == null || connection.Connected)
                    continue;
                list.Add(key);
            }
            // Removals happen after the scan, so the manager is not changed while its keys are
            // enumerated.
            foreach (string str in list)
                this._P2PSessionManager.Remove(str);
            // Listeners are told only after every removal, so HasConnection is already false for
            // each reported id.
            foreach (string str in list)
                this.OnConnectEnd.Invoke(str);
        }
        catch (Exception ex)
        {
            this.logger.Log(ex, StringTable.GetString(191136), ErrorLevel.Standard);
        }
    }

    public void DisconnectPeer(string a)
    {
        ClientConnection connection = this._P2PSessionManager.Get(a);
        if (connection == null)
            return;
        connection.Dispose();
        this._P2PSessionManager.Remove(a);
        this.OnConnectEnd.Invoke(a);
    }

    public void DisposeAllConnections()
    {
        // Listeners are not told about these removals.
        foreach (ClientConnection connection in this._P2PSessionManager.GetAll())
        {
            connection.Dispose();
        }
        this._P2PSessionManager.Clear();
    }

    public void ClearState()
    {
    }

    public bool HasConnection(string a)
    {
        return this._P2PSessionManager.Contains(a);
    }

    public void SendMessage(string sessionId, IPacketContract packet, bool withCompress, ActionTypeOnChannelIsBusy actionTypeOnChannelIsBusy)
    {
        ClientConnection connection = this._P2PSessionManager.Get(sessionId);
        // A message for an unknown session is dropped silently.
        if (connection == null)
            return;
        connection.TryOpen(packet, withCompress, actionTypeOnChannelIsBusy);
    }

    public bool? IsChannelBusy(string sessionId)
    {
        ClientConnection connection = this._P2PSessionManager.Get(sessionId);
        // A null result means there is no link to that user, which is different from a link that
        // is not busy.
        return connection == null ? new bool?() : new bool?(connection.ChannelIsBusy);
    }

    private static void OnConnectedNoop(object userId, object endPoint, bool isLan)
    {
    }

    private static void OnConnectEndNoop(object userId)
    {
    }
}
