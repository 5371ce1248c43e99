namespace Server.Nodes
{
    // SKELETON
    internal interface IServerNode
    {
    }
}
