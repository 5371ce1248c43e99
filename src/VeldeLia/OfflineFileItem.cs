namespace VeldeLia
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Unlike the other two records, this class has no Table or Column attributes and no
    /// Serializable mark. Nothing here maps it to a table.
    /// </summary>
    public class OfflineFileItem
    {
        private string autoId;
        private string fileName;
        private string accepterId;
        private string relayFilePath;
        private string senderId;
        /// <summary>
        /// As a ulong, the length can never be negative. It reaches 18446744073709551615, which is
        /// past the largest long.
        /// </summary>
        private ulong fileLength;

        public string AccepterID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.accepterId;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.accepterId = value;
            }
        }

        /// <summary>
        /// AutoID is a string here, not the long identity used by QqSession.
        /// </summary>
        public string AutoID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.autoId;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.autoId = value;
            }
        }

        public ulong FileLength
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.fileLength;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.fileLength = value;
            }
        }

        public string FileName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.fileName;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.fileName = value;
            }
        }

        public string RelayFilePath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.relayFilePath;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.relayFilePath = value;
            }
        }

        public string SenderID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.senderId;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.senderId = value;
            }
        }
    }
}
