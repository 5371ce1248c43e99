namespace ESPlus.Application.P2PSession
{
    public class PublicIPEResponseContract
    {
        private string _IP;

        public string IP
        {
            get { return _IP; }
            set { _IP = value; }
        }
        private int _PublicPort;

        public int PublicPort
        {
            get { return _PublicPort; }
            set { _PublicPort = value; }
        }

        public PublicIPEResponseContract()
        {

        }

        /// <summary>
        /// Copies both values as given, with no check on the address text or the port range.
        /// </summary>
        public PublicIPEResponseContract(string theIP, int _publicPort)
        {
            _IP = theIP;
            _PublicPort = _publicPort;
        }
    }
}
