// Stands in for the lost exception the byte serializer throws when reading a value fails; it
// keeps the underlying failure as the inner exception.
using System;

namespace Exceptions
{
    [Serializable]
    internal class LoadFailedException : Exception
    {
        public LoadFailedException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
