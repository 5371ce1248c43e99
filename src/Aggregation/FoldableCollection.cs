using System.Collections.Generic;
using ChannelModels;
using ChannelEventArgs;

namespace Aggregation
{
	/// <summary>
	/// Outgoing packets pass the filters last to first, incoming ones first to last, so each
	/// direction reverses the other's order.
	/// </summary>
	internal sealed class FoldableCollection : IMessageFilter
	{
		private IList<IMessageFilter> filters;

		public FoldableCollection()
		{
			filters = new List<IMessageFilter>();
		}

		public void SetItems(IList<IMessageFilter> items)
		{
			// A null list becomes empty, so packets pass through unchanged. A given list is kept
			// by reference.
			filters = ((items != null) ? items : new List<IMessageFilter>());
		}

		public IPacket FilterOutgoing(IPacket packet)
		{
			// Only the input is checked for null; a filter's null result is passed to the next
			// filter.
			if (packet == null)
			{
				return null;
			}
			IPacket result = packet;
			int num = filters.Count;
			while (--num >= 0)
			{
				IMessageFilter filter = filters[num];
				result = filter.FilterOutgoing(result);
			}
			return result;
		}

		public IPacket FilterIncoming(IPacket packet)
		{
			if (packet == null)
			{
				return null;
			}
			IPacket result = packet;
			int i = 0;
			int count = filters.Count;
			while (i < count)
			{
				IMessageFilter filter = filters[i];
				result = filter.FilterIncoming(result);
				i++;
			}
			return result;
		}
	}
}
