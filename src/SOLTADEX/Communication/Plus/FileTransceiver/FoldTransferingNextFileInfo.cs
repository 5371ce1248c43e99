namespace SOLTADEX.Communication.Plus.FileTransceiver
{
    // Own engine type, the renamed copy's name for ESPlus.FileTransceiver.FoldTransferingNextFileInfo.
    public class FoldTransferingNextFileInfo : ESPlus.FileTransceiver.FoldTransferingNextFileInfo
    {
        public FoldTransferingNextFileInfo()
        {
        }

        public FoldTransferingNextFileInfo(string relativeFilePath, ulong fileLength)
            : base(relativeFilePath, fileLength)
        {
        }
    }
}
