namespace VeldeLia
{
    /// <summary>
    /// InGrableing is value 0, so a packet with State unset counts as grabbing.
    /// </summary>
    public enum GrabShareTaskState
    {
        InGrableing,
        Abandonning
    }
}
