namespace SOLTADEX.Communication.Plus.Application.Group
{
    using ESBasic;
    using SOLTADEX.Communication.Basic;

    /// <summary>
    /// Carries a single user ID, which stays null after the parameterless constructor until UserID
    /// is set.
    /// </summary>
    public class UserContract
    {
        private string _userID;

        public UserContract()
        {
        }

        public UserContract(string _userID)
        {
            this._userID = _userID;
        }

        public string UserID
        {
            get
            {
                return this._userID;
            }
            set
            {
                this._userID = value;
            }
        }
    }
}
