namespace ESPlus.Application
{
    // SKELETON
    public class Information
    {
    }
}
