namespace ESFramework.Server.UserManagement
{
    // SKELETON
    public interface IUserManager
    {
    }
}
