namespace ESPlatform.Core
{
    // Own engine type, written from its callers: the platform's customize messaging across the
    // cluster: to a server, to a user wherever it is logged on, or to every server.
    public interface IPlatformCustomizeService
    {
        void BroadcastInCluster(int informationType, byte[] info);
        bool SendToServer(string serverID, int informationType, byte[] info);
        byte[] QueryServer(string serverID, int informationType, byte[] info);
        bool SendToClient(string userID, int informationType, byte[] info);
        byte[] QueryClient(string userID, int informationType, byte[] info);
        void KickOut(string userID);
    }
}
