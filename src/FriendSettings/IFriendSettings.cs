namespace FriendSettings
{
	/// <summary>
	/// Two separate flags, and nothing here ties UseFriendNotifyThread to FriendNotifyEnabled.
	/// </summary>
	internal interface IFriendSettings
	{
		// Properties
		bool FriendNotifyEnabled
		{
			get;
			set;
		}
		bool UseFriendNotifyThread
		{
			get;
			set;
		}
	}
}
