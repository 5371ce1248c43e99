namespace ESPlus.Application.P2PSession
{
    public class P2PChannelReportContract
    {
        private string _DestUserID;

        public string DestUserID
        {
            get { return _DestUserID; }
            set { _DestUserID = value; }
        }
        public P2PChannelReportContract()
        {

        }

        /// <summary>
        /// Stores the given user ID unchecked; null or empty passes through.
        /// </summary>
        public P2PChannelReportContract(string dest)
        {
            _DestUserID = dest;
        }
    }
}
