namespace Client.FileTransfer
{
    internal interface IFileSender
    {
        /// <summary>
        /// Sends one whole FilePackage per call, together with a string argument.
        /// </summary>
        void SendFilePackage(string p0, ESPlus.FileTransceiver.FilePackage p1);
    }
}
