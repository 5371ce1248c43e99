using System.Net;
using SOLTADEX.Communication.Basic;

namespace SOLTADEX.Communication.Plus.Application.P2PSession
{
    public class SessionEndpoint
    {
        AgileIPEndPoint m_endingIPE;

        public AgileIPEndPoint Endpoint
        {
            get { return m_endingIPE; }
            set { m_endingIPE = value; }
        }

        /// <summary>
        /// Leaves Endpoint null until a value is assigned.
        /// </summary>
        public SessionEndpoint()
        {
        }

        public SessionEndpoint(IPEndPoint _endingIPE)
        {
            // Wraps the given endpoint in a new AgileIPEndPoint.
            m_endingIPE = new AgileIPEndPoint(_endingIPE);
        }

    }
}
