namespace ESFramework
{
    // Own engine helper, written from its callers: tells the server's own user ID from a client's.
    public static class NetServer
    {
        /// <summary>
        /// The destination ID the clients put on messages meant for the server itself.
        /// </summary>
        public static string SystemUserID
        {
            get { return Resources3.StringTable.GetString(152308); }
        }

        public static bool IsServerUser(string userID)
        {
            return string.IsNullOrEmpty(userID) || userID == SystemUserID;
        }
    }
}
