using System;
using System.Threading;
using ESPlus.Application.Basic.Server;
using ESPlus.Application.CustomizeInfo;
using ESPlus.Application.Friends.Server;

namespace ServerHost
{
    // The start of the application server engine: RapidServer.exe [port] (TCP port, UDP port+1).
    public static class RapidServerStart
    {
        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 4430;
            try
            {
                RapidServerEngine engine = new RapidServerEngine();
                // The friends manager must be set before Initialize; it reads the user manager
                // that Initialize builds.
                DefaultFriendsManager friends = new DefaultFriendsManager();
                engine.FriendsManager = friends;
                engine.Initialize(port, new EmptyCustomizeHandler(), new EmptyBasicHandler());
                friends.UserManager = engine.UserManager;
            }
            catch (FormatException e)
            {
                Console.Error.WriteLine("RapidServer: stopped by the expiry check: the cut-off date read from the string table is not a date (" + e.Message + ").");
                return 2;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("RapidServer: could not start on port " + port + ": " + e);
                return 1;
            }
            Console.WriteLine("RapidServer: listening on TCP " + port + ", P2P probes on UDP " + (port + 1) + ".");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
