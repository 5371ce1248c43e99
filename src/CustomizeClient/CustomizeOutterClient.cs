namespace CustomizeClient
{
    // SKELETON
    internal class CustomizeOutterClient : ESPlus.Application.CustomizeInfo.Passive.ICustomizeOutter
    {
    }
}
