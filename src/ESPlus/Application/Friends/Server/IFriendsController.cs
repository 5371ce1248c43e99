namespace ESPlus.Application.Friends.Server
{
    public interface IFriendsController
    {
        /// <summary>
        /// Two independent switches, both settable at any time through the interface.
        /// </summary>
        bool FriendNotifyEnabled { get; set; }
        bool UseFriendNotifyThread { get; set; }
    }
}
