using System.Collections.Generic;
using Catalog;
using Lookups;

namespace ItemRegistry
{
    // Own engine type, written from its callers: finds the handler for a message type among the
    // handlers it was given (the first that can process it).
    internal class ItemIndex : IItemProvider
    {
        private readonly List<IMessageHandler> handlers;

        public ItemIndex(params IMessageHandler[] handlers)
            : this((IEnumerable<IMessageHandler>)handlers)
        {
        }

        public ItemIndex(IEnumerable<IMessageHandler> handlers)
        {
            this.handlers = new List<IMessageHandler>();
            foreach (IMessageHandler handler in handlers)
            {
                if (handler != null)
                {
                    this.handlers.Add(handler);
                }
            }
        }

        public IMessageHandler FindItem(int messageType)
        {
            foreach (IMessageHandler handler in this.handlers)
            {
                if (handler.CanProcess(messageType))
                {
                    return handler;
                }
            }
            return null;
        }
    }
}
