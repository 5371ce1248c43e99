using jWHKAXjAxZvRtEph3G9;
using System;
using System.Runtime.CompilerServices;
using Messaging5;
using zGlb6YLxr2WlKke6g8l;

namespace SessionControl
{
	/// <summary>
	/// SpecialName marks these methods as having names with special meaning to tools.
	/// </summary>
	internal interface WeldaVodChannel : IDisposable, IPeerConnection
	{
		// Properties
		[SpecialName]
		ChannelHandle GetEncoder();
		/// <summary>
		/// set_State takes a ChannelHandle, the same type that GetEncoder returns.
		/// </summary>
		[SpecialName]
		void set_State(ChannelHandle p0);
		[SpecialName]
		bool IsOpen();
		[SpecialName]
		ConnectionStatus GetStatus();
	}
}
