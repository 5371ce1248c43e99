namespace BufferTransport
{
	internal class SizedBuffer
	{
		private int offset;

		private int capacity;

		/// <summary>
		/// Defaults to capacity 2048 at offset 0, the same size the locator falls back to.
		/// </summary>
		public SizedBuffer()
		{
			capacity = 2048;
			offset = 0;
		}

		public SizedBuffer(int capacity, int offset)
		{
			this.capacity = capacity;
			this.offset = offset;
		}

		public int Offset
		{
			get
			{
				return offset;
			}
			set
			{
				offset = value;
			}
		}

		public int Capacity
		{
			get
			{
				return capacity;
			}
			set
			{
				capacity = value;
			}
		}
	}
}
