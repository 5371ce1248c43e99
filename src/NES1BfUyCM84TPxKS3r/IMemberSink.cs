// Stands in for the lost interface of the server's online-user list as its handlers use it
// (UserPresence.UserListProxy implements it).
using System.Collections.Generic;
using PeerSessions;

namespace NES1BfUyCM84TPxKS3r
{
    internal interface IMemberSink
    {
        bool IsUserOnLine(string userId);

        /// <summary>The user's session, or null when the user is not online.</summary>
        PeerSession GetSession(string userId);

        /// <summary>The users of the list who are online, in the list's order.</summary>
        List<string> FilterOnline(IEnumerable<string> userIds);
    }
}
