using p1chRW01wkVWb232Mu0;
using Cryptography;
using System;
using System.Net.Sockets;

namespace ClientTransport
{
	/// <summary>
	/// Start, Stop, Pause and Close are separate from the Dispose that comes from IDisposable.
	/// </summary>
	internal interface IClientTransport : IDisposable
	{
		// Methods
		void Send(CipherTransform packet, bool encrypt);
		/// <summary>
		/// This overload leaves out the encrypt flag.
		/// </summary>
		void Send(CipherTransform packet);
		int SendBytes(byte[] buffer);
		void Start();
		void Stop();
		void Pause();
		bool Connect();
		/// <summary>
		/// Both Connect overloads report the outcome as a bool, and this one takes the host and
		/// port directly.
		/// </summary>
		bool Connect(string IP, int port);
		void BeginConnect(AsyncCallback callback);
		void AddCompletedHandler(EventHandler<SocketAsyncEventArgs> handler);
		void Close();
		[System.Runtime.CompilerServices.SpecialName]
		ConnectionContext2 GetHeader();
		[System.Runtime.CompilerServices.SpecialName]
		bool IsActive();
		object Tag
		{
			get;
			set;
		}
		string Name
		{
			get;
		}
	}
}
