namespace ESPlus.Application.Basic.Server
{
    // Own engine type, written from its callers: the server's basic operations on users.
    public interface IBasicController
    {
        /// <summary>
        /// Tells the user it is kicked out and closes its connection.
        /// </summary>
        void KickOut(string userID);
    }
}
