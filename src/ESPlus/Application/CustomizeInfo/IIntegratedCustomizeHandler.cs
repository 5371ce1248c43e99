namespace ESPlus.Application.CustomizeInfo
{
    // Own engine type, written from its callers: a customize handler that serves only some
    // information types.
    public interface IIntegratedCustomizeHandler : ICustomizeHandler
    {
        bool CanHandle(int informationType);
    }
}
