namespace SOLTADEX
{
    /// <summary>
    /// The kinds of device a multimedia channel carries; each connector and guest device serves one.
    /// </summary>
    public enum MultimediaDeviceType
    {
        Camera,
        Microphone,
        Desktop,
        WhiteBoard,
        MicroMessage,
    }
}
