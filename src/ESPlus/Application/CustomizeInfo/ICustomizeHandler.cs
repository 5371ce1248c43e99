namespace ESPlus.Application.CustomizeInfo
{
    // SKELETON
    public interface ICustomizeHandler
    {
    }
}
