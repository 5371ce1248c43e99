using ChannelModels;

namespace MessageFilters
{
	/// <summary>
	/// AcceptsRequest is asked for packets going through HandleRequest, AcceptsResponse for those
	/// going through HandleResponse; true lets the packet pass, false drops it.
	/// </summary>
	internal interface IMessageFilter
	{
		// Methods
		bool AcceptsResponse(IPacket message);
		bool AcceptsRequest(IPacket message);
	}
}
