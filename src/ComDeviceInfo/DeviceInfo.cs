using System.Runtime.InteropServices;
using SOLTADEX.Engine.DShow.Core;

namespace ComDeviceInfo
{
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode, Pack=1), ComVisible(false)]
	internal struct DeviceInfo
	{
		/// <summary>
		/// Marshals inline as 128 UTF-16 chars (256 bytes), so at most 127 characters fit before
		/// the terminator.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
		public string Name;
		public IFilterGraph Graph;
	}
}
