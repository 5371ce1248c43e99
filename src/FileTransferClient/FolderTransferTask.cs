using ESBasic;
using ESBasic.Loggers;
using FileTransfer.Receivers;
using FileTransferClient5;
using ObjectSerialization;
using SOLTADEX.Communication.Plus.FileTransceiver;
using Serialization3;
using System;
using System.IO;
using System.Text;
using System.Threading;

namespace FileTransferClient
{
	internal class FolderTransferTask : Bgawsixu5lOkvLcgKpU.TransferBase
	{
		private EventWaitHandle signal;

		private IFileReceiver receiver;

		private string sourceFolder;

		private string destinationId;

		private ulong totalBytes;

		private ulong transferredBytes;

		private FileTransferSession currentSession;

		private bool disrupted;

		private IAgileLogger logger;

		private string resumeFilePath;

		private ulong resumeOffset;

		private nXRVYRxwSorNBy9nEvX.ProgressCallback progressHandler;

		private Gq3yNRxO5XdVaF6ir6r.DisruptedHandler disruptedHandler;

		private ILv9yiTQvUgrJU0ZaiG.CompletedHandler completedHandler;

		private string currentPath;

		private int packetSize;

		private int sendingSpanInMSecs;

		private int startChunkIndex;

		private bool isResuming;

		private bool resumePointReached;

		private bool resumeCurrentFile;

		/// <summary>
		/// Sends sourceFolder to destinationId as transfer projectId. When resumeFilePath is set
		/// (relative to sourceFolder), everything before that file is skipped and the file goes on
		/// after resumeOffset bytes; transferredBytes counts what the receiver already holds.
		/// </summary>
		public FolderTransferTask(IAgileLogger logger, IFileReceiver receiver, string projectId, string sourceFolder, string destinationId, ulong totalBytes, string resumeFilePath, ulong resumeOffset, ulong transferredBytes)
		{
			this.logger = logger ?? new EmptyAgileLogger();
			this.receiver = receiver;
			this.currentPath = projectId;
			this.sourceFolder = sourceFolder.TrimEnd('\\');
			this.destinationId = destinationId;
			this.totalBytes = totalBytes;
			this.resumeFilePath = resumeFilePath;
			this.resumeOffset = resumeOffset;
			this.transferredBytes = transferredBytes > resumeOffset ? transferredBytes - resumeOffset : 0;
			this.signal = new ManualResetEvent(false);
			this.completedHandler = delegate { };
			this.disruptedHandler = delegate { };
			this.progressHandler = delegate { };
		}

		public event ILv9yiTQvUgrJU0ZaiG.CompletedHandler FileTransCompleted
		{
			add { this.completedHandler += value; }
			remove { this.completedHandler -= value; }
		}

		public event Gq3yNRxO5XdVaF6ir6r.DisruptedHandler FileTransDisruptted
		{
			add { this.disruptedHandler += value; }
			remove { this.disruptedHandler -= value; }
		}

		public event nXRVYRxwSorNBy9nEvX.ProgressCallback FileTransProgress
		{
			add { this.progressHandler += value; }
			remove { this.progressHandler -= value; }
		}

		public bool IsEnabled()
		{
			return true;
		}

		public string GetCurrentPath()
		{
			return this.currentPath;
		}

		public void SetCurrentPath(string value)
		{
			this.currentPath = value;
		}

		public string GetSourceName()
		{
			// The last backslash-separated segment, e.g. C:\Data\Photos gives Photos.
			string[] array = this.sourceFolder.Trim().Split(new char[]
			{
				'\\'
			});
			return array[array.Length - 1];
		}

		public int GetPacketSize()
		{
			return this.packetSize;
		}

		public void SetPacketSize(int value)
		{
			this.packetSize = value;
		}

		public int GetSendingSpanInMSecs()
		{
			return this.sendingSpanInMSecs;
		}

		public void SetSendingSpanInMSecs(int value)
		{
			this.sendingSpanInMSecs = value;
		}

		public ulong GetTotalBytes()
		{
			return this.totalBytes;
		}

		public int GetStartChunkIndex()
		{
			return this.startChunkIndex;
		}

		public void SetStartChunkIndex(int value)
		{
			this.startChunkIndex = value;
		}

		public void StartTransfer()
		{
			// Runs on a thread-pool thread, so StartTransfer returns at once.
			CbSimple cbSimple = new CbSimple(this.RunTransfer);
			cbSimple.BeginInvoke(null, null);
		}

		private void RunTransfer()
		{
			this.isResuming = (this.resumeFilePath != null);
			this.TransferDirectory(this.sourceFolder);
			if (!this.disrupted)
			{
				FilePackage filePackage = new FilePackage(this.currentPath, 0, null, PackageType.Finished);
				this.receiver.ReceiveFile(this.destinationId, filePackage);
				this.completedHandler(this.currentPath);
			}
		}

