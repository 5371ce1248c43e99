namespace SOLTADEX.Contracts
{
    public class SessionBuiltContract
    {
        string destUserID;
        /// <summary>
        /// Leaves DestUserID null until it is assigned.
        /// </summary>
        public SessionBuiltContract()
        {
            
        }
        public SessionBuiltContract(string _destUserID)
        {
            destUserID = _destUserID;
        }

        public string DestUserID
        {
            get { return destUserID; }
            set { destUserID = value; }
        }
    }
}
