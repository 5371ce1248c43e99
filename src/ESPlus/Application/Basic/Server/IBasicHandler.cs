namespace ESPlus.Application.Basic.Server
{
    // SKELETON
    public interface IBasicHandler
    {
    }
}
