namespace StatusProbes
{
    /// <summary>
    /// Something that can tell whether it is ready to take work.
    /// </summary>
    internal interface IStatusProbe
    {
        bool IsReady();
    }
}
