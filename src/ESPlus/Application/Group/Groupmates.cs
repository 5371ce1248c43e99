using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ESPlus.Application.Group
{
	public partial class Groupmates
	{
		private List<string> offlineGroupmates;
		private List<string> onlineGroupmates;

		public List<string> OnlineGroupmates
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.onlineGroupmates;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Stores the caller's list itself, null included; no copy is made.
				this.onlineGroupmates = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Groupmates()
		{
			// Both lists start empty, so readers need no null check until a setter replaces them.
			this.offlineGroupmates = new List<string>();
			this.onlineGroupmates = new List<string>();
			InitializeInstance(this);
		}

		public List<string> OfflineGroupmates
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.offlineGroupmates;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.offlineGroupmates = value;
			}
		}
	}
}
