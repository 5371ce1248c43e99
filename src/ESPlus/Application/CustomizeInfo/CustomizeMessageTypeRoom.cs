namespace ESPlus.Application.CustomizeInfo
{
    // SKELETON
    public class CustomizeMessageTypeRoom : ESPlus.Core.BaseMessageTypeRoom
    {
    }
}
