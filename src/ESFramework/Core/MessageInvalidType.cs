namespace ESFramework.Core
{
    // Own engine type, written from its callers: why a received header was refused.
    public enum MessageInvalidType
    {
        Valid = 0,
        InvalidHeader,
        InvalidToken,
        MessageSizeOverflow,
        DataLacked
    }
}
