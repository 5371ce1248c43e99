namespace ESPlatform.Server
{
    // Own engine type, written from its callers: the application's handler of what the platform
    // sends to an application server.
    public interface ICallbackHandler
    {
        void HandleBroadcast(int informationType, byte[] info);
        void HandleInformation(int informationType, byte[] info);
        byte[] HandleQuery(int informationType, byte[] info);
    }
}
