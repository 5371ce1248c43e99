using System;
using System.Runtime.CompilerServices;

namespace Communication.Faults
{
	/// <summary>
	/// General communication error that adds nothing beyond Exception's message.
	/// </summary>
	internal class CommunicationException : Exception
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CommunicationException()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CommunicationException(string message)
			: base(message)
		{
		}
	}
}
