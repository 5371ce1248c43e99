namespace VeldeLia
{
    /// <summary>
    /// Reason passed with HungUp when the call window closes.
    /// </summary>
    public enum HungUpCauseType
    {
        Unknown = 0,
        ConnectorDisconnected = 1,
    }
}
