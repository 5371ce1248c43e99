using System.Collections.Generic;

namespace ZenroNex
{
	public class ContactRTDatas
	{
		/// <summary>
		/// Both dictionaries stay null until assigned; this constructor creates neither.
		/// </summary>
		public ContactRTDatas()
		{
			
		}
		public Dictionary<string, UserRTData> UserStatusDictionary { get; set; }
		public Dictionary<string, int> GroupVersionDictionary { get; set; }
		
	}
}
