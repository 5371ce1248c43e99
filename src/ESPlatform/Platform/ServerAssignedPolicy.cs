namespace ESPlatform.Platform
{
    // Own engine type, written from its callers: how the platform picks the server a user logs on to.
    public enum ServerAssignedPolicy
    {
        Poll = 0,
        MinCpuUsage,
        MinUserCount
    }
}
