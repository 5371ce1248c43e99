using ESPlus.FileTransceiver;

namespace FileSending
{
	/// <summary>
	/// Builds the sending parameters for a single file name.
	/// </summary>
	internal interface IFileSender
	{
		// Methods
		SendingFileParas PrepareFile(string fileName);
	}
}
