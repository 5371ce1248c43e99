namespace Ng11xE5yMUEenitIjOy
{
    // SKELETON
    internal abstract class ResumableTransferBase
    {
    }
}
