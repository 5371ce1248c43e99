// Stands in for the lost logon state of a connection: a new connection has not logged on (its
// callers also name this state Send), and Done once its user is verified.
namespace hElZLiYPUlBM6wl8Otn
{
    public enum ChannelRequestType
    {
        NotLoggedOn = 0,
        Send = 0,
        Done = 1
    }
}
