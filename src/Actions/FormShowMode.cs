// Stands in for the lost enum of the update window's panels: checking, a message, a new version
// offered, downloading; Dialog asks the window to open as a modal dialog.
namespace Actions
{
    public enum FormShowMode
    {
        Checking,
        Message,
        NewVersion,
        Downloading,
        Dialog
    }
}
