namespace ESPlus.FileTransceiver
{
    // Own engine type, written from its callers: a sending task that runs on its own.
    public interface ITransferTask
    {
        void Start();
        FileTransferingProgress GetProgress();
    }
}
