using ZenroNex.Controls;

namespace FileTransferDelegates
{
	/// <summary>
	/// Builds a FileTransferItem from a project ID and the isSended flag.
	/// </summary>
	internal delegate FileTransferItem FileTransferFactory(string projectID, bool isSended);
}
