namespace SOLTADEX.Communication.Plus.Application.Basic
{
    // Own engine type, the renamed copy's name for ESPlus.Application.Basic.ReqLogonContract; its
    // callers give the password first and the system token second, as the base does.
    public class ReqLogonContract : ESPlus.Application.Basic.ReqLogonContract
    {
        public ReqLogonContract()
        {
        }

        public ReqLogonContract(string password, string systemToken, string key)
            : base(password, systemToken, key)
        {
        }
    }
}
