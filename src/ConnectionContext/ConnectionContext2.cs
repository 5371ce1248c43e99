using System.Net.Sockets;
using Client.Encoding;
namespace ConnectionContext
{
	internal sealed partial class ConnectionContext2
	{
		partial void yK8TjhsjHD0Bt6y96lA6(ConnectionContext2 x);
		private IBufferCodec codec;

		private NetworkStream stream;

		private byte[] buffer;

		private int messageLength;

		public IBufferCodec GetProtocol()
		{
			return codec;
		}

		public void SetProtocol(IBufferCodec a)
		{
			codec = a;
		}

		public NetworkStream GetStream()
		{
			return stream;
		}

		public void SetStream(NetworkStream a)
		{
			stream = a;
		}

		public byte[] GetBuffer()
		{
			return buffer;
		}

		public void SetBuffer(byte[] a)
		{
			buffer = a;
		}

		public int GetMessageLength()
		{
			return messageLength;
		}

		public void SetMessageLength(int a)
		{
			messageLength = a;
		}

		public ConnectionContext2()
		{
			yK8TjhsjHD0Bt6y96lA6(this);
		}

		/// <summary>
		/// Stores the given array itself rather than a copy, so the buffer is shared with whoever
		/// supplied it. The message length is stored as given, with no range check.
		/// </summary>
		public ConnectionContext2(NetworkStream a, int b, byte[] c, IBufferCodec P_3)
		{
			yK8TjhsjHD0Bt6y96lA6(this);
			stream = a;
			messageLength = b;
			buffer = c;
			codec = P_3;
		}
	}
}
