using System.Collections.Generic;
using System.IO;

namespace SOLTADEX.Server
{
    // Own type, written from its callers: the multimedia server's logon check against a user list.
    // The list file holds one user a line: the user ID, then a blank and the password; a line with
    // the ID alone stands for an empty password (the one the client sends). Blank lines and lines
    // starting with '#' are skipped.
    public class UserListVerifier : IUserVerifier
    {
        private readonly Dictionary<string, string> passwords = new Dictionary<string, string>();

        public UserListVerifier(string listFile)
        {
            foreach (string line in File.ReadAllLines(listFile))
            {
                string text = line.Trim();
                if (text.Length == 0 || text.StartsWith("#"))
                {
                    continue;
                }
                int blank = text.IndexOf(' ');
                this.passwords[blank < 0 ? text : text.Substring(0, blank)] = blank < 0 ? "" : text.Substring(blank + 1).Trim();
            }
        }

        /// <summary>
        /// True only for a listed user whose password matches; a null password counts as empty.
        /// </summary>
        public bool VerifyUser(string userID, string password)
        {
            string expected;
            return userID != null && this.passwords.TryGetValue(userID, out expected) && expected == (password ?? "");
        }
    }
}
