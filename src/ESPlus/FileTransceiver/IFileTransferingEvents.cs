namespace ESPlus.FileTransceiver
{
    public interface IFileTransferingEvents
    {
        event ESBasic.CbGeneric<TransferingProject> FileTransStarted;
        event ESBasic.CbGeneric<TransferingProject> FileResumedTransStarted;

        /// <summary>
        /// Uses its own delegate type rather than a generic callback like the other events.
        /// </summary>
        event CbFileSendedProgress FileTransProgress;
        /// <summary>
        /// Passes the project together with the reason the transfer stopped.
        /// </summary>
        event ESBasic.CbGeneric<TransferingProject, FileTransDisrupttedType> FileTransDisruptted;
        event ESBasic.CbGeneric<TransferingProject> FileTransCompleted;
    }
}
