// Stands in for the lost room-protocol session ("job"): the account, its logger, the joiner that
// drives it, its proxy settings and connection, and the room checksum and keep-alive time its
// packets read and write.
using System;
using BdsvAToanaUZ0LdKquM;
using Client.Messaging;

namespace Runtime.Sessions
{
    internal class SessionManager
    {
        private readonly QqAccount account;
        private readonly FileLogger logger;
        private readonly object joiner;
        private readonly object proxySettings;
        private readonly object connection;
        private readonly byte[] body;
        private byte[] checksum;
        private DateTime timestamp;

        public SessionManager(QqAccount account, object joiner, object proxySettings, object connection, byte[] body)
        {
            this.account = account;
            this.joiner = joiner;
            this.proxySettings = proxySettings;
            this.connection = connection;
            this.body = body;
            logger = new FileLogger(this);
        }

        public QqAccount GetSession() { return account; }
        public FileLogger GetGateway() { return logger; }
        /// <summary>The App.Network.RoomJoiner that drives this session.</summary>
        public object GetStore() { return joiner; }
        /// <summary>The proxy settings (ProxyConfig.ProxySettings) connections are made with.</summary>
        public object GetResult() { return proxySettings; }
        public object GetConnection() { return connection; }
        public byte[] GetBody() { return body; }
        /// <summary>The room checksum from the room session-key reply.</summary>
        public byte[] GetChecksum() { return checksum; }
        public void SetChecksum(byte[] a) { checksum = a; }
        /// <summary>When the last keep-alive went out.</summary>
        public DateTime GetTimestamp() { return timestamp; }
        public void SetTimestamp(DateTime a) { timestamp = a; }
    }
}
