using System.Net;

namespace EndpointFrames
{
	/// <summary>
	/// Tokens is an array reference, so copies of the struct share one array.
	/// </summary>
	internal struct EndpointFrame
	{
		public uint Sequence;
		public IPEndPoint Source;
		public IPEndPoint Destination;
		public uint Ack;
		public uint Window;
		public ulong[] Tokens;
	}
}
