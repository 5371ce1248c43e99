using ESBasic.Security;

namespace SOLTADEX
{
    // Own engine type, written from its callers: the settings the multimedia server hands its
    // clients (frame rates, the system token and the check code the server made for the user).
    public class SOLTADEXConfiguration
    {
        public SOLTADEXConfiguration()
        {
            this.CameraFramerate = 10;
            this.DesktopFramerate = 5;
            this.SystemToken = "";
        }

        public SOLTADEXConfiguration(SOLTADEXConfiguration other)
        {
            this.CameraFramerate = other.CameraFramerate;
            this.DesktopFramerate = other.DesktopFramerate;
            this.SystemToken = other.SystemToken;
            this.Code = other.Code;
        }

        public int CameraFramerate { get; set; }
        public int DesktopFramerate { get; set; }
        public string SystemToken { get; set; }

        /// <summary>The server sets it to the MD5 of the ID of the user who asked; null until then.</summary>
        public string Code { get; set; }

        /// <summary>
        /// True only when the code is the MD5 of this user's ID; a configuration without a code fails.
        /// </summary>
        public bool CheckCodeHash(string userID)
        {
            return this.Code != null && this.Code == SecurityHelper.MD5String(userID);
        }
    }
}
