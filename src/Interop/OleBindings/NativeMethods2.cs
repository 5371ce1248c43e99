using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Interop.OleBindings
{
	/// <summary>
	/// Windows calls for resolving a device moniker from its display name and for showing property
	/// pages. Each returns an HRESULT.
	/// </summary>
	internal static class NativeMethods2
	{
		[DllImport( "ole32.dll", EntryPoint = "CreateBindCtx" )]
		public static extern int CreateBindContext( int reserved, out IBindCtx bindContext );

		[DllImport( "ole32.dll", EntryPoint = "MkParseDisplayName", CharSet = CharSet.Unicode )]
		public static extern int ParseDisplayName( IBindCtx bindContext, string displayName, ref int eaten, out IMoniker moniker );

		[DllImport( "ntdll.dll", EntryPoint = "memcpy" )]
		public static extern int memcpy( int destination, int source, int count );

		/// <summary>
		/// pageClsIds points to pageCount CLSIDs. The call does not return until the dialog closes.
		/// </summary>
		[DllImport( "olepro32.dll", EntryPoint = "OleCreatePropertyFrame" )]
		public static extern int OleCreatePropertyFrame( IntPtr owner, int x, int y,
			[MarshalAs( UnmanagedType.LPWStr )] string caption, int objectCount,
			[MarshalAs( UnmanagedType.Interface )] ref object unknown,
			int pageCount, IntPtr pageClsIds, int localeId, int reserved, IntPtr reservedPointer );
	}
}
