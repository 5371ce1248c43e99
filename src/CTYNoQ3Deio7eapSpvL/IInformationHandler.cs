namespace CTYNoQ3Deio7eapSpvL
{
    // Own engine type, written from its callers: a handler of some of the multimedia server's
    // information types.
    internal interface IInformationHandler
    {
        bool CanHandle(int informationType);
        void HandleInformation(string sourceUserID, int informationType, byte[] info);
        byte[] HandleQuery(string sourceUserID, int informationType, byte[] info);
    }
}
