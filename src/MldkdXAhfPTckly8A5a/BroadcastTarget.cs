namespace MldkdXAhfPTckly8A5a
{
    /// <summary>
    /// Where the server keeps each group's whiteboard work: imethod_0 gives the work of a group
    /// (a PaintFramework Work).
    /// </summary>
    internal interface BroadcastTarget
    {
        object imethod_0(string groupID);
    }
}
