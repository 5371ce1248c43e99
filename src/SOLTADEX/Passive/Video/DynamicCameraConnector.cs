using System;
using System.ComponentModel;
using System.Drawing;
using CameraCapture;
using ESBasic;
using MultimediaClient;

namespace SOLTADEX.Passive.Video
{
    /// <summary>
    /// Connects to an owner's camera: shows its video on the viewer, raises each decoded frame, and
    /// asks the owner to change size, output and encode quality.
    /// </summary>
    public class DynamicCameraConnector : VideoViewerConnector
    {
        [Description("当检测到Owner的摄像头采集的视频大小发生变化时，触发此事件。")]
        public event CbGeneric<Size> OwnerCameraVideoSizeChanged;

        /// <summary>
        /// Each decoded frame (raw bits of the video size).
        /// </summary>
        public event CbGeneric<byte[]> FrameReceived;

        public DynamicCameraConnector()
        {
        }

        public DynamicCameraConnector(IContainer container) : base(container)
        {
        }

        public override MultimediaDeviceType MultimediaDeviceType
        {
            get { return MultimediaDeviceType.Camera; }
        }

        /// <summary>
        /// The owner's video size with width and height cut down to multiples of 8.
        /// </summary>
        public Size VideoSize
        {
            get { return new Size(this.OwnerVideoSize.Width / 8 * 8, this.OwnerVideoSize.Height / 8 * 8); }
        }

        /// <summary>
        /// Kept for the designer; frames are shown as they arrive.
        /// </summary>
        public bool AutoSynchronizeVideoToAudio { get; set; }

        public void ChangeOwnerCameraVideoSize(Size newSize)
        {
            this.SendToOwner(DeviceCommand.ChangeVideoSize, CameraStreamer.EncodeSize(newSize));
        }

        /// <summary>
        /// Asks for the owner's supported size whose width plus height is the given sum.
        /// </summary>
        public void ChangeOwnerCameraVideoSize(int widthAddHeight)
        {
            this.SendToOwner(DeviceCommand.ChangeVideoSizeBySum, BitConverter.GetBytes(widthAddHeight));
        }

        public void ChangeOwnerAutoAdjustCameraEncodeQuality(bool autoAdjust)
        {
            this.SendToOwner(DeviceCommand.ChangeAutoAdjustQuality, BitConverter.GetBytes(autoAdjust));
        }

        public void ChangeOwnerCameraEncodeQuality(int quality)
        {
            this.SendToOwner(DeviceCommand.ChangeEncodeQuality, BitConverter.GetBytes(quality));
        }

        internal override void OnOwnerVideoSizeChanged(Size size)
        {
            if (this.OwnerCameraVideoSizeChanged != null)
            {
                this.OwnerCameraVideoSizeChanged(size);
            }
        }

        internal override void OnFrameDecoded(byte[] frame)
        {
            if (this.FrameReceived != null)
            {
                this.FrameReceived(frame);
            }
        }
    }
}
