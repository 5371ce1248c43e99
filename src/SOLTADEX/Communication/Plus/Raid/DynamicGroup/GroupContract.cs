namespace SOLTADEX.Communication.Plus.Raid.DynamicGroup
{
    public class GroupContract
    {
        public GroupContract()
        {
        }
        /// <summary>
        /// No check is made; a null or empty group ID is kept.
        /// </summary>
        public GroupContract(string _groupID)
        {
            this.GroupID = _groupID;
        }
        public string GroupID
        {
            get;
            set;
        }
    }
}
