using System;
using System.Net;
using System.Runtime.CompilerServices;
using ESFramework.Core;
using PacketContract;

namespace Connections
{
	internal partial class PeerConnection
	{
		partial void raR1u9QlO6UTsmq1UfKp(PeerConnection x);
		private object remoteEndpoint;

		private object channel;

		private MessageInvalidType invalidType;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PeerConnection(IPEndPoint endpoint, IPacketContract message)
		{
			// Builds a valid record: InvalidType starts as Valid and Channel holds the message.
			InitializeRuntimeState();
			raR1u9QlO6UTsmq1UfKp(this);
			invalidType = MessageInvalidType.Valid;
			remoteEndpoint = endpoint;
			channel = message;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PeerConnection(IPEndPoint endpoint, MessageInvalidType type)
		{
			InitializeRuntimeState();
			raR1u9QlO6UTsmq1UfKp(this);
			remoteEndpoint = endpoint;
			invalidType = type;
			// Valid is refused here because a valid record needs a message. The fields are already
			// set when it throws, but the instance never reaches the caller.
			if (type == MessageInvalidType.Valid)
			{
				throw new Exception(Resources3.StringTable.GetString(201628));
			}
		}

		public IPEndPoint RemoteEndpoint
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (IPEndPoint)remoteEndpoint;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				remoteEndpoint = value;
			}
		}

		public IPacketContract Channel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (IPacketContract)channel;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				channel = value;
			}
		}

		public MessageInvalidType InvalidType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return invalidType;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				invalidType = value;
			}
		}

		/// <summary>
		/// Reads only invalidType, so setting InvalidType later changes validity without touching
		/// Channel.
		/// </summary>
		public bool IsValid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return invalidType == MessageInvalidType.Valid;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static PeerConnection()
		{
			InitializeRuntimeState();
			InitializeBootstrapState();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeRuntimeState()
		{
			Bootstrap5.StartupHelper.Run2();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeBootstrapState()
		{
			ResourceLoader.AssemblyLoader.Initialize();
		}
	}
}
