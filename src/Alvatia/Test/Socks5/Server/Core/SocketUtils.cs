using System;
using System.Net.Sockets;

namespace Alvatia.Test.Socks5.Server.Core
{

	/// <summary>
	/// 类名：SocketUtils
	/// 功能：Socket接受和发送
	/// </summary>
	public static class SocketUtils
	{

        /// <summary>
        /// Socket.Poll takes microseconds, so 30,000,000 is 30 seconds.
        /// </summary>
        public const int TIMEOUT = 30000000;

        /// <summary>
        /// 接收字节数据
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="data"></param>
        internal static bool ReceiveBytes(Socket socket, uint length, out byte[] data)
        {
            int iRec = 0;
            int iCnt = 0;
            data = new byte[0];
            if (!socket.Connected)
                return false;
            try
            {
                data = new byte[length];
                while (iCnt < data.Length)
                {
                    if (socket.Available == 0)
                    {
                        // This waits up to 30 seconds for data. Readable with nothing available
                        // means the peer closed, so the loop stops with whatever has arrived.
                        if (socket.Poll(TIMEOUT, SelectMode.SelectRead) == false)
                            break;
                        else if (socket.Available == 0)
                            break;
                    }
                    iRec = socket.Receive(data, iCnt, data.Length - iCnt, SocketFlags.None);
                    iCnt += iRec;
                }
                // A short read shrinks data to the bytes actually received. With zero bytes, data
                // keeps its full length and the method returns false.
                if (iCnt > 0 && iCnt < data.Length)
                    Array.Resize(ref data, iCnt);
            }
            catch
            {
                // Any socket error reports failure, even if some bytes were already read.
                iCnt = 0;
            }

            return (iCnt != 0);
        }

        /// <summary>
        /// 发送字节数据
        /// </summary>
        /// <param name="socket">发送socdket</param>
        /// <param name="data">字节数组</param>
        internal static void SendBuffer(Socket socket, byte[] data)
        {
            SendPartial(socket, data, 0, data.Length);
        }

        /// <summary>
        /// 发送字节数据
        /// </summary>
        /// <param name="socket">发送socdket</param>
        /// <param name="data">字节数组</param>
        /// <param name="offset">起始点</param>
        /// <param name="size">发送大小</param>
        internal static void SendPartial(Socket socket, byte[] data, int offset, int size)
        {
            if (socket.Connected)
            {
                try
                {
                    // If the socket is not writable within 30 seconds, nothing is sent and the
                    // caller is not told. Errors are swallowed as well.
                    if (socket.Poll(TIMEOUT, SelectMode.SelectWrite) == true)
                    {
                        socket.Send(data, offset, size, SocketFlags.None);
                    }
                }
                catch { }
            }
        }
	}
}
