namespace SOLTADEX.Communication.Plus.Raid.DynamicGroup
{
    /// <summary>
    /// 组通知合约
    /// </summary>
    public class GroupNotifyContract
    {
        private string groupID;

        private string memberID;

        /// <summary>
        /// Both fields start empty rather than null.
        /// </summary>
        public GroupNotifyContract()
        {
            groupID = "";
            memberID = "";
        }
        /// <summary>
        /// Only the group is set here; MemberID stays empty.
        /// </summary>
        public GroupNotifyContract(string grID)
        {
            groupID = "";
            memberID="";

            groupID = grID;
        }
        public GroupNotifyContract(string grID,string userID)
        {
            groupID = "";
            memberID="";

            groupID = grID;
            memberID=userID;
        }

        public string GroupID
        {
            get
            {
                return this.groupID;
            }
            // The setters accept null, so the empty default no longer holds after they are used.
            set
            {
                this.groupID = value;
            }
        }

        public string MemberID
        {
            get
            {
                return this.memberID;
            }
            set
            {
                this.memberID = value;
            }
        }
    }
}
