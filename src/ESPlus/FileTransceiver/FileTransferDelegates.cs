namespace ESPlus.FileTransceiver
{
    // Own engine types, written from their callers: the events of a running transfer.
    public delegate void CbFileSendedProgress(string projectID, ulong total, ulong transfered);

    public delegate void CbFileTransDisruptted(string projectID, FileTransDisrupttedType disrupttedType, string cause);
}
