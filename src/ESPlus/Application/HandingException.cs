using System;

namespace ESPlus.Application
{
    // Own engine type, written from its callers: the other side failed to handle a query.
    [Serializable]
    public class HandingException : Exception
    {
        public HandingException(string message) : base(message)
        {
        }
    }
}
