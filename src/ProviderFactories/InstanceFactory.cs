using Microsoft.Win32;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Web;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Management;
using App.Receiving;
using App.Sending;
using Channels;
using ClientHandling;
using ComposedClient;
using Network.Peering;
using SocketSessions;
using jWHKAXjAxZvRtEph3G9;
using Messaging5;
using JIS3ud5HZBuQCsj430w;
using SihTKHXOa2gGkecfJi5;


namespace ProviderFactories
{
    internal static class InstanceFactory
    {
        #region 装饰器辅助函数
        /// <summary>
        /// NoInlining keeps each of these factories as its own call frame. Any handle other than
        /// Default, including unnamed values, gets SocketClientHandler, and every call builds a new
        /// instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
         System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static PortListener CreateHandler(
            ChannelHandle handle)
        {
            PortListener result;
            if (handle == ChannelHandle.Default)
            {
                result = new ConnectionSession();
                return result;
            }
            result = new SocketClientHandler();
            return result;
        }


        /// <summary>
        /// Default gets MessageReceiver and every other handle gets ResponseSender, the same split
        /// as CreateHandler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
         System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ClientConnection CreateSerializer(
            ChannelHandle handle)
        {
            ClientConnection result;
            if (handle == ChannelHandle.Default)
            {
                result = new MessageReceiver();
                return result;
            }
            result = new ResponseSender();
            return result;
        }


        /// <summary>
        /// This takes no handle, so it always returns a new PeerSender. CreateDefaultReader
        /// likewise always returns a new ChannelSession.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
         System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static IChannelStatus CreateDefaultContext()
        {
            return new PeerSender();
        }


        [System.Runtime.CompilerServices.MethodImpl(
         System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static IComposedClient CreateDefaultReader()
        {
            return new ChannelSession();
        }

        #endregion
    }
}
