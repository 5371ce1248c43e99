using System;
using System.Runtime.Remoting;
using System.Threading;
using ESPlatform.Server;
using ESPlus.Application.Basic.Server;
using ESPlus.Application.CustomizeInfo;
using ESPlus.Application.Friends.Server;

namespace ESPlatform.Rapid
{
    // The start of a cluster node (an application server joined to the platform):
    // ClusterNodeServer.exe [serverID [port [platformIP [platformServicePort [platformTransferPort]]]]].
    public static class ClusterNodeStart
    {
        public static int Main(string[] args)
        {
            string serverID = args.Length > 0 ? args[0] : "node1";
            int port = args.Length > 1 ? int.Parse(args[1]) : 4530;
            string platformIP = args.Length > 2 ? args[2] : "127.0.0.1";
            int servicePort = args.Length > 3 ? int.Parse(args[3]) : 4550;
            int transferPort = args.Length > 4 ? int.Parse(args[4]) : 4540;
            try
            {
                // The node calls the platform's application service over .NET Remoting and hands it
                // a callback service to call back: a TCP channel on a free port serves both ways.
                ESPlatform.Core.PlatformChannel.Open(0);
                IPlatformRapidServerEngine engine = RapidEngineFactory.CreateServerEngine(serverID, platformIP, servicePort, transferPort);
                ICustomizeHandler handler = new EmptyCustomizeHandler();
                engine.CallbackHandler = new CustomizeCallbackHandler(handler);
                DefaultFriendsManager friends = new DefaultFriendsManager();
                engine.FriendsManager = friends;
                engine.Initialize(port, handler, new EmptyBasicHandler());
                friends.UserManager = engine.UserManager;
            }
            catch (RemotingException e)
            {
                Console.Error.WriteLine("ClusterNodeServer: stopped: the platform's service address is formed from the string table, which gives no remoting address (" + e.Message + ").");
                return 2;
            }
            catch (FormatException e)
            {
                Console.Error.WriteLine("ClusterNodeServer: stopped by the expiry check: the cut-off date read from the string table is not a date (" + e.Message + ").");
                return 2;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("ClusterNodeServer: could not start " + serverID + " on port " + port + ": " + e);
                return 1;
            }
            Console.WriteLine("ClusterNodeServer: " + serverID + " listening on TCP " + port + ", joined to the platform at " + platformIP + ":" + transferPort + ".");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
