namespace P2PClient
{
    // SKELETON
    internal class P2PControllerClient : ESPlus.Application.P2PSession.Passive.IP2PController
    {
    }
}
