namespace QQRobot
{
    /// <summary>
    /// Values are set explicitly, so reordering members leaves them unchanged. AnswerAdd jumps to
    /// 16.
    /// </summary>
    public enum AddFriendAuthSubCmd : byte
    {
        Add = 0,
        NoAuth = 1,
        NeedAuthor = 2,
        ApproveAndAdd = 3,
        Approve = 4,
        Reject = 5,
        AnswerAdd = 16,
    }

    /// <summary>
    /// Starts at 48, so default(AuthAction), which is 0, is not a named member.
    /// </summary>
    public enum AuthAction : byte
    {
        Approve = 48,
        Reject = 49,
        Request = 50,
    }

    public enum AuthType : byte
    {
        No = 0,
        NeedAuth = 1,
        Reject = 2,
        NeedAnswer = 3,
    }

    /// <summary>
    /// Values are 16-bit codes set explicitly, and EN is the zero value.
    /// </summary>
    public enum Charset : ushort
    {
        UTF8 = 34304,
        GB = 34306,
        EN = 0,
        BIG5 = 34307,
    }

    public enum ClusterAuth : byte
    {
        Request = 1,
        Approve = 2,
        Reject = 3,
        ApproveEx = 12,
        RejectEx = 13,
    }
}
