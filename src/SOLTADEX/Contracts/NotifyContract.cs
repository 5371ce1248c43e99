using SOLTADEX;

namespace SOLTADEX.Contracts
{
    /// <summary>
    /// 请求协议Contract
    /// </summary>
    public class NotifyContract
    {
        /// <summary>
        /// 多媒体设备类型
        /// </summary>
        private MultimediaDeviceType multimediaDeviceType;

        /// <summary>
        /// 多媒体设备类型
        /// </summary>
        public MultimediaDeviceType MultimediaDeviceType
        {
            get { return multimediaDeviceType; }
            set { multimediaDeviceType = value; }
        }
        /// <summary>
        /// 请求类型
        /// </summary>
        private int notifyType;

        /// <summary>
        /// 请求类型
        /// </summary>
        public int NotifyType
        {
            get { return notifyType; }
            set { notifyType = value; }
        }
        /// <summary>
        /// 通知内容
        /// </summary>
        private byte[] content;

        /// <summary>
        /// 通知内容
        /// </summary>
        public byte[] Content
        {
            get { return content; }
            set { content = value; }
        }
        public NotifyContract()
        {
            // Defaults to the camera with notify type 0, and Content stays null, so readers must
            // allow for a notification without content.
            this.multimediaDeviceType = MultimediaDeviceType.Camera;
            this.notifyType = 0;

        }
        public NotifyContract(MultimediaDeviceType deviceType, int _notifyType, byte[] _content)
        {
            this.multimediaDeviceType = deviceType;
            // Any int is stored without a range check, and what each value means is left to sender
            // and receiver.
            this.notifyType = _notifyType;
            // The array is kept by reference, not copied, and null is accepted.
            this.content = _content;
        }
    }
}
