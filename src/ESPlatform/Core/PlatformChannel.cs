using System.Collections;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;

namespace ESPlatform.Core
{
    // Own engine code: the .NET Remoting channel the platform and its nodes talk over. A node
    // registers with its callback service (an object reference), which the default type filter
    // level refuses, so the channel's formatter takes every type.
    public static class PlatformChannel
    {
        /// <summary>
        /// Opens and registers a TCP channel on the port (0: any free port).
        /// </summary>
        public static void Open(int port)
        {
            BinaryServerFormatterSinkProvider formatter = new BinaryServerFormatterSinkProvider();
            formatter.TypeFilterLevel = TypeFilterLevel.Full;
            Hashtable properties = new Hashtable();
            properties["port"] = port;
            ChannelServices.RegisterChannel(new TcpChannel(properties, new BinaryClientFormatterSinkProvider(), formatter), false);
        }
    }
}
