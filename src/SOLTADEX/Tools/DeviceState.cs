namespace SOLTADEX.Tools
{
    /// <summary>
    /// Tells whether a device is present, occupied or unusable.
    /// </summary>
    public enum DeviceState
    {
        Normal,
        NotExist,
        InUsing,
        Invalid,
    }
}
