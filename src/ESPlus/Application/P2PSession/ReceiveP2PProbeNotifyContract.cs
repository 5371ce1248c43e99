using ESFramework;

namespace ESPlus.Application.P2PSession
{
    public class ReceiveP2PProbeNotifyContract
    {
        private AgileIPE _SourceIPEndPoint;

        public AgileIPE SourceIPEndPoint
        {
            get { return _SourceIPEndPoint; }
            set { _SourceIPEndPoint = value; }
        }
        private AgileIPE _EndingIPEndPoint;

        public AgileIPE EndingIPEndPoint
        {
            get { return _EndingIPEndPoint; }
            set { _EndingIPEndPoint = value; }
        }

        public ReceiveP2PProbeNotifyContract()
        {

        }

        /// <summary>
        /// Both arguments share one type, so passing them in the wrong order swaps source and end
        /// without any error.
        /// </summary>
        public ReceiveP2PProbeNotifyContract(AgileIPE source, AgileIPE end)
        {
            _SourceIPEndPoint = source;
            _EndingIPEndPoint = end;
        }
    }
}
