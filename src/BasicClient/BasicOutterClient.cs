using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.CompilerServices;
using AgileChannels;
using ChannelProvider;
using ESBasic;
using ESFramework;
using ESFramework.Passive;
using ESPlus.Application.Basic;
using ESPlus.Application.Basic.Passive;
using HXsWGlLHpKXJIKuvPgM;
using PacketContract;
using Rpc.Queues;
using uRIdgTLYPVFGItpNCOC;
using KickOutContract = SOLTADEX.Communication.Plus.Application.Basic.KickOutContract;
using QueryOnlineContract = SOLTADEX.Communication.Plus.Application.Basic.QueryOnlineContract;
using ResOnlineContract = SOLTADEX.Communication.Plus.Application.Basic.ResOnlineContract;
using ResUsersContract = SOLTADEX.Communication.Plus.Application.Basic.ResUsersContract;
using UserIpeResContract = SOLTADEX.Communication.Plus.Application.Basic.UserIpeResContract;

namespace BasicClient
{
	/// <summary>
	/// Client side of the basic session requests. Every message type code comes from the room, so
	/// Room, Transport and Channel must all be set before any request method runs. Otherwise the
	/// casts meet null and throw NullReferenceException.
	/// </summary>
	internal class BasicOutterClient : IBasicOutter
	{
		public IAgileChannel Listener
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.listener = value;
			}
		}

		public event CbGeneric BeingKickedOut
		{
			add
			{
				this.releaseCallback = (CbGeneric)BasicOutterClient.CombineDelegates(this.releaseCallback, value);
			}
			remove
			{
				this.releaseCallback = (CbGeneric)BasicOutterClient.RemoveDelegate(this.releaseCallback, value);
			}
		}

		public event CbGeneric BeingPushedOut
		{
			add
			{
				this.handlerCallback = (CbGeneric)BasicOutterClient.CombineDelegates(this.handlerCallback, value);
			}
			remove
			{
				this.handlerCallback = (CbGeneric)BasicOutterClient.RemoveDelegate(this.handlerCallback, value);
			}
		}

		/// <summary>
		/// Runs first whenever this user is forced offline (kicked or pushed out).
		/// </summary>
		public void SetForcedOfflineHandler(CbGeneric handler)
		{
			this.commonCallback = handler;
		}

		public bool IsReady
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.isReady;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetUserName(string userName)
		{
			// The value is not checked. isReady turns true even for a null or empty name.
			this.userName = userName;
			this.isReady = true;
		}

		public BasicMessageTypeRoom Room
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (BasicMessageTypeRoom)this.room;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.room = value;
			}
		}

		public IChannelProvider Transport
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.transport = value;
			}
		}

		public Channel2 Channel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.channel = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int Ping()
		{
			DateTime now = BasicOutterClient.GetNow();
			// A ping request carries no body. The awaited reply type is PingAck, not the request
			// code.
			IPacketContract request = ((IChannelProvider)this.transport).BindChannel222<Bootstrap10.StartupInitializer>(this.userName, BasicOutterClient.GetServerPing(this.room), null);
			((Channel2)this.channel).Request(request, new int?(BasicOutterClient.GetPingAck(this.room)));
			// Wall-clock time taken with DateTime.Now. The span covers building the request as
			// well as the exchange.
			TimeSpan timeSpan = BasicOutterClient.Subtract(BasicOutterClient.GetNow(), now);
			// Truncated toward zero, so 12.8 ms is returned as 12.
			int result = (int)timeSpan.TotalMilliseconds;
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int PingByServer(string toUser)
		{
			DateTime now = BasicOutterClient.GetNow();
			IPacketContract request = ((IChannelProvider)this.transport).ConnectChannel222<Bootstrap10.StartupInitializer>(this.userName, BasicOutterClient.GetServerPing(this.room), null, toUser);
			((Channel2)this.channel).RequestByP2PChannel(request, new int?(BasicOutterClient.GetPingAck(this.room)));
			TimeSpan timeSpan = BasicOutterClient.Subtract(BasicOutterClient.GetNow(), now);
			return (int)timeSpan.TotalMilliseconds;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int PingByP2PChannel(string userNo)
		{
			// The P2P channel is checked up front so a missing one fails with an
			// InvalidOperationException naming userNo. The send below is told to discard on a
			// missing channel, so without this check nothing would go out.
			if (!BasicOutterClient.HasP2PChannel(this.channel, userNo))
			{
				throw new InvalidOperationException((string)BasicOutterClient.FormatText(Resources3.StringTable.GetString(198234), userNo));
			}
			DateTime now = BasicOutterClient.GetNow();
			IPacketContract request = ((IChannelProvider)this.transport).ConnectChannel222<Bootstrap10.StartupInitializer>(this.userName, BasicOutterClient.GetPingByP2PChannel(this.room), null, userNo);
			// Sent with post false and Continue when the channel is busy. The return value is
			// ignored; only the elapsed time matters.
			BasicOutterClient.SendByP2PChannel2(this.channel, request, ActionTypeOnNoP2PChannel.Discard, false, userNo, ActionTypeOnChannelIsBusy.Continue);
			// The reply is matched by PingAck type and the MessageID of the request just sent. So
			// the header must be read from this same request, and only after the send.
			BasicOutterClient.PickupResponse2(BasicOutterClient.GetChannelInstance(this.channel), BasicOutterClient.GetPingAck(this.room), BasicOutterClient.GetMessageId(BasicOutterClient.GetHeader(request)));
			TimeSpan timeSpan = BasicOutterClient.Subtract(BasicOutterClient.GetNow(), now);
			return (int)timeSpan.TotalMilliseconds;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IPEndPoint GetMyIPE()
		{
			// The request has no body; the same GetMyIPE code is used as the awaited reply type.
			IPacketContract request = (IPacketContract)BasicOutterClient.QueryCall(this.transport, this.userName, BasicOutterClient.GetMyIpeFlag(this.room));
			IPacketContract response = ((Channel2)this.channel).Request(request, new int?(BasicOutterClient.GetMyIpeFlag(this.room)));
			UserIpeResContract contract = ((IChannelProvider)this.transport).CreateChannel<UserIpeResContract>(response);
			// There is no null check here, so the reply must carry a parsable IP. IPAddress.Parse
			// throws on a null or malformed string.
			IPEndPoint result = new IPEndPoint((IPAddress)BasicOutterClient.ParseIpAddress(BasicOutterClient.GetIp(contract)), BasicOutterClient.GetPort(contract));
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IPEndPoint QueryUserIpe(string userNo)
		{
			IPacketContract request = ((IChannelProvider)this.transport).BindChannel222<QueryIPEContract>(this.userName, BasicOutterClient.GetIpeRequestCode(this.room), new QueryIPEContract(userNo));
			IPacketContract response = ((Channel2)this.channel).Request(request, new int?(BasicOutterClient.GetIpeRequestCode(this.room)));
			UserIpeResContract contract = ((IChannelProvider)this.transport).CreateChannel<UserIpeResContract>(response);
			IPEndPoint result;
			// A null IP yields a null endpoint instead of letting IPAddress.Parse throw on it. The
			// port is read only when an IP is present.
			if (BasicOutterClient.GetIp(contract) != null)
			{
				result = new IPEndPoint((IPAddress)BasicOutterClient.ParseIpAddress(BasicOutterClient.GetIp(contract)), BasicOutterClient.GetPort(contract));
			}
			else
			{
				result = null;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<string> GetAllOnlineUsers()
		{
			IPacketContract robj = ((IChannelProvider)this.transport).CloseChannel(this.userName, ((BasicMessageTypeRoom)this.room).GetAllOnlineUsers);
			IPacketContract response = ((Channel2)this.channel).Request(robj, new int?(((BasicMessageTypeRoom)this.room).GetAllOnlineUsers));
			ResUsersContract resUsersContract = ((IChannelProvider)this.transport).CreateChannel<ResUsersContract>(response);
			return resUsersContract.UserList;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsUserOnline(string userNo)
		{
			QueryOnlineContract body = new QueryOnlineContract(userNo);
			IPacketContract robj = ((IChannelProvider)this.transport).BindChannel222<QueryOnlineContract>(this.userName, BasicOutterClient.GetQueryOnlineCode(this.room), body);
			IPacketContract response = ((Channel2)this.channel).Request(robj, new int?(BasicOutterClient.GetQueryOnlineCode(this.room)));
			ResOnlineContract resOnlineContract = ((IChannelProvider)this.transport).CreateChannel<ResOnlineContract>(response);
			return BasicOutterClient.IsOnline(resOnlineContract);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Dictionary<string, bool> IsUserOnline(List<string> userList)
		{
			// A null or empty list returns an empty dictionary and sends nothing to the server.
			if (userList == null || userList.Count == 0)
			{
				return new Dictionary<string, bool>();
			}
			IPacketContract robj = ((IChannelProvider)this.transport).BindChannel222<List<string>>(this.userName, ((BasicMessageTypeRoom)this.room).QueryOnlines, userList);
			IPacketContract response = ((Channel2)this.channel).Request(robj, new int?(((BasicMessageTypeRoom)this.room).QueryOnlines));
			// Keys and values are exactly what the server returned. Users missing from the reply
			// are simply absent.
			Dictionary<string, bool> item = ((IChannelProvider)this.transport).CreateChannel<Dictionary<string, bool>>(response);
			return item;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LogonFullResponse Logon(string logonName, string password)
		{
			ReqLogonContract body = new ReqLogonContract(password, logonName, (string)((Licensing2.LicenseChecker)BasicOutterClient.GetClientContext()).serverAddress);
			// The header uses this.userName, which is still "" until SetUserName runs. The logon
			// name travels only in the body, together with the server address from the
			// LicenseChecker instance.
			IPacketContract robj = ((IChannelProvider)this.transport).BindChannel222<ReqLogonContract>(this.userName, BasicOutterClient.GetLogonCode(this.room), body);
			IPacketContract response = ((Channel2)this.channel).Request(robj, new int?(BasicOutterClient.GetLogonCode(this.room)));
			ResLogonContract resLogonContract = ((IChannelProvider)this.transport).CreateChannel<ResLogonContract>(response);
			return resLogonContract;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SendHeartBeatMessage()
		{
			IPacketContract robj = ((IChannelProvider)this.transport).OpenChannel222<Bootstrap10.StartupInitializer>(this.userName, BasicOutterClient.GetHeartBeatCode(this.room), null, Resources3.StringTable.GetString(152308), 0);
			// Heartbeat and kick-out do not wait for a reply. Both send with post false, carry on
			// when the channel is busy, and ignore the Send result.
			BasicOutterClient.SendMessage(this.channel, robj, false, ActionTypeOnChannelIsBusy.Continue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void KickOut(string targetUser)
		{
			IPacketContract robj = ((IChannelProvider)this.transport).ConnectChannel222<KickOutContract>(this.userName, BasicOutterClient.GetKickOutCode(this.room), new KickOutContract(targetUser), Resources3.StringTable.GetString(152308));
			BasicOutterClient.SendMessage(this.channel, robj, false, ActionTypeOnChannelIsBusy.Continue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ReleaseCallbacks()
		{
			// commonCallback always runs before the specific callback. Callbacks that are null are
			// skipped.
			if (this.commonCallback != null)
			{
				BasicOutterClient.InvokeCallback(this.commonCallback);
			}
			if (this.releaseCallback != null)
			{
				BasicOutterClient.InvokeCallback(this.releaseCallback);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ReleaseHandlers()
		{
			if (this.commonCallback != null)
			{
				BasicOutterClient.InvokeCallback(this.commonCallback);
			}
			if (this.handlerCallback != null)
			{
				BasicOutterClient.InvokeCallback(this.handlerCallback);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public BasicOutterClient()
		{
			// InitializeClient also runs from the static constructor, so it is called once per
			// type and once per instance.
			BasicOutterClient.InitializeClient();
			// The client is not ready until SetUserName is called.
			this.isReady = false;
			this.userName = "";
			this.room = null;
			this.transport = null;
			this.channel = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static BasicOutterClient()
		{
			// InitializeClient runs before InitializeRuntime.
			BasicOutterClient.InitializeClient();
			BasicOutterClient.InitializeRuntime();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CombineDelegates(object first, object second)
		{
			// With "as Delegate", any argument that is not a delegate counts as null. Combine then
			// returns the other operand.
			return Delegate.Combine(first as Delegate, second as Delegate);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object RemoveDelegate(object source, object value)
		{
			// A null or non-delegate value leaves source unchanged.
			return Delegate.Remove(source as Delegate, value as Delegate);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetNow()
		{
			return DateTime.Now;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetServerPing(object room)
		{
			return ((BasicMessageTypeRoom)room).PingByServer;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetPingAck(object room)
		{
			return ((BasicMessageTypeRoom)room).PingAck;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static TimeSpan Subtract(DateTime end, DateTime start)
		{
			return end - start;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool HasP2PChannel(object channel, object userNo)
		{
			return ((Channel2)channel).IsP2PChannelExist((string)userNo);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FormatText(object format, object arg)
		{
			// If format is not a string it becomes null, and string.Format throws
			// ArgumentNullException.
			return string.Format(format as string, arg);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetPingByP2PChannel(object room)
		{
			return ((BasicMessageTypeRoom)room).PingByP2PChannel;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool SendByP2PChannel2(object channel, object packet, ActionTypeOnNoP2PChannel actionTypeOnNoP2PChannel, bool post, object userNo, ActionTypeOnChannelIsBusy actionTypeOnChannelIsBusy)
		{
			return ((Channel2)channel).SendByP2PChannel((IPacketContract)packet, actionTypeOnNoP2PChannel, post, (string)userNo, actionTypeOnChannelIsBusy);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetChannelInstance(object channel)
		{
			return ((Channel2)channel).GetResponseQueue();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetHeader(object packet)
		{
			return ((IPacketContract)packet).Header;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetMessageId(object header)
		{
			return ((IMessageEnvelope)header).MessageID;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object PickupResponse2(object queue, int messageType, int messageId)
		{
			return ((IRpcQueue)queue).PickupResponse(messageType, messageId);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetMyIpeFlag(object room)
		{
			return ((BasicMessageTypeRoom)room).GetMyIPE;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object QueryCall(object transport, object userName, int messageType)
		{
			return ((IChannelProvider)transport).CloseChannel((string)userName, messageType);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetIp(object contract)
		{
			return ((UserIpeResContract)contract).IP;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ParseIpAddress(object address)
		{
			// A non-string argument becomes null, which IPAddress.Parse rejects.
			return IPAddress.Parse(address as string);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetPort(object contract)
		{
			return ((UserIpeResContract)contract).Port;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetIpeRequestCode(object room)
		{
			// Int32_0 is the code shared by the request and the reply in QueryUserIpe.
			return ((BasicMessageTypeRoom)room).Int32_0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetQueryOnlineCode(object room)
		{
			return ((BasicMessageTypeRoom)room).QueryOnline;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsOnline(object contract)
		{
			return ((ResOnlineContract)contract).Online;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetClientContext()
		{
			return Licensing2.LicenseChecker.GetInstance();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetLogonCode(object room)
		{
			return ((BasicMessageTypeRoom)room).Logon;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetHeartBeatCode(object room)
		{
			return ((BasicMessageTypeRoom)room).HeartBeat;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool SendMessage(object channel, object packet, bool post, ActionTypeOnChannelIsBusy actionTypeOnChannelIsBusy)
		{
			return ((Channel2)channel).Send((IPacketContract)packet, post, actionTypeOnChannelIsBusy);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetKickOutCode(object room)
		{
			return ((BasicMessageTypeRoom)room).KickOut;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InvokeCallback(object callback)
		{
			((CbGeneric)callback).Invoke();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeClient()
		{
			Bootstrap5.StartupHelper.Run2();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeRuntime()
		{
			ResourceLoader.AssemblyLoader.Initialize();
		}

		private CbGeneric commonCallback;

		private CbGeneric releaseCallback;

		private CbGeneric handlerCallback;

		private IAgileChannel listener;

		private bool isReady;

		private string userName;

		private object room;

		private object transport;

		private object channel;
	}
}
