namespace ESPlus.FileTransceiver
{
    /// <summary>
    /// Relative path and length of the next file to send in a folder transfer.
    /// </summary>
    public class FoldTransferingNextFileInfo
    {
        private string relativeFilePath;
        private ulong fileLength;

        /// <summary>
        /// Leaves the path null and the length zero.
        /// </summary>
        public FoldTransferingNextFileInfo()
        {
            this.fileLength = 0;
        }
        public FoldTransferingNextFileInfo(string _relativeFilePath, ulong file_len)
        {
            this.relativeFilePath = _relativeFilePath;
            this.fileLength = file_len;
        }

        public string RelativeFilePath
        {
            get { return relativeFilePath; }
            set { relativeFilePath = value; }
        }
        public ulong FileLength
        {
            get { return fileLength; }
            set { fileLength = value; }
        }
    }
}
