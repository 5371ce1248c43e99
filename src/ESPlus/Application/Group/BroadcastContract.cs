namespace ESPlus.Application.Group
{
    // Own engine type, written from its callers: a broadcast to the members of a group.
    public class BroadcastContract
    {
        public BroadcastContract()
        {
        }

        public BroadcastContract(string groupID, int informationType, byte[] content)
        {
            this.GroupID = groupID;
            this.InformationType = informationType;
            this.Content = content;
        }

        public string GroupID { get; set; }
        public int InformationType { get; set; }
        public byte[] Content { get; set; }
    }
}
