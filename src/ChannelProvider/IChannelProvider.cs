using jWHKAXjAxZvRtEph3G9;
using NBEA0BjvPc38JjRTvkK;
using System.Runtime.CompilerServices;
using uRIdgTLYPVFGItpNCOC;
using PacketContract;

namespace ChannelProvider
{
	/// <summary>
	/// An interface can only inherit interfaces, so ClientContext must be one.
	/// </summary>
	internal interface IChannelProvider : ClientContext
	{
		// Properties
		[SpecialName]
		ChannelHandle GetChannel();
		/// <summary>
		/// T must be a reference type with a public parameterless constructor.
		/// </summary>
		T CreateChannel<T>(IPacketContract baseTypePacket) where T : class, new();
		/// <summary>
		/// Builds from an existing envelope instead of from separate destination fields.
		/// </summary>
		IPacketContract FindChannel222<TBody>(IMessageEnvelope header, TBody body) where TBody : class;
		IPacketContract OpenChannel222<TBody>(string destUserID, int serviceType, TBody body, string destServerID, int messageID) where TBody : class;
		/// <summary>
		/// Each shorter overload drops first messageID, then destServerID, from the fullest form.
		/// </summary>
		IPacketContract ConnectChannel222<TBody>(string destUserID, int serviceType, TBody body, string destServerID) where TBody : class;
		IPacketContract BindChannel222<TBody>(string destUserID, int serviceType, TBody body) where TBody : class;
		IPacketContract CloseChannel(string destUserID, int serviceType);
		IMessageEnvelope Wrap(IMessageEnvelope header);
	}
}
