using ESFramework;

namespace ESPlus.Application.CustomizeInfo.Passive
{
    // Own engine type, written from its callers: the client's customize information to the
    // server or to other users. A null target user means the server.
    public interface ICustomizeOutter
    {
        void Send(int informationType, byte[] info);
        void Send(string targetUserID, int informationType, byte[] info);
        bool Send(string targetUserID, int informationType, byte[] info, bool post, ActionTypeOnChannelIsBusy action);
        void SendCertainly(string targetUserID, int informationType, byte[] info);
        void SendBlob(string targetUserID, int informationType, byte[] blob, int fragmentSize);
        byte[] Query(int informationType, byte[] info);
        byte[] Query(string targetUserID, int informationType, byte[] info);
    }
}
