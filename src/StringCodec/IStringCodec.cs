namespace StringCodec
{
	/// <summary>
	/// The offset and count let the caller decode just a slice of a larger buffer.
	/// </summary>
	internal interface IStringCodec
	{
		// Methods
		string GetString3(byte[] buffer, int offset, int count);
		byte[] GetBytes4(string text);
	}
}
