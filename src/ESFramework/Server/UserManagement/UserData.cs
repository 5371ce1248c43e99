namespace ESFramework.Server.UserManagement
{
    // SKELETON
    public class UserData
    {
    }
}
