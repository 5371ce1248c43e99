namespace ESPlus.Application.Basic
{
    /// <summary>
    /// Request naming the user in UserID; the parameterless constructor leaves UserID null until it
    /// is set.
    /// </summary>
    public class QueryIPEContract
    {
        private string _userID;

        public QueryIPEContract()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="QueryIPEContract"/> class.
        /// </summary>
        /// <param name="targetUserID">The target user ID.</param>
        public QueryIPEContract(string targetUserID)
        {
            this._userID = targetUserID;
        }

        /// <summary>
        /// Gets or sets the user ID.
        /// </summary>
        public string UserID { get { return _userID; } set { _userID = value; } }

    }
}
