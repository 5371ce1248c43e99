using System.Collections.Generic;

namespace KeyAllocator
{
	/// <summary>
	/// StartKey can be set but MaxKeyValue is read-only, and PushKeyList exposes a mutable IList.
	/// </summary>
	internal interface IKeyAllocator
	{
		void Initialize();
		bool Contains(int key);
		int StartKey
		{
			get;
			set;
		}
		int MaxKeyValue
		{
			get;
		}
		IList<int> PushKeyList
		{
			get;
		}
	}
}
