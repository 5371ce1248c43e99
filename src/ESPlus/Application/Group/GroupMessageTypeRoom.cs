namespace ESPlus.Application.Group
{
    // SKELETON
    public class GroupMessageTypeRoom : ESPlus.Core.BaseMessageTypeRoom
    {
    }
}
