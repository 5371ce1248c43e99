// Stands in for the lost exceptions that Contract throws when a checked condition fails.
using System;

namespace DesignByContract
{
    internal class PreconditionException : Exception
    {
        public PreconditionException(string message) : base(message) { }
        public PreconditionException(string message, Exception inner) : base(message, inner) { }
    }

    internal class PostconditionException : Exception
    {
        public PostconditionException(string message) : base(message) { }
        public PostconditionException(string message, Exception inner) : base(message, inner) { }
    }

    internal class InvariantException : Exception
    {
        public InvariantException(string message) : base(message) { }
        public InvariantException(string message, Exception inner) : base(message, inner) { }
    }

    internal class AssertionException : Exception
    {
        public AssertionException(string message) : base(message) { }
        public AssertionException(string message, Exception inner) : base(message, inner) { }
    }
}
