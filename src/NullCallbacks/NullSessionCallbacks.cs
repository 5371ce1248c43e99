namespace NullCallbacks
{
    using PeerDirectory;
    using SOLTADEX.Communication.Basic;

    /// <summary>
    /// Every member does nothing, for hosts that need no session event handling.
    /// </summary>
    internal sealed class NullSessionCallbacks : Client.Session.Notifications.ISessionEventSink
    {
        // Methods
        public NullSessionCallbacks()
        {
        }

        public void Initialize()
        {
        }

        public void RenameUser(string userID, string newName)
        {
        }

        public void RegisterClient(string clientIP, ClientType type, string loginTime)
        {
        }

        public void ChangeStatus(string userID, int status)
        {
        }

        public void UpdateLevel(string userID, int level)
        {
        }
    }
}
