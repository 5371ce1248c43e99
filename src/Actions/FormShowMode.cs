// Stands in for the lost enum of the update window's panels: checking, a message, a new version
// offered, downloading. Dialog is what the main window asks for when the version check finds a
// release: the new-version offer (notes and the update button), shown as a modal dialog.
namespace Actions
{
    public enum FormShowMode
    {
        Checking,
        Message,
        NewVersion,
        Downloading,
        Dialog = NewVersion
    }
}
