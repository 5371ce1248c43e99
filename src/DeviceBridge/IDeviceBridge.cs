using Journal;
using System.Runtime.CompilerServices;
using Transfers;

namespace DeviceBridge
{
	/// <summary>
	/// Submit and Complete take a JournalEntry, and Execute returns one from a TransferRecord.
	/// </summary>
	internal interface IDeviceBridge
	{
		// Properties
		[SpecialName]
		int GetResumableSeconds();
		[SpecialName]
		void SetResumableSeconds(int value);
		void Submit(JournalEntry tickTimer);
		JournalEntry Execute(TransferRecord founder);
		void Complete(JournalEntry tickTimer, bool unreg);
	}
}
