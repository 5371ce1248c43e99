namespace ESPlus.Application.Basic
{
    // SKELETON
    public class BasicMessageTypeRoom : ESPlus.Core.BaseMessageTypeRoom
    {
    }
}
