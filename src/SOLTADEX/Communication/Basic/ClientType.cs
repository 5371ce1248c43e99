namespace SOLTADEX.Communication.Basic
{
    // Own engine type, the renamed copy's twin of ESFramework.ClientType.
    public enum ClientType
    {
        DotNET = 0
    }
}
