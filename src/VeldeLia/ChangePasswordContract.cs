// Stands in for the lost password-change request (query 38 of the password dialog): the account
// named in the dialog and its new password, serialized by public property.
using System;

namespace VeldeLia
{
    [Serializable]
    public class ChangePasswordContract
    {
        public ChangePasswordContract()
        {
        }

        public ChangePasswordContract(string userID, string newPasswordMD5)
        {
            this.UserID = userID;
            this.NewPasswordMD5 = newPasswordMD5;
        }

        public string UserID { get; set; }
        public string NewPasswordMD5 { get; set; }
    }
}
