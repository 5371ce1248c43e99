using ESBasic;
using ESFramework;

namespace ESPlus.Application.CustomizeInfo.Server
{
    // Own engine type, written from its callers: the server's customize information to its clients.
    public interface ICustomizeController
    {
        event CbGeneric<Information> InformationReceived;

        /// <summary>
        /// Information the server could not deliver to an offline user.
        /// </summary>
        event CbGeneric<Information> TransmitFailed;

        void Send(string userID, int informationType, byte[] content);
        bool Send(string userID, int informationType, byte[] content, bool byPost, ActionTypeOnChannelIsBusy action);
        void SendCertainlyToLocalClient(string userID, int informationType, byte[] content);
        void SendCertainlyToLocalClient(string userID, int informationType, byte[] content, ResultHandler handler, object tag);
        byte[] QueryLocalClient(string userID, int informationType, byte[] content);
        void QueryLocalClient(string userID, int informationType, byte[] content, CallbackHandler handler, object tag);
        void SendBlob(string userID, int informationType, byte[] content, int fragmentSize);
    }
}
