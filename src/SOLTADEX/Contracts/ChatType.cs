namespace SOLTADEX.Contracts
{
    /// <summary>
    /// Kind of a multi-user chat group: voice only, voice with video, or a two-party chat.
    /// </summary>
    public enum ChatType
    {
        Audio,
        Video,
        P2PChat,
    }
}
