namespace ESFramework.Server
{
    // SKELETON
    internal interface IServerHost
    {
    }
}
