using System.Net;

namespace EndpointInfo
{
	/// <summary>
	/// Copies of this struct share the IPEndPoint objects, because only the references are copied.
	/// </summary>
	internal struct EndpointRecord
	{
		public int Port;
		public IPEndPoint LocalEndPoint;
		public IPEndPoint RemoteEndPoint;
		public int Timeout;
		public string Host;
		public string Label;
	}
}
