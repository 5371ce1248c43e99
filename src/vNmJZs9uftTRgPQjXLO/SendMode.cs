// Stands in for the lost choice of path for a message to another user: the direct P2P channel
// with the server as fallback (its callers name this No or Response), or the P2P channel only
// (Yes or P2P).
namespace vNmJZs9uftTRgPQjXLO
{
    public enum SendMode
    {
        No = 0,
        Response = 0,
        Yes = 1,
        P2P = 1
    }
}
