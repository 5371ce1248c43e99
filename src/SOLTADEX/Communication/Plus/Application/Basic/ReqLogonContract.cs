namespace SOLTADEX.Communication.Plus.Application.Basic
{
    // Own engine type, the renamed copy's name for ESPlus.Application.Basic.ReqLogonContract; its
    // callers give the logon name first and the password second.
    public class ReqLogonContract : ESPlus.Application.Basic.ReqLogonContract
    {
        public ReqLogonContract()
        {
        }

        public ReqLogonContract(string systemToken, string password, string key)
            : base(password, systemToken, key)
        {
        }
    }
}
