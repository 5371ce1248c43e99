namespace ESPlus.Application.Basic
{
    // Own engine type, written from its callers: the body of a logon request (the user ID travels
    // in the message header).
    public class ReqLogonContract
    {
        public ReqLogonContract()
        {
        }

        public ReqLogonContract(string password, string systemToken, string key)
        {
            this.Password = password;
            this.SystemToken = systemToken;
            this.Key = key;
        }

        public string Password { get; set; }
        public string SystemToken { get; set; }
        public string Key { get; set; }
    }
}
