namespace ESPlus.Application.CustomizeInfo
{
    // SKELETON
    public interface IIntegratedCustomizeHandler : ICustomizeHandler
    {
    }
}