		private void TransferDirectory(string folderPath)
		{
			try
			{
				// While resuming, folders before the resume point are not announced again.
				if (!this.isResuming || this.resumePointReached)
				{
					string relativeFolder = folderPath.Substring(this.sourceFolder.Length);
					byte[] folderBytes = Encoding.UTF8.GetBytes(relativeFolder);
					FilePackage folderPackage = new FilePackage(this.currentPath, 0, folderBytes, PackageType.NewChildFolder);
					this.receiver.ReceiveFile(this.destinationId, folderPackage);
				}

				DirectoryInfo directoryInfo = new DirectoryInfo(folderPath);
				FileInfo[] files = directoryInfo.GetFiles();
				// Files and subfolders are sorted by name so every run walks the tree in the same
				// order. Resuming depends on this: everything before the resume file is skipped by
				// position in this order.
				Array.Sort<FileInfo>(files, (x, y) => x.Name.CompareTo(y.Name));
				for (int i = 0; i < files.Length; i++)
				{
					this.resumeCurrentFile = false;
					FileInfo fileInfo = files[i];
					string relativePath = fileInfo.FullName.Substring(this.sourceFolder.Length);
					// The resume file is matched by its path relative to sourceFolder, so
					// resumeFilePath must be given in that same form.
					if (this.isResuming && relativePath == this.resumeFilePath)
					{
						this.resumePointReached = true;
						this.resumeCurrentFile = true;
					}

					if (this.isResuming && !this.resumePointReached)
					{
						continue;
					}

					// The resumed file gets no next-file announcement and continues from
					// resumeOffset. Every later file starts at zero.
					if (this.resumeCurrentFile)
					{
						this.currentSession = new FileTransferSession(this.logger, this.receiver, fileInfo.FullName, this.destinationId, this.resumeOffset);
					}
					else
					{
						FoldTransferingNextFileInfo nextFileInfo = new FoldTransferingNextFileInfo(relativePath, (ulong)fileInfo.Length);
						byte[] infoBytes = PropertySerializer.GetInstance().Serialize222<FoldTransferingNextFileInfo>(nextFileInfo);
						FilePackage nextFilePackage = new FilePackage(this.currentPath, 0, infoBytes, PackageType.FoldTransferingNextFile);
						this.receiver.ReceiveFile(this.destinationId, nextFilePackage);
						this.currentSession = new FileTransferSession(this.logger, this.receiver, fileInfo.FullName, this.destinationId, 0UL);
					}

					this.currentSession.PackageSize = this.packetSize;
					this.currentSession.SendingSpanInMSecs = this.sendingSpanInMSecs;
					this.currentSession.ChunkIndex = this.startChunkIndex;
					this.currentSession.FileLabel = this.currentPath;
					this.currentSession.FileTransCompleted += new ILv9yiTQvUgrJU0ZaiG.CompletedHandler(this.OnFileCompleted);
					this.currentSession.FileTransDisruptted += new Gq3yNRxO5XdVaF6ir6r.DisruptedHandler(this.OnFileDisrupted);
					this.currentSession.FileTransProgress += new nXRVYRxwSorNBy9nEvX.ProgressCallback(this.OnFileProgress);
					this.currentSession.BeginTransfer();
					// Blocks until OnFileCompleted or OnFileDisrupted sets the signal, so only one
					// file is ever in flight. The Reset makes the next file wait again instead of
					// passing straight through.
					this.signal.WaitOne();
					this.signal.Reset();
					if (this.disrupted)
					{
						return;
					}
				}

				DirectoryInfo[] subDirectories = directoryInfo.GetDirectories();
				Array.Sort<DirectoryInfo>(subDirectories, (x, y) => x.Name.CompareTo(y.Name));
				// Depth-first: a folder's own files go before its subfolders.
				for (int i = 0; i < subDirectories.Length; i++)
				{
					this.TransferDirectory(subDirectories[i].FullName);
					if (this.disrupted)
					{
						return;
					}
				}
			}
			catch (Exception ex)
			{
				// Exceptions are logged here and not rethrown; the transfer is reported as disrupted.
				this.logger.Log(ex, Resources3.StringTable.GetString(199848), ErrorLevel.Standard);
				this.OnFileDisrupted(this.currentPath, n6NW4bxifxPw7MUQDIa.DisruptedType.InnerError, ex.Message);
			}
		}

		private void OnFileProgress(string fileName, ulong fileTotal, ulong fileTransferred)
		{
			// Overall progress is finished files plus the current file's count. For example, 300
			// bytes done plus 50 reported gives 350. transferredBytes grows only once a file
			// reports its full length.
			this.progressHandler(this.currentPath, this.totalBytes, this.transferredBytes + fileTransferred);
			if (fileTotal == fileTransferred)
			{
				this.transferredBytes += fileTotal;
			}
		}

		private void OnFileDisrupted(string fileName, n6NW4bxifxPw7MUQDIa.DisruptedType type, string cause)
		{
			// The flag is set before the signal so the waiting loop sees it and stops.
			this.disrupted = true;
			this.signal.Set();
			this.disruptedHandler(this.currentPath, type, cause);
		}

		private void OnFileCompleted(string fileName)
		{
			this.signal.Set();
		}

		public void ReportDisruption(n6NW4bxifxPw7MUQDIa.DisruptedType type, string cause)
		{
			if (this.currentSession != null)
			{
				this.currentSession.ReportDisruption(type, cause);
			}
			else
			{
				this.OnFileDisrupted(this.currentPath, type, cause);
			}
		}
	}
}
