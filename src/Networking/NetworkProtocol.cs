using Client.Messaging;
using ClientTransport;
using p1chRW01wkVWb232Mu0;
using QQRobot;
using Resources3;
using Runtime.Sessions;
using SessionManagement;
using StreamSession;
using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.CompilerServices;
using Bootstrap5;

namespace Networking
{
    internal partial class NetworkProtocol
    {
        partial void InitializeInstance(NetworkProtocol x);
        [MethodImpl(MethodImplOptions.NoInlining)]
        static NetworkProtocol()
        {
            InitializeDiagnostics();
            ProtocolOne = new NetworkProtocol(StringTable.GetString(96906));
            ProtocolTwo = new NetworkProtocol(StringTable.GetString(96918));
            ProtocolThree = new NetworkProtocol(StringTable.GetString(96960));
            ProtocolFour = new NetworkProtocol(StringTable.GetString(96996));
            ProtocolFive = new NetworkProtocol(StringTable.GetString(97032));
            ProtocolSix = new NetworkProtocol(StringTable.GetString(97054));
            ProtocolSeven = new NetworkProtocol(StringTable.GetString(97072));
            ProtocolEight = new NetworkProtocol(StringTable.GetString(97096));
            ProtocolNine = new NetworkProtocol(StringTable.GetString(97130));
            ProtocolTen = new NetworkProtocol(StringTable.GetString(97154));
            ProtocolEleven = new NetworkProtocol(StringTable.GetString(97188));
            ProtocolTwelve = new NetworkProtocol(StringTable.GetString(97228));
            protocolsByName = new Dictionary<string, NetworkProtocol>();
            // Dictionary.Add throws on a duplicate key, so two protocols sharing a name would make
            // the type initializer fail and the class unusable. Insertion order has no effect on
            // lookups.
            protocolsByName.Add((string)GetName(ProtocolOne), ProtocolOne);
            protocolsByName.Add((string)GetName(ProtocolTwo), ProtocolTwo);
            protocolsByName.Add((string)GetName(ProtocolThree), ProtocolThree);
            protocolsByName.Add((string)GetName(ProtocolFour), ProtocolFour);
            protocolsByName.Add((string)GetName(ProtocolFive), ProtocolFive);
            protocolsByName.Add((string)GetName(ProtocolTwelve), ProtocolTwelve);
            protocolsByName.Add((string)GetName(ProtocolSix), ProtocolSix);
            protocolsByName.Add((string)GetName(ProtocolSeven), ProtocolSeven);
            protocolsByName.Add((string)GetName(ProtocolEight), ProtocolEight);
            protocolsByName.Add((string)GetName(ProtocolNine), ProtocolNine);
            protocolsByName.Add((string)GetName(ProtocolTen), ProtocolTen);
            protocolsByName.Add((string)GetName(ProtocolEleven), ProtocolEleven);
        }

        /// <summary>
        /// Throws KeyNotFoundException for an unknown name and ArgumentNullException for null;
        /// unlike CreateTransport, it never returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static NetworkProtocol GetByName(object a)
        {
            return protocolsByName[(string)a];
        }

