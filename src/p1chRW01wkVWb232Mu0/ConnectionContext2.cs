// Stands in for the lost connection context of the room protocol: one named connection of a
// session, opened for the given protocol families; nothing reads it back.
using QQRobot;
using Runtime.Sessions;

namespace p1chRW01wkVWb232Mu0
{
    internal class ConnectionContext2
    {
        public ConnectionContext2(SessionManager session, string name, ProtocolFamily supportedFamily, ProtocolFamily relocateFamily)
        {
        }
    }
}
