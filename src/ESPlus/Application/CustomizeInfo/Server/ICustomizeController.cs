namespace ESPlus.Application.CustomizeInfo.Server
{
    // SKELETON
    public interface ICustomizeController
    {
    }
}
