using ESBasic;
using SOLTADEX.Communication.Basic;

namespace GroupBroadcast
{
	/// <summary>
	/// The event arguments are two strings, an int and a byte array.
	/// </summary>
	internal interface IGroupBroadcast
	{
		// Events
		event CbGeneric<string, string, int, byte[]> BroadcastReceived;

		// Methods
		void Broadcast(string groupName, int messageType, byte[] message, ActionTypeOnChannelIsBusy actionType);

		// Properties
		bool GroupNotifyEnabled
		{
			get;
			set;
		}
		bool UseGroupNotifyThread
		{
			get;
			set;
		}
	}
}
