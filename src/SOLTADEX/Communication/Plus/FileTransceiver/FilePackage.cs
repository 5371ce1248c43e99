using System;

namespace SOLTADEX.Communication.Plus.FileTransceiver
{
	/// <summary>
	/// Serializable, so all four fields travel with the package, including the raw data array.
	/// </summary>
	[Serializable]
	public class FilePackage
	{
		private string projectID;

		/// <summary>
		/// Position in the sequence. As a byte it runs from 0 to 255, and the receiver wraps after
		/// 255.
		/// </summary>
		private byte index;

		private byte[] data;

		private PackageType packageType;

		/// <summary>
		/// Defaults are an empty ProjectID, index 0, null data and the FileTransferingPackage type.
		/// </summary>
		public FilePackage()
		{
			this.projectID = "";
			this.index = 0;
			this.data = null;
			this.packageType = SOLTADEX.Communication.Plus.FileTransceiver.PackageType.FileTransferingPackage;
		}

		public FilePackage(string _projectID, byte _index, byte[] _data, PackageType _packageType)
		{
			this.projectID = "";
			this.index = 0;
			this.data = null;
			this.packageType = SOLTADEX.Communication.Plus.FileTransceiver.PackageType.FileTransferingPackage;
			// Arguments are taken without checks. The data array is stored by reference, not
			// copied.
			this.projectID = _projectID;
			this.index = _index;
			this.data = _data;
			this.packageType = _packageType;
		}

		public string ProjectID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.projectID;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.projectID = value;
			}
		}

		public byte Index
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.index;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.index = value;
			}
		}

		public byte[] Data
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.data;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.data = value;
			}
		}

		public PackageType PackageType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.packageType;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.packageType = value;
			}
		}
	}
}
