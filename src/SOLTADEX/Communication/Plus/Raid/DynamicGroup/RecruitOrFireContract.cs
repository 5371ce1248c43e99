namespace SOLTADEX.Communication.Plus.Raid.DynamicGroup
{
    public class RecruitOrFireContract
    {
        public RecruitOrFireContract() { }

        /// <summary>
        /// Neither ID is checked; null, empty or matching values are stored as given.
        /// </summary>
        public RecruitOrFireContract(string _groupID, string _memberID)
        {
            this.GroupID = _groupID;
            this.MemberID = _memberID;
        }

        public string GroupID
        {
            get;
            set;
        }

        public string MemberID
        {
            get;
            set;
        }
    }
}
