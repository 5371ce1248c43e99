namespace ESPlus.FileTransceiver
{
    /// <summary>
    /// 文件传输进度
    /// </summary>
    public class FileTransferingProgress
    {
        /// <summary>
        /// Transfered is not checked against Total, so it can exceed it, and Total may be zero;
        /// anything computing a percentage must guard the division.
        /// </summary>
        private string proID;
        private ulong total;
        private ulong transfered;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FileTransferingProgress()
        {
            // A default instance has an empty project ID rather than null, and both byte counts
            // start at zero.
            this.proID = "";
            this.total = 0;
            this.transfered = 0;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public FileTransferingProgress(string proID, ulong _total, ulong _transfered)
        {
            this.proID = "";
            this.total = 0;
            this.transfered = _transfered;
            // The final values are the arguments as passed, so a null proID leaves ProjectID null.
            this.proID = proID;
            this.total = _total;
        }
        /// <summary>
        /// 属性
        /// </summary>
        public string ProjectID
        {
            get
            {
                return this.proID;
            }
            set
            {
                this.proID = value;
            }
        }
        /// <summary>
        /// 属性
        /// </summary>
        public ulong Total
        {
            get
            {
                return this.total;
            }
            set
            {
                this.total = value;
            }
        }
        /// <summary>
        /// 属性
        /// </summary>
        public ulong Transfered
        {
            get
            {
                return this.transfered;
            }
            set
            {
                this.transfered = value;
            }
        }
    }
    /// <summary>
    /// 文件发送有关参数
    /// </summary>
    public class SendingFileParas
    {
        private int sendingSpanInMSecs;
        private int filePackageSize;

        /// <summary>
        /// 构造函数
        /// </summary>
        public SendingFileParas()
        {
            this.sendingSpanInMSecs = 0;
            // The default packet is 0x800, i.e. 2048 bytes, with no pause between packets.
            this.filePackageSize = 0x800;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="packageSize"></param>
        /// <param name="sendSpanInMSecs"></param>
        public SendingFileParas(int packageSize, int sendSpanInMSecs)
        {
            this.sendingSpanInMSecs = 0;
            this.filePackageSize = 0x800;
            // Arguments are stored unchecked, so a zero or negative size or span reaches the
            // sender as is.
            this.sendingSpanInMSecs = sendSpanInMSecs;
            this.filePackageSize = packageSize;
        }
        /// <summary>
        /// 发送两个包之间的间隔。单位：毫秒
        /// </summary>
        public int SendingSpanInMSecs
        {
            get
            {
                return this.sendingSpanInMSecs;
            }
            set
            {
                this.sendingSpanInMSecs = value;
            }
        }
        /// <summary>
        /// 单个数据包的大小
        /// </summary>
        public int FilePackageSize
        {
            get
            {
                return this.filePackageSize;
            }
            set
            {
                this.filePackageSize = value;
            }
        }
    }
}
