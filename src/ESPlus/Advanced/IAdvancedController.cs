namespace ESPlus.Advanced
{
    // SKELETON
    public interface IAdvancedController
    {
    }
}
