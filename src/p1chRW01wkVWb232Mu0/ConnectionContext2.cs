// Stands in for the lost connection context of the room protocol: one named connection of a
// session, with the protocol families it was opened for.
using QQRobot;
using Runtime.Sessions;

namespace p1chRW01wkVWb232Mu0
{
    internal class ConnectionContext2
    {
        private readonly string name;
        private readonly ProtocolFamily supportedFamily;
        private readonly ProtocolFamily relocateFamily;

        public ConnectionContext2(SessionManager session, string name, ProtocolFamily supportedFamily, ProtocolFamily relocateFamily)
        {
            Session = session;
            this.name = name;
            this.supportedFamily = supportedFamily;
            this.relocateFamily = relocateFamily;
        }

        /// <summary>The session the connection belongs to.</summary>
        public SessionManager Session { get; private set; }

        /// <summary>The connection's name (a NetworkProtocol name).</summary>
        public string GetName()
        {
            return name;
        }
    }
}
