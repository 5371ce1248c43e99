namespace ESFramework.Engine.Udp.Reliable
{
    // Own engine type, written from its callers: why a reliable UDP session was closed.
    public enum SessionClosedCause
    {
        FeedbackTimeout,
        HeartBeatTimeout
    }
}
