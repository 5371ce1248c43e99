using System;
using System.Threading;
using Alvatia.Test.Socks5.Server.Core;

namespace Alvatia.Test.Socks5.Server
{
    // The start of the SOCKS5 proxy: Socks5Server.exe [port [userName password]].
    public static class Socks5Start
    {
        public static void Main(string[] args)
        {
            ushort port = args.Length > 0 ? ushort.Parse(args[0]) : (ushort)1080;
            TCPSocks5Server server = args.Length > 2 ? new TCPSocks5Server(port, args[1], args[2]) : new TCPSocks5Server(port);
            server.LogWatcher = Console.Out;
            server.Start();
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
