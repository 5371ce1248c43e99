namespace ESPlus.Advanced
{
    // Own engine type, written from its callers: where the server runs the customize handler.
    public enum CustomizeInfoHandleMode
    {
        IocpDirectly = 0,
        TaskQueue
    }
}
