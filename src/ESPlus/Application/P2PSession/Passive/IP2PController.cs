namespace ESPlus.Application.P2PSession.Passive
{
    // SKELETON
    public interface IP2PController
    {
    }
}
