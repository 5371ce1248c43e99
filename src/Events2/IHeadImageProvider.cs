// Stands in for the lost interface the main form hands to the tray icon host. The host asks
// nothing of it; it only marks the form as the owner of the icon.
namespace Events2
{
    public interface IHeadImageProvider
    {
    }
}
