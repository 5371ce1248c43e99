using System.Collections.Generic;
using System.IO;
using ESBasic;
using ESBasic.Loggers;
using GroupMembership;
using SOLTADEX.Server;
using UserAuthentication2;
using Xunit;

namespace Program.Tests
{
    // The multimedia server (servers/MultimediaServer): behind its licence check, its logon check
    // with the user list, and its multi-chat group registry.
    public class MultimediaServerTests
    {
        [Fact]
        public void StartStopsAtTheLicenceCheck()
        {
            string output;
            int exitCode = ServerTestSupport.RunStart("MultimediaServer", ServerTestSupport.FreePort().ToString(), out output);
            Assert.Equal(2, exitCode);
            Assert.Contains("stopped by the licence check", output);
        }

        [Fact]
        public void LogonNeedsTheServersIdPrefixAndAListedLoginWithItsPassword()
        {
            string list = Path.GetTempFileName();
            File.WriteAllLines(list, new[] { "# login password", "alice", "bob  secret", "" });
            try
            {
                UserAuthenticator check = new UserAuthenticator();
                check.Initialize(new UserListVerifier(list), null, new EmptyAgileLogger());
                string prefix = Resources3.StringTable.GetString(182650);
                string error;

                // alice has no password: the empty one the client sends passes, so does null.
                Assert.True(check.VerifyUser(prefix + "1", "alice", "", out error));
                Assert.Null(error);
                Assert.True(check.VerifyUser(prefix + "1", "alice", null, out error));
                Assert.True(check.VerifyUser(prefix + "2", "bob", "secret", out error));
                // A user ID without the server's prefix is refused before the list is asked.
                Assert.False(check.VerifyUser("x1", "alice", "", out error));
                Assert.Equal(Resources3.StringTable.GetString(208352), error);
                // A wrong password, a login not on the list.
                Assert.False(check.VerifyUser(prefix + "2", "bob", "", out error));
                Assert.Equal(Resources3.StringTable.GetString(208392), error);
                Assert.False(check.VerifyUser(prefix + "3", "carol", "", out error));
                Assert.Equal(Resources3.StringTable.GetString(208392), error);
                // A broken request (no user ID) is refused, not thrown.
                Assert.False(check.VerifyUser(null, "alice", "", out error));
                Assert.Equal(Resources3.StringTable.GetString(208540), error);
            }
            finally
            {
                File.Delete(list);
            }
        }

        [Fact]
        public void GroupsFollowJoinsLeavesDisconnectsAndDestruction()
        {
            // The calls are made as GroupNotifier makes them for the clients' group messages.
            GroupRegistry groups = new GroupRegistry();
            List<string> seen = new List<string>();
            groups.AddPairNotifier(delegate (string g, string u) { seen.Add("join " + g + " " + u); });
            groups.AddPairObserver(delegate (string g, string u) { seen.Add("leave " + g + " " + u); });
            groups.GroupmateOffline += delegate (string u, List<string> mates) { seen.Add("offline " + u + ": " + string.Join(",", mates)); };

            groups.NotifyJoin("g1", "u2");
            groups.NotifyJoin("g1", "u1");
            groups.NotifyJoin("g1", "u1");
            groups.NotifyJoin("g2", "u1");
            groups.NotifyJoin("g2", "u3");
            Assert.Equal(new List<string> { "u1", "u2" }, groups.GetGroupOnlineList("g1"));
            Assert.Equal(new List<string> { "u1", "u2", "u3" }, groups.GetGroupMemberList("u1"));
            Assert.Null(groups.GetGroupOnlineList("g9"));

            // Leaving a group nobody made is not announced.
            groups.NotifyLeave("g9", "u1");
            groups.NotifyLeave("g1", "u2");
            Assert.Equal(new List<string> { "u1" }, groups.GetGroupOnlineList("g1"));

            // A user going off leaves every group; the groupmates (with the user) are announced.
            groups.RemoveGroupmate("u1");
            Assert.Empty(groups.GetGroupOnlineList("g1"));
            Assert.Equal(new List<string> { "u3" }, groups.GetGroupOnlineList("g2"));

            // Destroying a group (GroupNotifier passes the sender first, then the group).
            groups.NotifyKick("u3", "g2");
            Assert.Null(groups.GetGroupOnlineList("g2"));

            Assert.Equal(new[] { "join g1 u2", "join g1 u1", "join g1 u1", "join g2 u1", "join g2 u3", "leave g1 u2", "offline u1: u1,u3" }, seen);
        }
    }
}
