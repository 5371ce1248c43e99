namespace ESPlus.Application.Friends
{
    // Own engine type: the body of a friend list request (the tag selects a group of friends).
    public class FriendsRequestContract
    {
        public FriendsRequestContract()
        {
        }

        public FriendsRequestContract(string tag)
        {
            this.Tag = tag;
        }

        public string Tag { get; set; }
    }
}
