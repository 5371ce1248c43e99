namespace SOLTADEX
{
    /// <summary>
    /// 表示一个会议的权限。
    /// </summary>
    public class Authorization
    {
        //表摄像头权限。
        private bool cameraAuthorized = true;
        /// <summary>
        /// 获取或设置摄像头权限。
        /// </summary>
        public bool Camera
        {
            // Every flag starts true, so a new Authorization grants camera, microphone, desktop
            // and whiteboard until a setter clears one.
            get { return this.cameraAuthorized; }
            set { this.cameraAuthorized = value; }
        }
        //表示麦克风权限。
        private bool micAuthorized = true;
        /// <summary>
        /// 获取或设置麦克风权限。
        /// </summary>
        public bool Microphone
        {
            get { return this.micAuthorized; }
            set { this.micAuthorized = value; }
        }
        //表示远程桌面共享权限。
        private bool desktopAuthorized = true;
        /// <summary>
        /// 获取或设置远程桌面共享权限。
        /// </summary>
        public bool RemoteDesktop
        {
            get { return this.desktopAuthorized; }
            set { this.desktopAuthorized = value; }
        }
        //表示白板授权。
        private bool whiteBoardAuthorized = true;
        /// <summary>
        /// 获取或设置白板授权。
        /// </summary>
        public bool WhiteBoard
        {
            get { return this.whiteBoardAuthorized; }
            set { this.whiteBoardAuthorized = value; }
        }

        /// <summary>
        /// 判断该设备是否具有相应的权限。
        /// </summary>
        /// <param name="deviceType">给定设备的类型。</param>
        /// <returns>如果给定设备具有权限，则返回true，否则返回false。</returns>
        public bool Authorized(MultimediaDeviceType deviceType)
        {
            // Starts false, so any device type other than these four is reported as not
            // authorized. Each check reads the property, not the field, so an override of a getter
            // would be honored here.
            bool flag = false;
            if (deviceType == MultimediaDeviceType.Camera)
                flag = this.Camera;
            if (deviceType == MultimediaDeviceType.Desktop)
                flag = this.RemoteDesktop;
            if (deviceType == MultimediaDeviceType.Microphone)
                flag = this.Microphone;
            if (deviceType == MultimediaDeviceType.WhiteBoard)
                flag = this.WhiteBoard;

            return flag;
        }
    }
}
