namespace MultimediaClient
{
    /// <summary>
    /// Command and query numbers exchanged between a device's owner and its guests (see
    /// ChannelSession.SendCommand and QueryDevice). The microphone uses 0 to 2: 0 carries the
    /// owner's output flag to guests and a guest's playback position back to the owner, 1 asks
    /// the owner's state, 2 asks the owner to switch its output.
    /// </summary>
    internal static class DeviceCommand
    {
        public const int OutputChanged = 0;
        public const int QueryState = 1;
        public const int ChangeOutput = 2;
        public const int ChangeVideoSize = 3;
        public const int VideoSizeChanged = 4;
        public const int ChangeEncodeQuality = 5;
        public const int ChangeAutoAdjustQuality = 6;
        public const int QueryEncodeQuality = 7;
        public const int ChangeVideoSizeBySum = 8;
        public const int AllowControlChanged = 9;
        public const int QueryAllowControl = 10;
    }
}
