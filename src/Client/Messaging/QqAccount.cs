// Stands in for the lost room-protocol account: its number, its key store and its login state.
using App.Sso;

namespace Client.Messaging
{
    internal class QqAccount
    {
        private readonly uint uin;
        private readonly SsoKeyProvider link = new SsoKeyProvider();
        private bool isConnected;

        public QqAccount(uint uin)
        {
            this.uin = uin;
        }

        public uint GetUin() { return uin; }
        public SsoKeyProvider GetLink() { return link; }
        public bool GetIsConnected() { return isConnected; }
    }
}
