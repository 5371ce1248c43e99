using hElZLiYPUlBM6wl8Otn;
using Dispatching;
using SOLTADEX.Communication.Basic;
using System;
using System.Runtime.CompilerServices;

namespace ClientSession2
{
	/// <summary>
	/// Same shape as IClientSession, but the send state is a ChannelRequestType, the queue is a
	/// MessageSender2, IsBusy is a method, and there is no FillBuffer.
	/// </summary>
	internal interface IUserSession
	{
		// Properties
		[SpecialName]
		DateTime GetCreated();
		[SpecialName]
		bool IsVerified();
		string UserID
		{
			get;
		}
		[SpecialName]
		ClientType GetClientType();
		[SpecialName]
		void SetClientType(ClientType value);
		[SpecialName]
		ChannelRequestType GetSendState();
		[SpecialName]
		void SetSendState(ChannelRequestType value);
		[SpecialName]
		bool IsDead();
		[SpecialName]
		void SetDead(bool value);
		[SpecialName]
		bool IsBusy();
		[SpecialName]
		System.Net.Sockets.NetworkStream GetStream();
		[SpecialName]
		System.Net.IPEndPoint GetEndPoint();
		[SpecialName]
		MessageSender2 GetPendingQueue();
		void Reset();
		void SetUserId(string userId);
		bool VerifyUser(string hashedPassword);
		void Disconnect();
		void Reconnect();
		void FlushQueue();
		void StartReceiving();
		/// <summary>
		/// Both counters come back through out parameters.
		/// </summary>
		void GetSequenceNumbers(out int pingError, out int pingTimeout);
		int GetRetryCount();
	}
}
