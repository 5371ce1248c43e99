namespace ESPlus.Application.CustomizeInfo.Passive
{
    // SKELETON
    public interface ICustomizeOutter
    {
    }
}
