// Stands in for the two lost marker interfaces of the platform's stored entities (TBUser, SubRoom);
// no code calls a member through them.
namespace VeldeLia
{
    public interface IIPlatformEntity
    {
    }

    public interface IPlatformBase
    {
    }
}
