namespace MldkdXAhfPTckly8A5a
{
    /// <summary>
    /// Where the server keeps each group's whiteboard work: GetWork gives the work of a group
    /// (a PaintFramework Work).
    /// </summary>
    internal interface BroadcastTarget
    {
        object GetWork(string groupID);
    }
}
