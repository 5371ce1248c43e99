using System;
using System.Net;

namespace ESFramework
{
    /// <summary>
    /// 可序列化的IPEndPoint
    /// </summary>
    [Serializable]
    public sealed class AgileIPE : IEquatable<AgileIPE>
    {
        private string ipAddress;
        private int port;
        private IPEndPoint ipEndPoint;

        public AgileIPE()
        {
            ipAddress = "";
            port = 0;
            ipEndPoint = null;
        }
        public AgileIPE(string ip, int thePort)
        {
            port = 0;
            ipAddress = "";
            Host = ip;
            Port = thePort;
        }
        public AgileIPE(IPEndPoint ipe)
        {
            Host = ipe.Address.ToString();
            Port = ipe.Port;
        }
        public AgileIPE(string addressAndPort)
        {
            ipAddress = "";
            String[] addressAndPorts = addressAndPort.Split(':');
            Host = addressAndPorts[0];
            Port = int.Parse(addressAndPorts[1]);
        }

        public string Host
        {
            get { return ipAddress; }
            set
            {
                ipAddress = value;
                if (ipAddress != null)
                    ipAddress = ipAddress.Trim();
            }
        }
        public int Port
        {
            get { return port; }
            set { port = value; }
        }

        /// <summary>
        /// Same as EndPoint.
        /// </summary>
        public IPEndPoint IPEndPoint_0
        {
            get { return this.EndPoint; }
        }

        public IPEndPoint EndPoint
        {
            get
            {
                // Built once on first read and then reused, so later Host or Port changes do not
                // alter it. IPAddress.Parse throws unless Host holds a literal IP address.
                if (ipEndPoint == null)
                    ipEndPoint = new IPEndPoint(IPAddress.Parse(ipAddress), port);
                return ipEndPoint;
            }
        }

        public override string ToString()
        {
            return string.Format("{0}:{1}", ipAddress, port);
        }

        public bool Equals(AgileIPE other)
        {
            // Cast to object so the null check does not call the overloaded == and recurse.
            if ((object)other == null)
                return false;

            // Compares the trimmed Host text and Port, not parsed addresses.
            return (Host == other.Host) && Port == other.Port;
        }

        public override bool Equals(object obj)
        {
            AgileIPE ipe = obj as AgileIPE;
            if (ipe == null)
                return false;

            return Equals(ipe);
        }
        public override int GetHashCode()
        {
            return (ipAddress == null ? 0 : ipAddress.GetHashCode()) ^ port;
        }
        public static bool operator ==(AgileIPE a, AgileIPE b)
        {
            // If both are null, or both are same instance, return true.
            if (ReferenceEquals(a, b))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }
            return a.Equals(b);
        }
        public static bool operator !=(AgileIPE a, AgileIPE b)
        {
            return !(a == b);
        }
    }
}
