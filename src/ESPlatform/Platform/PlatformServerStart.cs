using System;
using System.Runtime.Remoting;
using System.Threading;
using ESPlatform.Core;

namespace ESPlatform.Platform
{
    // The start of the cluster platform: PlatformServer.exe [transferPort [servicePort [Poll|MinCpuUsage|MinUserCount]]].
    public static class PlatformServerStart
    {
        public static int Main(string[] args)
        {
            int transferPort = args.Length > 0 ? int.Parse(args[0]) : 4540;
            int servicePort = args.Length > 1 ? int.Parse(args[1]) : 4550;
            ServerAssignedPolicy policy = args.Length > 2 ? (ServerAssignedPolicy)Enum.Parse(typeof(ServerAssignedPolicy), args[2], true) : ServerAssignedPolicy.Poll;
            PlatformServer server;
            try
            {
                server = new PlatformServer(transferPort, policy);
            }
            catch (FormatException e)
            {
                Console.Error.WriteLine("PlatformServer: stopped by the expiry check: the cut-off date read from the string table is not a date (" + e.Message + ").");
                return 2;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("PlatformServer: could not start on port " + transferPort + ": " + e);
                return 1;
            }
            // A node reaches the application service over .NET Remoting at the address it forms from
            // string-table entry 218192 with the platform's IP and service port; the service is
            // published under the last part of that address.
            string url = string.Format(Resources3.StringTable.GetString(218192), "127.0.0.1", servicePort);
            PlatformChannel.Open(servicePort);
            RemotingServices.Marshal((MarshalByRefObject)(object)server.ApplicationService, url.Substring(url.LastIndexOf('/') + 1), typeof(IApplicationService));
            Console.WriteLine("PlatformServer: nodes connect on TCP " + transferPort + ", application service on TCP " + servicePort + ", policy " + policy + ".");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
