namespace SOLTADEX
{
    // Own engine type, written from its callers: the settings the multimedia server hands its
    // clients (frame rates, the system token and whether the check code hash is checked).
    public class SOLTADEXConfiguration
    {
        public SOLTADEXConfiguration()
        {
            this.CameraFramerate = 10;
            this.DesktopFramerate = 5;
            this.SystemToken = "";
            this.CheckCodeHash = true;
        }

        public SOLTADEXConfiguration(SOLTADEXConfiguration other)
        {
            this.CameraFramerate = other.CameraFramerate;
            this.DesktopFramerate = other.DesktopFramerate;
            this.SystemToken = other.SystemToken;
            this.CheckCodeHash = other.CheckCodeHash;
        }

        public int CameraFramerate { get; set; }
        public int DesktopFramerate { get; set; }
        public string SystemToken { get; set; }
        public bool CheckCodeHash { get; set; }
    }
}
