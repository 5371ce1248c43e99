namespace Client.Session.Notifications
{
    internal interface ISessionEventSink
    {
        /// <summary>
        /// The four update methods each take a string as their first argument.
        /// </summary>
        void Initialize();
        void RegisterClient(string p0, SOLTADEX.Communication.Basic.ClientType p1, string p2);
        void ChangeStatus(string p0, int p1);
        void UpdateLevel(string p0, int p1);
        void RenameUser(string p0, string p1);
    }
}
