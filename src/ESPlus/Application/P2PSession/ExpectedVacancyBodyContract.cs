namespace ESPlus.Application.P2PSession
{
    public class ExpectedVacancyBodyContract
    {
        private byte[] _buff;

        public byte[] Buff
        {
            get { return _buff; }
            set { _buff = value; }
        }

        public ExpectedVacancyBodyContract()
        {

        }

        /// <summary>
        /// Holds the caller's array itself, so later writes to it show here.
        /// </summary>
        public ExpectedVacancyBodyContract(byte[] _buff)
        {
            this._buff = _buff;
        }
    }
}
