using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Collections.Generic;

using SOLTADEX.Engine.DShow.Core;


namespace Camera.Capture
{
	///////////////////////////////////////////////////////////////////////////

	/// <summary>
	/// CaptureFormat.
	/// </summary>
	internal class CaptureFormat
	{
		/// <summary>
		/// Video resolution.
		/// </summary>
		public readonly Size frameSize;

		/// <summary>
		/// Max frame rate.
		/// </summary>
		public readonly int frameInterval;

		/// <summary>
		/// MEDIASUBTYPE_RGB24 or ...
		/// </summary>
		public readonly Guid subType;

		internal CaptureFormat( )
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CaptureFormat"/> class.
		/// </summary>
		/// <param name="streamConfig">The stream config.</param>
		/// <param name="index">The index.</param>
		internal CaptureFormat( IAMStreamConfig streamConfig, int index )
		{
			// mt is released in the finally block even when the HRESULT check throws.
			MediaTypeHandle mt = null;
            StreamCapsBuffer tvc = new StreamCapsBuffer();

			try
			{
				int hr = streamConfig.GetStreamCaps( index, out mt, tvc );

				if ( hr != 0 )
				{
					// Only failure codes throw here. A positive success code falls through to
					// reading the buffer.
					Marshal.ThrowExceptionForHR( hr );
				}

				this.frameSize = tvc.InputSize;
				// Integer division truncates: 333333 gives 30. Zero throws DivideByZeroException.
				this.frameInterval = (int) ( 10000000L / tvc.MinFrameInterval );
				this.subType = mt.subType;
			}
			finally
			{
				if ( mt != null )
				{
					mt.Dispose( );
				}
			}
		}

		/// <summary>
		/// The static method to get the capabilities.
		/// </summary>
		/// <param name="sc"></param>
		/// <returns></returns>
		internal static CaptureFormat[] GetCapabilities( object sc )
		{
			if ( sc == null )
			{
                throw new ArgumentNullException("streamConfig");
			}

			IAMStreamConfig streamConfig = (IAMStreamConfig) sc;

			// Get the count of the capablities.
			int hr = streamConfig.GetNumberOfCapabilities( out int caps, out int bytes );
			if ( hr != 0 )
			{
                Marshal.ThrowExceptionForHR( hr );
			}

			// No capabilities is reported as NotSupportedException, never as an empty array.
			if ( caps <= 0 )
			{
				throw new NotSupportedException( );
			}

			// A capability entry larger than StreamCapsBuffer is rejected so GetStreamCaps never
			// writes past it.
			if ( bytes > Marshal.SizeOf( typeof( StreamCapsBuffer ) ) )
			{
				throw new NotSupportedException( );
			}

			Dictionary<uint, CaptureFormat> dictResolution = new Dictionary<uint, CaptureFormat>( );

			for ( int index = 0; index < caps; index++ )
			{
				CaptureFormat wrapper = new CaptureFormat( streamConfig, index );

				Size size = wrapper.frameSize;
				// Height goes in the upper 16 bits and width in the lower, so 640x480 gives
				// 0x01E00280. Only the first format per size is kept.
				uint resolution = (uint) ( ( size.Height << 16 ) | size.Width );

				if ( !dictResolution.ContainsKey( resolution ) )
				{
					dictResolution.Add( resolution, wrapper );
				}
			}

			CaptureFormat[] res = new CaptureFormat[dictResolution.Count];
			// Order follows the dictionary's enumeration, not necessarily the capability index
			// order.
			dictResolution.Values.CopyTo( res, 0 );

			return res;
		}
	}
}
