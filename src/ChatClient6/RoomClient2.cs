using Licensing2;
using ChannelModels;
using Channels.Peers;
using Client.Connection.Management;
using ESBasic;
using Luq9Hp9P2JOwreQ0yvp;
using Messaging14;
using SOLTADEX.Communication.Basic;
using SOLTADEX.Communication.Plus.Application.Basic;
using PacketFactories;
using Resources3;
using Rpc.Requests;
using System;
using System.Collections.Generic;
using System.Net;
using UQ3MwrPnN12MYDxrfeO;
using vNmJZs9uftTRgPQjXLO;

namespace ChatClient6
{
	/// <summary>
	/// Every request method needs RequestSender, MessageChannel and CurrentRoom set first, and each
	/// request carries the account given to SetAccount as its sender.
	/// </summary>
	internal class RoomClient2 : IConnectionManager
	{
		private CbGeneric connectionInterrupted;

		private CbGeneric connectionClosed;

		private CbGeneric channelBusy;

		private IPeerChannel session;

		private bool isAccountSet = false;

		private string account = "";

		private BasicMessageTypeRoom currentRoom = null;

		private IPacketFactory requestSender = null;

		private IChannel messageChannel = null;

		/// <summary>
		/// Raised when another logon of the same account pushes this one out.
		/// </summary>
		public event CbGeneric BeingPushedOut
		{
			add { connectionClosed = (CbGeneric)Delegate.Combine(connectionClosed, value); }
			remove { connectionClosed = (CbGeneric)Delegate.Remove(connectionClosed, value); }
		}

		/// <summary>
		/// Raised when the server kicks this account out.
		/// </summary>
		public event CbGeneric BeingKickedOut
		{
			add { channelBusy = (CbGeneric)Delegate.Combine(channelBusy, value); }
			remove { channelBusy = (CbGeneric)Delegate.Remove(channelBusy, value); }
		}

		/// <summary>
		/// The callback runs first whenever the server pushes or kicks this account out.
		/// </summary>
		public void SetForcedOfflineCallback(CbGeneric callback)
		{
			connectionInterrupted = callback;
		}

		public IPeerChannel Session
		{
			set
			{
				session = value;
			}
		}

		public bool IsAccountSet
		{
			get
			{
				return isAccountSet;
			}
		}

		public void SetAccount(string userId)
		{
			account = userId;
			isAccountSet = true;
		}

		public BasicMessageTypeRoom CurrentRoom
		{
			get
			{
				return currentRoom;
			}
			set
			{
				currentRoom = value;
			}
		}

		public IPacketFactory RequestSender
		{
			set
			{
				requestSender = value;
			}
		}

		public IChannel MessageChannel
		{
			set
			{
				messageChannel = value;
			}
		}

		/// <summary>
		/// Times one ping through the server until its PingAck reply and returns whole
		/// milliseconds, truncated, so 12.7 ms gives 12.
		/// </summary>
		public int GetOnlineCount()
		{
			DateTime start = DateTime.Now;
			IPacket request = requestSender.Resolve222<DefaultPayload>(account, currentRoom.PingByServer, null);
			messageChannel.Request(request, currentRoom.PingAck);
			TimeSpan elapsed = DateTime.Now - start;
			return (int)elapsed.TotalMilliseconds;
		}

		/// <summary>
		/// Same server ping and timing, but addressed to peerId.
		/// </summary>
		public int GetUserLevel(string peerId)
		{
			DateTime start = DateTime.Now;
			IPacket request = requestSender.Bind222<DefaultPayload>(account, currentRoom.PingByServer, null, peerId);
			messageChannel.RequestInBackground(request, currentRoom.PingAck);
			TimeSpan elapsed = DateTime.Now - start;
			return (int)elapsed.TotalMilliseconds;
		}

		/// <summary>
		/// Pings over the direct peer channel and throws InvalidOperationException when no such
		/// channel to peerId exists.
		/// </summary>
		public int GetRetryCount(string peerId)
		{
			if (!messageChannel.IsP2PChannelExist(peerId))
			{
				throw new InvalidOperationException(string.Format(StringTable.GetString(198234), peerId));
			}
			DateTime start = DateTime.Now;
			IPacket request = requestSender.Bind222<DefaultPayload>(account, currentRoom.PingByP2PChannel, null, peerId);
			// The reply is matched by the PingAck type and this request's message ID, and the
			// timing covers both the send and that pickup.
			messageChannel.SendWithMode(request, SendMode.P2P, false, peerId, ActionTypeOnChannelIsBusy.Continue);
			((IRpcClient)messageChannel.GetRpcClient()).PickupResponse(currentRoom.PingAck, ((IMessage)request.Header).MessageID);
			TimeSpan elapsed = DateTime.Now - start;
			return (int)elapsed.TotalMilliseconds;
		}

