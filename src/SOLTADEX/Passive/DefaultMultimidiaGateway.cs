using SOLTADEX.Passive;

namespace SOLTADEX.Passive
{
    public class DefaultMultimidiaGateway : IMultimidiaGateway
    {
        #region IMultimidiaGateway 成员

        /// <summary>
        /// Never refuses: every guest and every device type is let through.
        /// </summary>
        public bool AllowConnect(string guestID, MultimediaDeviceType deviceType)
        {
            return true;
        }

        #endregion
    }
}
