// Stands in for the lost wait entry of ResponseCorrelator: the callback registered for one
// expected response, its state object, and when it was registered.
using System;
using Targets;

namespace Notifications
{
    internal sealed class Notification
    {
        private readonly string key;
        private readonly NotificationTarget source;
        private readonly object context;
        private readonly DateTime timestamp;

        public Notification(string key, NotificationTarget callback, object context)
        {
            this.key = key;
            this.source = callback;
            this.context = context;
            this.timestamp = DateTime.Now;
        }

        public string Key
        {
            get { return this.key; }
        }

        public NotificationTarget Source
        {
            get { return this.source; }
        }

        public object Context
        {
            get { return this.context; }
        }

        public DateTime Timestamp
        {
            get { return this.timestamp; }
        }
    }
}
