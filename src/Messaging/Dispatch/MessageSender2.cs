using ChannelModels;
using FileTransfer2;
using Luq9Hp9P2JOwreQ0yvp;
using NlQXx2xIh7ZoqcvaKtC;
using SOLTADEX.Communication.Basic;
using rBnyWfFvp5W0eL8itcn;

namespace Messaging.Dispatch
{
	internal class MessageSender2 : FileTransferBase, IChannelHandler, IInitializable
	{
		public virtual void Initialize(string id)
		{
			RegisterTransferHandlers(id);
			// Set only after registration returns, so a throw leaves IsInitialized false.
			initialized = true;
		}

		public bool IsInitialized()
		{
			return initialized;
		}

		public void SetChannel(IChannel channel)
		{
			this.channel = channel;
		}

		/// <summary>
		/// Needs SetChannel first, otherwise the null channel throws. A busy channel does not block
		/// this send.
		/// </summary>
		protected override void HandleResponse(IPacket packet)
		{
			((IChannel)channel).Send(packet, false, ActionTypeOnChannelIsBusy.Continue);
		}

		private bool initialized;

		private object channel;
	}
}
