using System;
using ESFramework;

namespace ESFramework
{
    [Serializable]
    public class ServerConfiguration             
    {
        public ServerConfiguration()
        {
            this.IP = NetworkHelper.GetFirstIP();
            this.Port = 6543;
            this.ServerID = "";
            this.ServerName = "";
        }

        /// <summary>
        /// Runs the parameterless constructor first, so ServerName stays empty while the IP, port
        /// and ID defaults are replaced.
        /// </summary>
        public ServerConfiguration(string _ip, int _port, string _serverID) : this()
        {
            this.IP = _ip;
            this.Port = _port;
            this.ServerID = _serverID;
        }

        public string IP
        {
            get;
            set;
        }

        public int Port
        {
            get;
            set;
        }

        public string ServerID
        {
            get;
            set;
        }

        public string ServerName
        {
            get;
            set;
        }

        public override string ToString()
        {
            // Format is "ID-Name:IP(Port)"; with ID "S1", name "Main" and port 6543 this gives
            // "S1-Main:<ip>(6543)".
            return string.Format("{0}-{1}:{2}({3})", this.ServerID, this.ServerName, this.IP, this.Port);             
        }
    }
}
