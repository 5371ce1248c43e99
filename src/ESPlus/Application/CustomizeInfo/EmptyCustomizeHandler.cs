namespace ESPlus.Application.CustomizeInfo
{
    /// <summary>
    /// EmptyCustomizeHandler
    /// </summary>
    public class EmptyCustomizeHandler : ICustomizeHandler
    {
        #region ICustomizeHandler 成员
        /// <summary>
        /// Every custom message is dropped, whatever its sender, type or bytes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void HandleInformation(string sourceUserID, int informationType, byte[] info)
        {
            
        }

        /// <summary>
        /// Every query gets a null reply, whatever its request type or bytes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] HandleQuery(string sourceUserID, int requestInfoType, byte[] requestInfo)
        {
            return null;
        }
        #endregion
    }
}
