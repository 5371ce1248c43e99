namespace SOLTADEX.Communication.Plus.Raid.DynamicGroup
{
    public class P2PChannelReportContract
    {
        public P2PChannelReportContract() { }

        /// <summary>
        /// Stored unchecked, so a null or empty destination passes through.
        /// </summary>
        public P2PChannelReportContract(string dest)
        {
            this.DestUserID = dest;
        }

        public string DestUserID
        {
            get;
            set;
        }
    }
}
