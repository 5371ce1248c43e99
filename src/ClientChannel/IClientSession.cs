using ESFramework;
using Gd2hs95etX3hlMJpr7p;
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using Dispatch.Callbacks;

namespace ClientChannel
{
	/// <summary>
	/// Except for UserID, state is read and written through methods rather than properties, and
	/// UserID is set through SetUserId.
	/// </summary>
	internal interface IClientSession
	{
		// Properties
		[SpecialName]
		DateTime GetLastActive();
		[SpecialName]
		bool IsAuthenticated();
		string UserID
		{
			get;
		}
		[SpecialName]
		ClientType GetClientType();
		[SpecialName]
		void SetClientType(ClientType value);
		[SpecialName]
		ConnectionState GetSendState();
		[SpecialName]
		void SetSendState(ConnectionState value);
		[SpecialName]
		bool IsDead();
		[SpecialName]
		void SetDead(bool value);
		bool ChannelIsBusy
		{
			get;
		}
		[SpecialName]
		NetworkStream GetStream();
		[SpecialName]
		IPEndPoint GetEndPoint();
		[SpecialName]
		CallbackQueue GetPendingQueue();
		/// <summary>
		/// Because the buffer is passed by ref, the implementation can replace the array and not
		/// only fill it.
		/// </summary>
		void FillBuffer(ref byte[] speedTestData);
		void Reset();
		void SetUserId(string value);
		bool VerifyUser(string hashedPassword);
		void Disconnect();
		void Reconnect();
		void FlushQueue();
		void StartReceiving();
		/// <summary>
		/// Both counters come back through out parameters, not a return value.
		/// </summary>
		void GetSequenceNumbers(out int pingError, out int pingTimeout);
		int GetRetryCount();
	}
}
