namespace FileSendingControl
{
    // SKELETON
    internal class FileSendingManager
    {
    }
}
