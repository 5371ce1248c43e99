using System;

namespace ZenroNex
{
	public class UserRTData
	{
		/// <summary>
		/// Leaves UserStatus at its default value and Version at zero.
		/// </summary>
		public UserRTData()
		{
		}

		public UserRTData(UserStatus status, int ver)
		{
			this.UserStatus = status;
			this.Version = ver;
		}

		public UserStatus UserStatus { get; set; }
		public int Version { get; set; }
	}
}
