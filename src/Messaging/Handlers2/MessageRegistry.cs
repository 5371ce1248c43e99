using ESBasic.Collections;
using KeyRangeSource;
using MessageRouting;
using System.Collections.Generic;

namespace Messaging.Handlers2
{
    sealed class MessageRegistry : IKeyRangeSource
    {
        private SortedArray<int, IMessageProcessor> cache;
        private object cacheLock;
        private IList<IMessageProcessor> handlers;

        public MessageRegistry()
        {
            this.cache = new SortedArray<int, IMessageProcessor>();
            this.cacheLock = new object();
            this.handlers = new List<IMessageProcessor>();
        }

        public MessageRegistry(IMessageProcessor handler)
        {
            this.cache = new SortedArray<int, IMessageProcessor>();
            this.cacheLock = new object();
            this.handlers = new List<IMessageProcessor>();
            this.handlers = new List<IMessageProcessor>();
            this.handlers.Add(handler);
        }

        public MessageRegistry(IEnumerable<IMessageProcessor> handlerList)
        {
            this.cache = new SortedArray<int, IMessageProcessor>();
            this.cacheLock = new object();
            this.handlers = new List<IMessageProcessor>();
            this.handlers = new List<IMessageProcessor>(handlerList);
        }

        public IList<IMessageProcessor> Handlers
        {
            // Replacing the list leaves keys already cached pointing at their earlier handlers.
            set
            {
                this.handlers = value;
            }
        }

        /// <summary>
        /// Returns the first handler, in list order, whose CanProcess accepts the key, or null if
        /// none does. Found handlers are cached per key; a miss is not cached, so the list is
        /// scanned again on the next call.
        /// </summary>
        public IMessageProcessor GetKeyRange(int key)
        {
            IMessageProcessor result;
            if (!this.cache.ContainsKey(key))
            {
                IMessageProcessor found = null;
                foreach (IMessageProcessor handler in this.handlers)
                {
                    if (handler.CanProcess(key))
                    {
                        found = handler;
                        break;
                    }
                }
                if (found != null)
                {
                    lock (this.cacheLock)
                    {
                        // Checked again under the lock so that a key found by two callers at once
                        // is added only once.
                        if (!this.cache.ContainsKey(key))
                        {
                            this.cache.Add(key, found);
                        }
                    }
                }
                result = found;
            }
            else
            {
                result = this.cache[key];
            }
            return result;
        }
    }
}
