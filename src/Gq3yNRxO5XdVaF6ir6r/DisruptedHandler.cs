// Stands in for the lost callback raised when a file transfer is interrupted.
using n6NW4bxifxPw7MUQDIa;

namespace Gq3yNRxO5XdVaF6ir6r
{
    public delegate void DisruptedHandler(string projectID, DisruptedType disruptedType, string cause);
}
