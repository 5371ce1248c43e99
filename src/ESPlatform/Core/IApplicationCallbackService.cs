namespace ESPlatform.Core
{
    // Own engine type, written from its callers: the service an application server offers the
    // platform (over .NET Remoting) to reach it and its users.
    public interface IApplicationCallbackService
    {
        string Test();
        void HandleBroadcast(int informationType, byte[] info);
        void HandleInformation(int informationType, byte[] info);
        byte[] HandleQuery(int informationType, byte[] info);
        void SendToClient(string userID, int informationType, byte[] info);
        byte[] QueryClient(string userID, int informationType, byte[] info);
        void UserTagChanged(string userID, object tag);
        void KickOut(string userID);
        void LogonOtherServer(string userID, string serverID);
    }
}
