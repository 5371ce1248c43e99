namespace ESPlus.Application.CustomizeInfo
{
    // Own engine type, written from its callers: the application's handler of customize
    // information (one-way) and queries (answered).
    public interface ICustomizeHandler
    {
        void HandleInformation(string sourceUserID, int informationType, byte[] info);
        byte[] HandleQuery(string sourceUserID, int informationType, byte[] info);
    }
}
