namespace BufferTransport
{
	internal class SizedBuffer
	{
		private int sendingSpanInMSecs;

		private int packageSize;

		/// <summary>
		/// Defaults to packages of 2048 bytes with no pause between them, the same size the locator falls back to.
		/// </summary>
		public SizedBuffer()
		{
			packageSize = 2048;
			sendingSpanInMSecs = 0;
		}

		public SizedBuffer(int packageSize, int sendingSpanInMSecs)
		{
			this.packageSize = packageSize;
			this.sendingSpanInMSecs = sendingSpanInMSecs;
		}

		public int SendingSpanInMSecs
		{
			get
			{
				return sendingSpanInMSecs;
			}
			set
			{
				sendingSpanInMSecs = value;
			}
		}

		public int PackageSize
		{
			get
			{
				return packageSize;
			}
			set
			{
				packageSize = value;
			}
		}
	}
}
