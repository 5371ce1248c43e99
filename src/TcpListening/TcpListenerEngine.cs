using Authentication;
using CounterProvider;
using ESBasic;
using ESBasic.Helpers;
using ESBasic.Loggers;
using ESBasic.Threading.Engines;
using Hardware.Licensing;
using Parsing;
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using uf2KZSiB4bQJN5kwyuH;

namespace TcpListening
{
	internal sealed partial class TcpListenerEngine : BaseCycleEngine, IDisposable
	{
		/// <summary>
		/// Chooses how Start checks the licence, from what the engine was given: licence data
		/// names the hardware key to check; without it, the product key is checked online.
		/// </summary>
		private void CKi0ApQSMVLWla20lcU4(TcpListenerEngine x)
		{
			if (!string.IsNullOrEmpty(x.licenseData))
			{
				x.state = ListenerState.Hardware;
			}
			else if (!string.IsNullOrEmpty(x.productKey))
			{
				x.state = ListenerState.Online;
			}
		}

		private AuthClient authClient;

		private IAgileLogger logger;

		private int maxCount;

		private bool isUnlimited;

		private TcpListener listener;

		private TcpListener listenerV6;

		private EventSafeTrigger eventSafeTrigger;

		private CbGeneric<NetworkStream, EndPoint> detectedClient;

		private bool isListening;

		private ICounter counter;

		private bool asyncNotify;

		private int sendBufferSize;

		private int receiveBufferSize;

		private int defaultLimit;

		private string productKey;

		private string licenseData;

		private bool trackStatus;

		private ListenerState state;

		private int pollInterval;

		private static CbGeneric<NetworkStream, EndPoint> emptyHandler;

		internal event CbGeneric<NetworkStream, EndPoint> DetectedClient
		{
			add
			{
				CbGeneric<NetworkStream, EndPoint> cbGeneric = detectedClient;
				CbGeneric<NetworkStream, EndPoint> cbGeneric2;
				do
				{
					cbGeneric2 = cbGeneric;
					CbGeneric<NetworkStream, EndPoint> value2 = (CbGeneric<NetworkStream, EndPoint>)Delegate.Combine(cbGeneric2, value);
					cbGeneric = Interlocked.CompareExchange(ref detectedClient, value2, cbGeneric2);
				}
				while ((object)cbGeneric != cbGeneric2);
			}
			remove
			{
				CbGeneric<NetworkStream, EndPoint> cbGeneric = detectedClient;
				CbGeneric<NetworkStream, EndPoint> cbGeneric2;
				do
				{
					cbGeneric2 = cbGeneric;
					CbGeneric<NetworkStream, EndPoint> value2 = (CbGeneric<NetworkStream, EndPoint>)Delegate.Remove(cbGeneric2, value);
					cbGeneric = Interlocked.CompareExchange(ref detectedClient, value2, cbGeneric2);
				}
				while ((object)cbGeneric != cbGeneric2);
			}
		}

		internal bool IsListening
		{
			get
			{
				return isListening;
			}
		}

		internal ICounter Counter
		{
			set
			{
				counter = value;
			}
		}

		internal bool AsyncNotify
		{
			get
			{
				return asyncNotify;
			}
			set
			{
				asyncNotify = value;
			}
		}

		internal int SendBufferSize
		{
			get
			{
				int result = sendBufferSize;
				return result;
			}
			set
			{
				sendBufferSize = value;
			}
		}

		internal int ReceiveBufferSize
		{
			get
			{
				int result = receiveBufferSize;
				return result;
			}
			set
			{
				receiveBufferSize = value;
			}
		}

		static TcpListenerEngine()
		{
			Bootstrap5.StartupHelper.Run2();
			Startup4.StartupHelper.XQvSiqF3AZi();
		}

