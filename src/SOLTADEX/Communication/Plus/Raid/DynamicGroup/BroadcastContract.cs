using SOLTADEX.Communication.Basic;

namespace SOLTADEX.Communication.Plus.Raid.DynamicGroup
{
    // Own engine type, written from its callers: a member's broadcast to a dynamic group, with its
    // sender and what to do when a member's channel is busy.
    public class BroadcastContract : ESPlus.Application.Group.BroadcastContract
    {
        public BroadcastContract()
        {
        }

        public BroadcastContract(string broadcasterID, string groupID, int informationType, byte[] content, ActionTypeOnChannelIsBusy action, bool discardOnToBeRejudge)
            : base(groupID, informationType, content)
        {
            this.BroadcasterID = broadcasterID;
            this.ActionTypeOnChannelIsBusy = action;
            this.DiscardOnToBeRejudge = discardOnToBeRejudge;
        }

        public string BroadcasterID { get; set; }
        public ActionTypeOnChannelIsBusy ActionTypeOnChannelIsBusy { get; set; }
        public bool DiscardOnToBeRejudge { get; set; }
    }
}
