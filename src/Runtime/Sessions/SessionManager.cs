// Stands in for the lost room-protocol session ("job"): the account, its logger, the joiner that
// drives it, its connection, and the room checksum its packets read and write.
using BdsvAToanaUZ0LdKquM;
using Client.Messaging;

namespace Runtime.Sessions
{
    internal class SessionManager
    {
        private readonly QqAccount account;
        private readonly FileLogger logger;
        private readonly object joiner;
        private readonly object connection;
        private readonly byte[] body;
        private byte[] checksum;

        public SessionManager(QqAccount account, object joiner, object connection, byte[] body)
        {
            this.account = account;
            this.joiner = joiner;
            this.connection = connection;
            this.body = body;
            logger = new FileLogger(this);
        }

        public QqAccount GetSession() { return account; }
        public FileLogger GetGateway() { return logger; }
        /// <summary>The App.Network.RoomJoiner that drives this session.</summary>
        public object GetStore() { return joiner; }
        public object GetConnection() { return connection; }
        public byte[] GetBody() { return body; }
        /// <summary>The room checksum from the room session-key reply.</summary>
        public byte[] GetChecksum() { return checksum; }
        public void SetChecksum(byte[] a) { checksum = a; }
    }
}
