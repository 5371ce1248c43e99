namespace TextEncoding
{
	/// <summary>
	/// Maps a string to a string, so the output is still text and not bytes.
	/// </summary>
	internal interface ITextEncoder
	{
		// Methods
		string Encode(string text);
	}
}
