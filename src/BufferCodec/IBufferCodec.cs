using ESBasic;

namespace BufferCodec
{
	/// <summary>
	/// Both methods take and return a DataBuffer, so calls can be chained.
	/// </summary>
	internal interface IBufferCodec
	{
		// Methods
		DataBuffer Encode(DataBuffer data);
		DataBuffer Decode(DataBuffer data);
	}
}
