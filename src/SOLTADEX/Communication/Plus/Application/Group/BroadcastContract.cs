namespace SOLTADEX.Communication.Plus.Application.Group
{
    // Own engine type, the renamed copy's name for ESPlus.Application.Group.BroadcastContract.
    public class BroadcastContract : ESPlus.Application.Group.BroadcastContract
    {
        public BroadcastContract()
        {
        }

        public BroadcastContract(string groupID, int informationType, byte[] content)
            : base(groupID, informationType, content)
        {
        }
    }
}
