using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Threading;
using ClusterControl;
using ESBasic.Loggers;
using ESFramework;
using ESPlatform.Core;
using ESPlatform.Platform;
using Xunit;

namespace Program.Tests
{
    // The cluster platform (servers/PlatformServer): its start stops at the expiry check of the
    // engine it runs for the nodes; behind the check, how its cluster control service assigns users
    // to the registered application servers.
    public class PlatformServerTests
    {
        [Fact]
        public void StartStopsAtTheExpiryCheck()
        {
            string output;
            int exitCode = ServerTestSupport.RunStart("PlatformServer", ServerTestSupport.FreePort() + " " + ServerTestSupport.FreePort(), out output);
            Assert.Equal(2, exitCode);
            Assert.Contains("stopped by the expiry check", output);
            Assert.DoesNotContain("nodes connect", output);
        }

        /// <summary>
        /// The control service with servers registered as a node registers itself: its
        /// configuration and its callback service.
        /// </summary>
        private static ClusterControlService Cluster(ServerAssignedPolicy policy, params string[] serverIDs)
        {
            ClusterControlService cluster = new ClusterControlService(policy, new EmptyAgileLogger(), 3600, 0);
            Thread.Sleep(200);
            int port = 4600;
            foreach (string id in serverIDs)
            {
                ApplicationServerInfo info = new ApplicationServerInfo(new ServerConfiguration("127.0.0.1", port++, id));
                ServerCallbacks.ApplicationCallbackService callback = new ServerCallbacks.ApplicationCallbackService();
                callback.SetLogger(new EmptyAgileLogger());
                info.SetCallbackService(callback.CreateProxy());
                cluster.RegisterServer(info);
            }
            return cluster;
        }

        /// <summary>
        /// The platform's application service as far as a node's registration goes (the platform's
        /// own, ClusterServerHost, runs an engine that stops at the expiry check): it hands the
        /// server to the control service.
        /// </summary>
        private class Registrar : MarshalByRefObject
        {
            public ClusterControlService Cluster;

            public void RegisterServer(ApplicationServerInfo server)
            {
                this.Cluster.RegisterServer(server);
            }
        }

        [Fact]
        public void ANodeRegistersWithItsCallbackServiceOverThePlatformsChannel()
        {
            int port = ServerTestSupport.FreePort();
            PlatformChannel.Open(port);
            Registrar registrar = new Registrar { Cluster = new ClusterControlService(ServerAssignedPolicy.Poll, new EmptyAgileLogger(), 3600, 0) };
            RemotingServices.Marshal(registrar, "platform");
            try
            {
                // As ServerConnector registers its node: the server's data with its callback service.
                Registrar platform = (Registrar)Activator.GetObject(typeof(Registrar), "tcp://127.0.0.1:" + port + "/platform");
                ApplicationServerInfo info = new ApplicationServerInfo(new ServerConfiguration("127.0.0.1", 4600, "s1"));
                ServerCallbacks.ApplicationCallbackService callback = new ServerCallbacks.ApplicationCallbackService();
                callback.SetLogger(new EmptyAgileLogger());
                info.SetCallbackService(callback.CreateProxy());
                platform.RegisterServer(info);
                Assert.True(registrar.Cluster.IsServerOnline("s1"));
                registrar.Cluster.TestCallbackServer("s1");
            }
            finally
            {
                RemotingServices.Disconnect(registrar);
                ChannelServices.UnregisterChannel(ChannelServices.GetChannel("tcp"));
            }
        }

        private static string Next(ClusterControlService cluster)
        {
            cluster.EngineAction();
            ServerConfiguration server = cluster.GetServerToLogon();
            return server == null ? null : server.ServerID;
        }

        [Fact]
        public void PollTakesTheServersInTurnAndSkipsFrozenOnes()
        {
            ClusterControlService cluster = Cluster(ServerAssignedPolicy.Poll, "s1", "s2", "s3");
            List<string> round = new List<string> { Next(cluster), Next(cluster), Next(cluster) };
            Assert.Equal(new[] { "s1", "s2", "s3" }, round.OrderBy(id => id));
            Assert.Equal(round, new List<string> { Next(cluster), Next(cluster), Next(cluster) });
            Assert.True(cluster.GetServer("s1").CallbackSucceed);

            cluster.FreezeServer("s2");
            Assert.Equal(ApplicationServerState.Frozen, cluster.GetServer("s2").State);
            List<string> frozenRound = new List<string> { Next(cluster), Next(cluster), Next(cluster), Next(cluster) };
            Assert.DoesNotContain("s2", frozenRound);
            Assert.Contains("s1", frozenRound);
            Assert.Contains("s3", frozenRound);

            cluster.DefreezeServer("s2");
            Assert.Contains("s2", new List<string> { Next(cluster), Next(cluster), Next(cluster) });

            // A server that leaves is dropped at once and announced.
            List<string> gone = new List<string>();
            cluster.ServerUnregistered += delegate (string id) { gone.Add(id); };
            cluster.UnregisterServer("s1");
            Assert.Equal(new[] { "s1" }, gone);
            Assert.False(cluster.IsServerOnline("s1"));
            Assert.DoesNotContain("s1", new List<string> { Next(cluster), Next(cluster), Next(cluster) });
        }

        [Fact]
        public void MinCpuUsageFollowsTheAverageOfTheReports()
        {
            ClusterControlService cluster = Cluster(ServerAssignedPolicy.MinCpuUsage, "s1", "s2", "s3");
            // Reports come in as the nodes send them (information type 2 to the platform).
            cluster.UpdatePerformance("s1", 50, 10, 1);
            cluster.UpdatePerformance("s2", 10, 10, 1);
            cluster.UpdatePerformance("s3", 30, 10, 1);
            Assert.Equal("s2", Next(cluster));
            Assert.Equal(10f, cluster.GetServer("s2").CpuUsage);
            // The average moves by a fifth of each new sample: s2 goes 2 -> 21.6, s3 stays 6.
            cluster.UpdatePerformance("s2", 100, 10, 1);
            Assert.Equal(21.6f, cluster.GetServer("s2").AverageCpuUsage, 3);
            Assert.Equal("s3", Next(cluster));
            // A frozen server is passed over even when it is the least busy.
            cluster.FreezeServer("s3");
            Assert.Equal("s1", Next(cluster));
        }

        [Fact]
        public void MinUserCountTakesTheEmptiestServerAndTheFirstOnATie()
        {
            ClusterControlService cluster = Cluster(ServerAssignedPolicy.MinUserCount, "s1", "s2", "s3");
            cluster.UpdatePerformance("s1", 0, 0, 5);
            cluster.UpdatePerformance("s2", 0, 0, 3);
            cluster.UpdatePerformance("s3", 0, 0, 3);
            Assert.Equal("s2", Next(cluster));
            cluster.UpdatePerformance("s2", 0, 0, 4);
            Assert.Equal("s3", Next(cluster));
            // With every server gone, there is no server to log on to.
            cluster.UnregisterServer("s1");
            cluster.UnregisterServer("s2");
            cluster.UnregisterServer("s3");
            Assert.Null(Next(cluster));
        }
    }
}
