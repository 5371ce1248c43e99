// Stands in for the lost SOCKS5 proxy setting that a TCP channel keeps and hands on; no caller
// reads anything from it.
namespace Socks5Proxy
{
    internal class Socks5Client
    {
    }
}
