using ESBasic;

namespace ESPlus.Application.Basic.Server
{
    /// <summary>
    /// 空的基本信息处理。总是返回验证通过
    /// </summary>
    public class EmptyBasicHandler : IBasicHandler
    {
        #region IBasicHandler 成员
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool VerifyUser(string systemToken, string userID, string password, out string failureCause)
        {
            // Every user is accepted whatever the token, ID or password, so there is never a
            // failure cause.
            failureCause = null;
            return true;
        }
        #endregion
    }
}