		public IPEndPoint GetLocalEndPoint()
		{
			IPacket request = requestSender.Find(account, currentRoom.GetMyIPE);
			IPacket response = messageChannel.Request(request, currentRoom.GetMyIPE);
			UserIpeResContract userIpeResContract = requestSender.Create<UserIpeResContract>(response);
			// IPAddress.Parse throws if the returned IP is not a valid address.
			return new IPEndPoint(IPAddress.Parse(userIpeResContract.IP), userIpeResContract.Port);
		}

		public IPEndPoint GetEndPoint(string userId)
		{
			IPacket request = requestSender.Resolve222<QueryIPEContract>(account, currentRoom.Int32_0, new QueryIPEContract(userId));
			IPacket response = messageChannel.Request(request, currentRoom.Int32_0);
			UserIpeResContract userIpeResContract = requestSender.Create<UserIpeResContract>(response);
			// A reply with a null IP yields null rather than an endpoint.
			if (userIpeResContract.IP != null)
			{
				return new IPEndPoint(IPAddress.Parse(userIpeResContract.IP), userIpeResContract.Port);
			}
			return null;
		}

		public List<string> GetOnlineUsers()
		{
			IPacket request = requestSender.Find(account, currentRoom.GetAllOnlineUsers);
			IPacket response = messageChannel.Request(request, currentRoom.GetAllOnlineUsers);
			ResUsersContract resUsersContract = requestSender.Create<ResUsersContract>(response);
			return resUsersContract.UserList;
		}

		public bool IsOnline(string userId)
		{
			QueryOnlineContract queryOnlineContract = new QueryOnlineContract(userId);
			IPacket request = requestSender.Resolve222<QueryOnlineContract>(account, currentRoom.QueryOnline, queryOnlineContract);
			IPacket response = messageChannel.Request(request, currentRoom.QueryOnline);
			ResOnlineContract resOnlineContract = requestSender.Create<ResOnlineContract>(response);
			return resOnlineContract.Online;
		}

		public LogonResponse Logon(string pwd, string userId)
		{
			ReqLogonContract reqLogonContract = new ReqLogonContract(userId, pwd, (string)LicenseChecker.GetInstance().serverAddress);
			// The request goes out under the stored account, while userId and pwd travel in the
			// payload.
			IPacket request = requestSender.Resolve222<ReqLogonContract>(account, currentRoom.Logon, reqLogonContract);
			IPacket response = messageChannel.Request(request, currentRoom.Logon);
			ResLogonContract resLogonContract = requestSender.Create<ResLogonContract>(response);
			return resLogonContract;
		}

		public void Disconnect()
		{
			// Sent as a heartbeat without waiting for a reply, with Continue as the busy-channel
			// policy.
			IPacket packet = requestSender.Register222<DefaultPayload>(account, currentRoom.HeartBeat, null, StringTable.GetString(152308), 0);
			messageChannel.Send(packet, false, ActionTypeOnChannelIsBusy.Continue);
		}

		public void Logout(string userId)
		{
			IPacket packet = requestSender.Bind222<KickOutContract>(account, currentRoom.KickOut, new KickOutContract(userId), StringTable.GetString(152308));
			messageChannel.Send(packet, false, ActionTypeOnChannelIsBusy.Continue);
		}

		internal void NotifyClosed()
		{
			// connectionInterrupted always runs before connectionClosed, and each runs only if
			// set.
			if (connectionInterrupted != null)
			{
				connectionInterrupted.Invoke();
			}
			if (connectionClosed != null)
			{
				connectionClosed.Invoke();
			}
		}

		internal void NotifyBusy()
		{
			// Same order here: connectionInterrupted first, then channelBusy.
			if (connectionInterrupted != null)
			{
				connectionInterrupted.Invoke();
			}
			if (channelBusy != null)
			{
				channelBusy.Invoke();
			}
		}
	}
}
