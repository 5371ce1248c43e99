namespace Gd2hs95etX3hlMJpr7p
{
    // SKELETON
    public enum ConnectionState
    {
    }
}
