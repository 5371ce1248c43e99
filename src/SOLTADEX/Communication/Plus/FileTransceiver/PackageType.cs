namespace SOLTADEX.Communication.Plus.FileTransceiver
{
    // Own engine type, the renamed copy's twin of ESPlus.FileTransceiver.PackageType.
    public enum PackageType
    {
        FileTransferingPackage,
        FoldTransferingNextFile,
        NewChildFolder,
        Finished
    }
}
