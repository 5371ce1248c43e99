namespace StreamEncoder
{
	internal interface IStreamEncodable
	{
		int BodyTotalLength
		{
			get;
		}
		/// <summary>
		/// Writes into a buffer the caller supplies, starting at offset, instead of returning a new
		/// array.
		/// </summary>
		void ToStream(byte[] buff, int offset);
	}
}
