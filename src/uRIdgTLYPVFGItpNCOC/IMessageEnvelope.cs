using ESFramework;
using System;
using System.Runtime.CompilerServices;

namespace uRIdgTLYPVFGItpNCOC
{
	/// <summary>
	/// Through ICloneable, Clone returns object, so callers have to cast the result back to
	/// IMessageEnvelope.
	/// </summary>
	internal interface IMessageEnvelope : ICloneable
	{
		// Properties
		string UserID
		{
			get;
			set;
		}
		string DestUserID
		{
			get;
			set;
		}
		int MessageType
		{
			get;
			set;
		}
		int MessageID
		{
			get;
			set;
		}
		[SpecialName]
		ClientType GetClientType();
		[SpecialName]
		void SetClientType(ClientType value);
	}
}
