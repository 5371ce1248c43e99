namespace ESPlus.Application.P2PSession.Passive
{
    // SKELETON
    public class P2PChannelState
    {
    }
}