		internal TcpListenerEngine(int port, bool unlimited, string ip = null)
		{
			Bootstrap5.StartupHelper.Run2();
			logger = new FileAgileLogger(AppDomain.CurrentDomain.BaseDirectory + Resources3.StringTable.GetString(202288));
			maxCount = 10;
			isUnlimited = false;
			listener = null;
			listenerV6 = null;
			eventSafeTrigger = new EventSafeTrigger(new EmptyAgileLogger(), Resources3.StringTable.GetString(202340));
			isListening = false;
			asyncNotify = false;
			sendBufferSize = 8192;
			receiveBufferSize = 8192;
			defaultLimit = 5;
			productKey = Resources3.StringTable.GetString(202400);
			licenseData = Resources3.StringTable.GetString(202422);
			trackStatus = true;
			state = ListenerState.None;
			pollInterval = 10;
			CKi0ApQSMVLWla20lcU4(this);
			authClient = new AuthClient(productKey, state == ListenerState.Challenge);
			if (!unlimited && trackStatus)
			{
				authClient.AddStatusChanged(new CbGeneric<bool, bool>(OnStatusChanged));
				authClient.NotifyStatusChanged();
			}
			// Subscribed below so the invocation list is not empty unless a caller removes this
			// handler.
			if ((object)emptyHandler == null)
			{
				emptyHandler = new CbGeneric<NetworkStream, EndPoint>(OnDetectedClientDefault);
			}
			DetectedClient += emptyHandler;
			isUnlimited = unlimited;
			// Limited engines accept at most defaultLimit (5) by the counter's count; unlimited
			// ones have no cap.
			maxCount = (unlimited ? int.MaxValue : defaultLimit);
			// Without an address both wildcards are bound where IPv6 exists; a given address is
			// parsed (FormatException if invalid) and bound alone, with no IPv6 listener.
			if (ip == null)
			{
				listener = new TcpListener(IPAddress.Any, port);
				if (Socket.OSSupportsIPv6)
				{
					listenerV6 = new TcpListener(IPAddress.IPv6Any, port);
				}
			}
			else
			{
				listener = new TcpListener(IPAddress.Parse(ip), port);
			}
			// Address reuse is enabled only for unlimited engines.
			listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, unlimited);
			if (listenerV6 != null)
			{
				listenerV6.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, unlimited);
			}
		}

		private static void OnDetectedClientDefault(object stream, object endPoint)
		{
		}

		private void OnStatusChanged(bool connected, bool authorized)
		{
			string text = (authorized ? "" : Resources3.StringTable.GetString(202440));
			if (connected && authorized)
			{
				logger.LogWithTime(Resources3.StringTable.GetString(202562) + text);
			}
			else
			{
				logger.LogWithTime(Resources3.StringTable.GetString(202470) + text);
			}
		}

		public override void Start()
		{
			string response = null;
			// Each failed check logs and returns without binding, so IsListening stays false.
			if (!isUnlimited)
			{
				if (state == ListenerState.Online && !authClient.CanRetry())
				{
					logger.LogWithTime(Resources3.StringTable.GetString(202658));
					return;
				}
				if (state == ListenerState.Challenge)
				{
					response = null;
					if (!ChallengeResponse.TryReadResponse(productKey, out response))
					{
						logger.LogWithTime(Resources3.StringTable.GetString(202756) + response);
						return;
					}
				}
				if (state == ListenerState.Hardware && !LicenseValidator.Validate(licenseData))
				{
					logger.LogWithTime(Resources3.StringTable.GetString(202878));
					return;
				}
			}
			listener.Start();
			if (listenerV6 != null)
			{
				listenerV6.Start();
			}
			isListening = true;
			DetectSpanInSecs = 0;
			base.Start();
		}

		public override void Stop()
		{
			// The cycle is stopped before the listeners are closed.
			base.Stop();
			listener.Stop();
			if (listenerV6 != null)
			{
				listenerV6.Stop();
			}
			isListening = false;
		}

		protected override bool DoDetect()
		{
			try
			{
				bool allowed = true;
				// Counter must be set before Start for limited engines; it is only advanced while
				// logged in.
				if (!isUnlimited)
				{
					allowed = authClient.IsLoggedIn() && counter.Next() < maxCount;
				}
				// Over quota or logged out: listeners are closed so the OS stops queuing
				// connections, then the cycle sleeps and keeps polling so listening resumes once
				// allowed.
				if (!allowed)
				{
					if (isListening)
					{
						listener.Stop();
						if (listenerV6 != null)
						{
							listenerV6.Stop();
						}
						isListening = false;
					}
					Thread.Sleep(pollInterval);
					return true;
				}
				if (!isListening)
				{
					listener.Start();
					if (listenerV6 != null)
					{
						listenerV6.Start();
					}
					isListening = true;
				}
				Socket socket = null;
				// Pending is checked first so AcceptSocket never blocks; IPv4 is served first and
				// at most one socket is taken per cycle.
				if (listener.Pending())
				{
					socket = listener.AcceptSocket();
				}
				else if (listenerV6 != null && listenerV6.Pending())
				{
					socket = listenerV6.AcceptSocket();
				}
				else
				{
					Thread.Sleep(pollInterval);
					return true;
				}
				// Keep-alive on, first probe after 20000 ms idle, then every 2000 ms.
				byte[] keepAliveValues = BuildKeepAliveValues(1, 20000, 2000);
				socket.IOControl(IOControlCode.KeepAliveValues, keepAliveValues, null);
				socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendBuffer, sendBufferSize);
				socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveBuffer, receiveBufferSize);
				// The stream owns the socket, so subscribers that close the stream also close the
				// socket.
				NetworkStream networkStream = new NetworkStream(socket, true);
				if (asyncNotify)
				{
					eventSafeTrigger.ActionAsyn<NetworkStream, EndPoint>(Resources3.StringTable.GetString(202968), detectedClient, networkStream, socket.RemoteEndPoint);
				}
				else
				{
					eventSafeTrigger.Action<NetworkStream, EndPoint>(Resources3.StringTable.GetString(202968), detectedClient, networkStream, socket.RemoteEndPoint);
				}
				return true;
			}
			catch (Exception ex)
			{
				logger.LogWithTime(ex.ToString());
				Thread.Sleep(pollInterval);
				return true;
			}
		}

		/// <summary>
		/// Packs three 32-bit values into 12 bytes in host byte order, e.g. onOff 1 gives 01 00 00
		/// 00 at offset 0 on little-endian machines.
		/// </summary>
		internal static byte[] BuildKeepAliveValues(int onOff, int keepAliveTime, int keepAliveInterval)
		{
			byte[] array = new byte[12];
			BitConverter.GetBytes(onOff).CopyTo(array, 0);
			BitConverter.GetBytes(keepAliveTime).CopyTo(array, 4);
			BitConverter.GetBytes(keepAliveInterval).CopyTo(array, 8);
			return array;
		}

		public void Dispose()
		{
			authClient.FMqlMgGa2ss();
			listener.Server.Close();
			if (listenerV6 != null)
			{
				listenerV6.Server.Close();
			}
		}
	}
}
