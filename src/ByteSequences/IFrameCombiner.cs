using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ByteSequences
{
	/// <summary>
	/// Joins a list of byte arrays into one, and the frame count is stored separately.
	/// </summary>
	internal interface IFrameCombiner
	{
		// Methods
		byte[] Combine(IList<byte[]> data);

		// Properties
		[SpecialName]
		int GetFrameCount();
		[SpecialName]
		void SetFrameCount(int value);
	}
}
