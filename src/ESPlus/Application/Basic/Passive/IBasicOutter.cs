namespace ESPlus.Application.Basic.Passive
{
    // SKELETON
    public interface IBasicOutter
    {
    }
}
