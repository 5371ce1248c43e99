using System.Collections.Generic;

namespace ESPlus.Application.CustomizeInfo
{
    // Own engine type, written from its callers: a customize handler made of several handlers,
    // each serving its own information types; information goes to the first that can handle it.
    public class ComplexCustomizeHandler : ICustomizeHandler
    {
        private readonly List<IIntegratedCustomizeHandler> handlers = new List<IIntegratedCustomizeHandler>();

        public void AddHandler(IIntegratedCustomizeHandler handler)
        {
            lock (this.handlers)
            {
                if (handler != null && !this.handlers.Contains(handler))
                {
                    this.handlers.Add(handler);
                }
            }
        }

        private IIntegratedCustomizeHandler Find(int informationType)
        {
            lock (this.handlers)
            {
                foreach (IIntegratedCustomizeHandler handler in this.handlers)
                {
                    if (handler.CanHandle(informationType))
                    {
                        return handler;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Information no handler serves is dropped.
        /// </summary>
        public void HandleInformation(string sourceUserID, int informationType, byte[] info)
        {
            IIntegratedCustomizeHandler handler = this.Find(informationType);
            if (handler != null)
            {
                handler.HandleInformation(sourceUserID, informationType, info);
            }
        }

        /// <summary>
        /// A query no handler serves is answered with null.
        /// </summary>
        public byte[] HandleQuery(string sourceUserID, int informationType, byte[] info)
        {
            IIntegratedCustomizeHandler handler = this.Find(informationType);
            return handler == null ? null : handler.HandleQuery(sourceUserID, informationType, info);
        }
    }
}
