namespace ESPlus.Rapid
{
    // SKELETON
    public interface IRapidServerEngine
    {
    }
}
