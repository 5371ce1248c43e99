namespace ESPlus.FileTransceiver
{
    /// <summary>
    /// Members take values 0 to 3 in declaration order.
    /// </summary>
    public enum PackageType
    {
        FileTransferingPackage,
        FoldTransferingNextFile,
        NewChildFolder,
        Finished
    }
}
