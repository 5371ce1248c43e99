namespace ESFramework.Server.UserManagement
{
    // SKELETON
    public interface IPlatformUserManager
    {
    }
}
