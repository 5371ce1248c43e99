namespace ESPlus.Application.P2PSession
{
    public class PathMtuContract
    {
        private ushort _pmtu;

        /// <summary>
        /// Unsigned 16-bit, so the value can only range from 0 to 65535.
        /// </summary>
        public ushort Pmtu
        {
            get { return _pmtu; }
            set { _pmtu = value; }
        }

        public PathMtuContract()
        {
            _pmtu = 0;
        }

        public PathMtuContract(ushort _pmtu)
        {
            this._pmtu = 0;
            this._pmtu = _pmtu;
        }
    }
}
