namespace ESPlus.Rapid
{
    // SKELETON
    public interface IRapidPassiveEngine
    {
    }
}
