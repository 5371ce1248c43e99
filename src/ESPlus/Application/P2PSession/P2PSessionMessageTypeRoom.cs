namespace ESPlus.Application.P2PSession
{
    // SKELETON
    public class P2PSessionMessageTypeRoom : ESPlus.Core.BaseMessageTypeRoom
    {
    }
}