        /// <summary>
        /// CreateTransport looks up the current value, but protocolsByName keeps the name set at
        /// startup. Changing Name makes the two lookups disagree.
        /// </summary>
        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return name;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                name = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private NetworkProtocol(string a)
        {
            InitializeDiagnostics();
            InitializeInstance(this);
            Name = a;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IClientTransport CreateTransport(SessionManager a, string b, int c, bool e)
        {
            ConnectionContext2 h = null;
            EndPoint m = null;
            IClientTransport result = null;
            try
            {
                if (IsBlank(b))
                {
                    return null;
                }
                // Runs before the name checks, so a host name is resolved even when the protocol
                // then turns out to be unsupported. A failed resolution throws here and ends up as
                // null.
                m = (EndPoint)CreateEndPoint(b, c);
                string text = Name;
                if (text == null)
                {
                    return null;
                }
                if (protocolIndexByName == null)
                {
                    // Holds eleven names: ProtocolTwelve's name is absent, so that protocol always
                    // yields null here. Indices follow no declaration order; ProtocolEight maps to
                    // 10.
                    Dictionary<string, int> dictionary = new Dictionary<string, int>(11);
                    dictionary.Add(StringTable.GetString(96906), 0);
                    dictionary.Add(StringTable.GetString(96918), 1);
                    dictionary.Add(StringTable.GetString(96960), 2);
                    dictionary.Add(StringTable.GetString(96996), 3);
                    dictionary.Add(StringTable.GetString(97032), 4);
                    dictionary.Add(StringTable.GetString(97054), 5);
                    dictionary.Add(StringTable.GetString(97072), 6);
                    dictionary.Add(StringTable.GetString(97130), 7);
                    dictionary.Add(StringTable.GetString(97154), 8);
                    dictionary.Add(StringTable.GetString(97188), 9);
                    dictionary.Add(StringTable.GetString(97096), 10);
                    protocolIndexByName = dictionary;
                }
                int index;
                if (!protocolIndexByName.TryGetValue(text, out index))
                {
                    return null;
                }
                switch (index)
                {
                case 0:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                    // The account being connected picks InvokeConnect; otherwise
                    // InvokeFallbackConnect is used with the same context, endpoint and flag.
                    h = new ConnectionContext2(a, Name, ProtocolFamily.Basic, ProtocolFamily.Basic);
                    if (IsReady(GetRequestAddress(a)))
                    {
                        result = (IClientTransport)InvokeConnect(GetBody(GetRequestTarget(a)), h, m, e);
                    }
                    else
                    {
                        result = (IClientTransport)InvokeFallbackConnect(GetBody(GetRequestTarget(a)), h, m, e);
                    }
                    break;
                // This protocol never takes the InvokeConnect route, whatever the account state.
                case 10:
                    h = new ConnectionContext2(a, Name, ProtocolFamily.Basic, ProtocolFamily.Basic);
                    result = (IClientTransport)InvokeFallbackConnect(GetBody(GetRequestTarget(a)), h, m, e);
                    break;
                }
            }
            catch (Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// A literal IPv4 or IPv6 address is used as is. Otherwise only the first DNS address is
        /// taken, in the order the resolver returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IPEndPoint ParseOrResolveEndPoint(object a, int b)
        {
            IPAddress ipaddress = null;
            IPAddress.TryParse((string)a, out ipaddress);
            if (ipaddress == null)
            {
                // A failed lookup or an empty address list leaves ipaddress null, and the
                // IPEndPoint constructor then throws ArgumentNullException. A port outside 0 to
                // 65535 throws ArgumentOutOfRangeException.
                try
                {
                    IPHostEntry entry = (IPHostEntry)ResolveHost(a);
                    ipaddress = (IPAddress)((object[])GetAddressList(entry))[0];
                }
                catch
                {
                }
            }
            return new IPEndPoint(ipaddress, b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeDiagnostics()
        {
            StartupHelper.Run2();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetName(object a)
        {
            return ((NetworkProtocol)a).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsBlank(object a)
        {
            return string.IsNullOrEmpty((string)a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateEndPoint(object a, int b)
        {
            return ParseOrResolveEndPoint(a, b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRequestAddress(object a)
        {
            return ((SessionManager)a).GetSession();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsReady(object a)
        {
            return ((QqAccount)a).GetIsConnected();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRequestTarget(object a)
        {
            return ((SessionManager)a).GetConnection();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBody(object a)
        {
            return ((SessionController)a).Store();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeConnect(object a, object b, object c, bool e)
        {
            return ((IStreamSession)a).Accept((ConnectionContext2)b, (EndPoint)c, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeFallbackConnect(object a, object b, object c, bool e)
        {
            return ((IStreamSession)a).Connect2((ConnectionContext2)b, (EndPoint)c, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ResolveHost(object a)
        {
            return Dns.GetHostEntry((string)a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAddressList(object a)
        {
            return ((IPHostEntry)a).AddressList;
        }

        public static NetworkProtocol ProtocolOne;

        public static NetworkProtocol ProtocolTwo;

        public static NetworkProtocol ProtocolThree;

        public static NetworkProtocol ProtocolFour;

        public static NetworkProtocol ProtocolFive;

        public static NetworkProtocol ProtocolSix;

        public static NetworkProtocol ProtocolSeven;

        public static NetworkProtocol ProtocolEight;

        public static NetworkProtocol ProtocolNine;

        public static NetworkProtocol ProtocolTen;

        public static NetworkProtocol ProtocolEleven;

        public static NetworkProtocol ProtocolTwelve;

        private static Dictionary<string, NetworkProtocol> protocolsByName;

        private static Dictionary<string, int> protocolIndexByName;

        private string name;
    }
}
