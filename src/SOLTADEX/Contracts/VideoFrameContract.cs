using SOLTADEX;

namespace SOLTADEX.Contracts
{
    //视频数据结构体
    public class VideoFrameContract
    {
        private MultimediaDeviceType multimediaDeviceType;//多媒体设备类型

        /// <summary>
        /// 多媒体设备类型
        /// </summary>
        public MultimediaDeviceType MultimediaDeviceType
        {
            get { return multimediaDeviceType; }
            set { multimediaDeviceType = value; }
        }

        /// <summary>
        /// A byte index holds 0 to 255, so a sequence counter wraps back to 0 after 255 in
        /// unchecked code.
        /// </summary>
        private byte frameIndex;//帧的索引序号

        /// <summary>
        /// 帧的索引序号
        /// </summary>
        public byte FrameIndex
        {
            get { return frameIndex; }
            set { frameIndex = value; }
        }
        private byte videoQuality;//视频质量

        /// <summary>
        /// 视频质量
        /// </summary>
        public byte VideoQuality
        {
            get { return videoQuality; }
            set { videoQuality = value; }
        }
        private byte[] frameData;//帧数据

        /// <summary>
        /// 帧数据
        /// </summary>
        public byte[] FrameData
        {
            get { return frameData; }
            set { frameData = value; }
        }
        public VideoFrameContract()
        {
            this.multimediaDeviceType = MultimediaDeviceType.Camera; ;
            this.frameIndex = 0;
            // Default quality is 3, and FrameData stays null here, so readers must allow for a
            // frame with no data.
            this.videoQuality = 3;
        }
        /// <summary>
        /// Stores the given array reference without copying, so later changes to the caller's array
        /// show in this frame.
        /// </summary>
        public VideoFrameContract(MultimediaDeviceType type, byte _frameIndex, byte quality, byte[] data)
        {
            this.multimediaDeviceType = type;
            this.videoQuality = 3;
            this.videoQuality = quality;
            this.frameIndex = _frameIndex;
            this.frameData = data;
        }
    }
}
