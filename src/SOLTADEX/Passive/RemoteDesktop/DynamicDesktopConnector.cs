using System;
using System.ComponentModel;
using System.Drawing;
using ESBasic;
using MultimediaClient;

namespace SOLTADEX.Passive.RemoteDesktop
{
    /// <summary>
    /// Connects to an owner's desktop: shows it on the viewer, follows the owner's screen size and
    /// control permission, and asks the owner to change output and encode quality. Input is not
    /// forwarded to the owner, so the viewer only watches.
    /// </summary>
    public class DynamicDesktopConnector : VideoViewerConnector
    {
        private bool ownerAllowControl;

        public event CbGeneric<Size> OwnerScreenResolutionChanged;

        public event CbGeneric OwnerAllowControlChanged;

        public DynamicDesktopConnector(IContainer container) : base(container)
        {
        }

        public override MultimediaDeviceType MultimediaDeviceType
        {
            get { return MultimediaDeviceType.Desktop; }
        }

        public bool OwnerAllowControl
        {
            get { return this.ownerAllowControl; }
        }

        public Size DesktopSize
        {
            get { return this.OwnerVideoSize; }
        }

        public bool AdaptiveToViewerSize { get; set; }

        public bool ShowMouseCursor { get; set; }

        public bool WatchingOnly { get; set; }

        public void ChangeOwnerDesktopEncodeQuality(int quality)
        {
            this.SendToOwner(DeviceCommand.ChangeEncodeQuality, BitConverter.GetBytes(quality));
        }

        internal override void OnConnectSucceed()
        {
            base.OnConnectSucceed();
            byte[] data = this.peer.QueryDevice(this.ownerUserId, this.MultimediaDeviceType, DeviceCommand.QueryAllowControl, null);
            this.ownerAllowControl = data != null && BitConverter.ToBoolean(data, 0);
        }

        internal override void OnOwnerNotice(int commandType, byte[] data)
        {
            if (commandType != DeviceCommand.AllowControlChanged)
            {
                return;
            }
            this.ownerAllowControl = BitConverter.ToBoolean(data, 0);
            if (this.OwnerAllowControlChanged != null)
            {
                this.OwnerAllowControlChanged();
            }
        }

        internal override void OnOwnerVideoSizeChanged(Size size)
        {
            if (this.OwnerScreenResolutionChanged != null)
            {
                this.OwnerScreenResolutionChanged(size);
            }
        }
    }
}
