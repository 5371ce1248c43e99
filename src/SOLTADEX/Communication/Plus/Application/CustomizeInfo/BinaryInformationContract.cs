using System.Runtime.CompilerServices;

namespace SOLTADEX.Communication.Plus.Application.CustomizeInfo
{
	public class BinaryInformationContract
	{
		private int informationType = 0;

		private byte[] content;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public BinaryInformationContract()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public BinaryInformationContract(int infoType, byte[] info)
		{
			// Only the array reference is kept, so later changes the caller makes to it show
			// through Content.
			content = info;
			informationType = infoType;
		}

		/// <summary>
		/// Leaves InformationType at 0, so a receiver cannot tell this apart from a message tagged
		/// 0 on purpose.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BinaryInformationContract(byte[] info)
		{
			content = info;
		}

		public int InformationType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return informationType;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				informationType = value;
			}
		}

		public byte[] Content
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return content;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				content = value;
			}
		}
	}
}
