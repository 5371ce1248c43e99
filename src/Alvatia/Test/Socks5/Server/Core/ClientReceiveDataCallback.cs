namespace Alvatia.Test.Socks5.Server.Core
{
    /// <summary>
    /// Handed the data a client sent through the proxy: the buffer and how many of its bytes belong to this read.
    /// </summary>
    public delegate void ClientReceiveDataCallback(byte[] data, int size);
}
