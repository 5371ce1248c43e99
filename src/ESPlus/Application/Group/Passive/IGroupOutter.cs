namespace ESPlus.Application.Group.Passive
{
    // SKELETON
    public interface IGroupOutter
    {
    }
}
