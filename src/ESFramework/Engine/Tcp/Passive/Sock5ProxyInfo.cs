using System;
using System.Net.Sockets;
using System.Net;
using ESBasic;
using System.Security;
using System.Security.Policy;
using ESBasic.Helpers;
using ESBasic.Collections;
using App.Networking;

namespace ESFramework.Engine.Tcp.Passive
{
	public class Sock5ProxyInfo
	{
		#region 构造代码
		public Sock5ProxyInfo()
		{			
			this._userName = "";
			this._password = "";
		}
		
		public Sock5ProxyInfo(string _proxyServerIP,int _proxyServerPort)
		{			
			this._proxyServerIP = _proxyServerIP;
			this._proxyServerPort = _proxyServerPort;
            this._userName = "";
			this._password = "";
		}
		
		public Sock5ProxyInfo(string _proxyServerIP,int _proxyServerPort,string _userName,string _password)
		{			
			this._proxyServerIP = _proxyServerIP;
			this._proxyServerPort = _proxyServerPort;
			this._userName = _userName;
			this._password = _password;
		}
		#endregion //构造代码
			
		private string _proxyServerIP;

		private int _proxyServerPort;

		private string _userName;

		private string _password;

		public string ProxyServerIP
		{
			get	{return this._proxyServerIP;}
			set	{this._proxyServerIP = value;}
		}

		public int ProxyServerPort
		{
			get	{return this._proxyServerPort;}
			set	{this._proxyServerPort = value;}
		}

		public string UserName
		{
			get	{return this._userName;}
			set	{this._userName = value;}
		}

		public string Password
		{
			get	{return this._password;}
			set	{this._password = value;}
		}

        /// <summary>
        /// Performs a SOCKS5 handshake; on return the stream is tunnelled to remoteIP:remotePort,
        /// and the caller receives tcpConnection through the out parameter.
        /// </summary>
        internal NetworkStream ConnectThroughProxy(string remoteIP, int remotePort, int receiveBufferSize, int sendBufferSize, out TcpConnection tcpConnection)
        {
            NetworkStream ns = null;
            tcpConnection = new TcpConnection(this._proxyServerIP, this._proxyServerPort);
            tcpConnection.ReceiveBufferSize = receiveBufferSize;
            tcpConnection.SendBufferSize = sendBufferSize;
            ns = tcpConnection.Connect3();
            // Greeting: version 5, one method offered, method 0 (no authentication), so UserName
            // and Password are never sent here.
            byte[] buff = new byte[3];
            buff[0] = 0x05;
            buff[1] = 0x01;
            buff[2] = 0x00;
            ns.Write(buff, 0, buff.Length);
            byte[] replyBuff = new byte[2];
            int size = ns.Read(replyBuff, 0, replyBuff.Length);
            // A single read shorter than two bytes counts as no reply.
            if (size < 2)
            {
                throw new Exception("没有响应。");
            }
            // The second reply byte is the method the proxy chose; anything but 0 is rejected.
            if (replyBuff[1] != 0)
            {
                throw new Exception("没有响应。");
            }

            // CONNECT request: version 5, command 1, reserved 0, address type 1 (IPv4), 4 address
            // bytes, 2 port bytes, 10 in total.
            byte[] requestBuff = new byte[10];
            requestBuff[0] = 0x05;
            requestBuff[1] = 0x01;
            requestBuff[2] = 0x00;
            requestBuff[3] = 0x01;
            // remoteIP must be a literal address; a host name makes Parse throw.
            Array.Copy(System.Net.IPAddress.Parse(remoteIP).GetAddressBytes(), 0, requestBuff, 4, 4);
            byte[] intBytes = BitConverter.GetBytes(System.Net.IPAddress.HostToNetworkOrder(remotePort));
            // On a little-endian host, port 8080 becomes 00 00 1F 90, and bytes 2 and 3 (1F 90)
            // are the big-endian port.
            Array.Copy(intBytes, 2, requestBuff, 8, 2);
            ns.Write(requestBuff, 0, requestBuff.Length);

            byte[] readBuff = new byte[512];
            size = ns.Read(readBuff, 0, readBuff.Length);
            while (size == 0)
            {
                throw new Exception("SOCK5代理错误。");
            }
            // The second reply byte is the status; 0 means the proxy connected.
            if (readBuff[1] != 0)
            {
                throw new Exception("SOCK5代理错误。");
            }

            return ns;
        }
	}
}
