using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Alvatia.Test.Socks5.Server.Core;
using Xunit;

namespace Program.Tests
{
    public class Socks5ProxyTests
    {
        private static byte[] Read(NetworkStream s, int count)
        {
            byte[] buf = new byte[count];
            int got = 0;
            s.ReadTimeout = 10000;
            while (got < count)
            {
                int n = s.Read(buf, got, count - got);
                if (n == 0) break;
                got += n;
            }
            System.Array.Resize(ref buf, got);
            return buf;
        }

        /// <summary>
        /// Echoes on each connection it takes, one connection after another, until stopped.
        /// </summary>
        private static TcpListener StartEcho()
        {
            TcpListener echo = new TcpListener(IPAddress.Loopback, 0);
            echo.Start();
            Task.Run(() =>
            {
                try
                {
                    while (true)
                    {
                        using (TcpClient c = echo.AcceptTcpClient())
                        {
                            NetworkStream s = c.GetStream();
                            byte[] buf = new byte[256];
                            int n;
                            while ((n = s.Read(buf, 0, buf.Length)) > 0) s.Write(buf, 0, n);
                        }
                    }
                }
                catch (SocketException)
                {
                }
            });
            return echo;
        }

        private static byte[] ConnectRequest(int port)
        {
            return new byte[] { 5, 1, 0, 1, 127, 0, 0, 1, (byte)(port >> 8), (byte)port };
        }

        /// <summary>
        /// Through the proxy to the target: the CONNECT reply.
        /// </summary>
        private static byte[] Connect(NetworkStream s, int targetPort)
        {
            s.Write(new byte[] { 5, 1, 0 }, 0, 3);
            Assert.Equal(new byte[] { 5, 0 }, Read(s, 2));
            s.Write(ConnectRequest(targetPort), 0, 10);
            return Read(s, 10);
        }

        [Fact]
        public void TheStartRelaysConnectionsInARowAndAnswersARefusedTargetWithItsCode()
        {
            TcpListener echo = StartEcho();
            int echoPort = ((IPEndPoint)echo.LocalEndpoint).Port;
            int closedPort = ServerTestSupport.FreePort();
            int port = ServerTestSupport.FreePort();
            using (Process proxy = ServerTestSupport.Start("Socks5Server", port.ToString()))
            {
                // Drained on threads of their own: blocking reads would hold pool threads.
                new Thread(() => proxy.StandardOutput.ReadToEnd()) { IsBackground = true }.Start();
                new Thread(() => proxy.StandardError.ReadToEnd()) { IsBackground = true }.Start();
                try
                {
                    Assert.True(ServerTestSupport.WaitFor(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; } }));
                    // Each connection closes (both its sides) before the next one opens.
                    for (int i = 0; i < 6; i++)
                    {
                        using (TcpClient client = new TcpClient("127.0.0.1", port))
                        {
                            NetworkStream s = client.GetStream();
                            byte[] reply = Connect(s, echoPort);
                            Assert.Equal(new byte[] { 5, 0 }, new[] { reply[0], reply[1] });
                            s.Write(new byte[] { 1, 2, (byte)i }, 0, 3);
                            Assert.Equal(new byte[] { 1, 2, (byte)i }, Read(s, 3));
                        }
                        Thread.Sleep(100);
                    }
                    // Nothing listens on the target port: 0x05 (refused), then the proxy closes.
                    using (TcpClient client = new TcpClient("127.0.0.1", port))
                    {
                        NetworkStream s = client.GetStream();
                        Assert.Equal(new byte[] { 5, 5 }, Connect(s, closedPort).Take(2));
                        Assert.Empty(Read(s, 1));
                    }
                    Thread.Sleep(500);
                    Assert.False(proxy.HasExited);
                }
                finally
                {
                    if (!proxy.HasExited)
                    {
                        proxy.Kill();
                    }
                    echo.Stop();
                }
            }
        }

        [Fact]
        public void LoginRulesOfTheProxy()
        {
            TcpListener echo = StartEcho();
            TCPSocks5Server proxy = new TCPSocks5Server((ushort)ServerTestSupport.FreePort(), "user", "secret");
            byte[] seen = null;
            proxy.ReceiveDataCallback += (data, size) => seen = data.Take(size).ToArray();
            proxy.Start();
            try
            {
                // A client that offers no user-name method is refused.
                using (TcpClient client = new TcpClient("127.0.0.1", proxy.Port))
                {
                    NetworkStream s = client.GetStream();
                    s.Write(new byte[] { 5, 1, 0 }, 0, 3);
                    Assert.Equal(new byte[] { 5, 0xFF }, Read(s, 2));
                }
                // A wrong password is refused with the sub-negotiation version 1.
                using (TcpClient client = new TcpClient("127.0.0.1", proxy.Port))
                {
                    NetworkStream s = client.GetStream();
                    s.Write(new byte[] { 5, 2, 0, 2 }, 0, 4);
                    Assert.Equal(new byte[] { 5, 2 }, Read(s, 2));
                    s.Write(new byte[] { 1, 4, (byte)'u', (byte)'s', (byte)'e', (byte)'r', 5, (byte)'w', (byte)'r', (byte)'o', (byte)'n', (byte)'g' }, 0, 12);
                    Assert.Equal(new byte[] { 1, 0xFF }, Read(s, 2));
                }
                // The right user name and password pass.
                using (TcpClient client = new TcpClient("127.0.0.1", proxy.Port))
                {
                    NetworkStream s = client.GetStream();
                    s.Write(new byte[] { 5, 1, 2 }, 0, 3);
                    Assert.Equal(new byte[] { 5, 2 }, Read(s, 2));
                    s.Write(new byte[] { 1, 4, (byte)'u', (byte)'s', (byte)'e', (byte)'r', 6, (byte)'s', (byte)'e', (byte)'c', (byte)'r', (byte)'e', (byte)'t' }, 0, 13);
                    Assert.Equal(new byte[] { 1, 0 }, Read(s, 2));
                    // Then it connects and relays; what the client sends is also handed to the
                    // proxy's receive callback.
                    s.Write(ConnectRequest(((IPEndPoint)echo.LocalEndpoint).Port), 0, 10);
                    Assert.Equal(0, Read(s, 10)[1]);
                    s.Write(new byte[] { 1, 2, 3 }, 0, 3);
                    Assert.Equal(new byte[] { 1, 2, 3 }, Read(s, 3));
                    // The callback runs after the data is passed on.
                    SpinWait.SpinUntil(() => seen != null, 5000);
                    Assert.Equal(new byte[] { 1, 2, 3 }, seen);
                }
            }
            finally
            {
                proxy.Stop();
                echo.Stop();
            }
        }
    }
}
