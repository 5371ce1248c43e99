using System;
using System.IO;
using FileTransferReceiving;
using ESBasic;
using ESBasic.Helpers;
using ESBasic.Loggers;
using SOLTADEX.Communication.Plus.FileTransceiver;

namespace FileTransferReceiving
{
	/// <summary>
	/// Reassembles one file from byte-indexed packages into a temporary stream, then moves it to
	/// the target path once exactly totalBytes have been written.
	/// </summary>
	internal class FileTransferReceiver : dhi6GvxY5eJoZbl33Gp.TransferHandlerBase
	{
		private EventSafeTrigger eventSafeTrigger;

		private IAgileLogger logger;

		private string targetFilePath;

		private string tempFilePath;

		private ulong transferredBytes;

		private Stream fileStream;

		private ulong totalBytes;

		private string projectId;

		private object abortState;

		private string displayName;

		private nXRVYRxwSorNBy9nEvX.ProgressCallback progressCallback;

		private Gq3yNRxO5XdVaF6ir6r.DisruptedHandler disruptedHandler;

		private CbGeneric<string> fileTransCompleted;

		/// <summary>
		/// Index of the last package written. The next accepted index is lastIndex + 1, wrapping
		/// from 255 to 0.
		/// </summary>
		private byte lastIndex;

		/// <summary>
		/// Holds packages that arrive ahead of sequence, one slot per byte index, so it needs at
		/// least 256 entries.
		/// </summary>
		private FilePackage[] pendingPackages;

		public FileTransferReceiver(IAgileLogger logger, string projectId, Journal.JournalEntry entry)
		{
			// Resumes an interrupted file: the temporary file keeps the bytes already received.
			this.Prepare(logger, projectId, (string)FileTransferReceiver.GetStreamFromSource(entry), entry.Target, FileTransferReceiver.GetSourcePosition(entry), FileTransferReceiver.GetSourceLength(entry));
		}

		public FileTransferReceiver(IAgileLogger logger, string projectId, string targetFilePath, ulong totalBytes, string tempSuffix)
		{
			this.Prepare(logger, projectId, (string)FileTransferReceiver.ConcatStrings(targetFilePath, tempSuffix), targetFilePath, totalBytes, 0);
		}

		public FileTransferReceiver(IAgileLogger logger, string projectId, string tempFilePath, string targetFilePath, ulong totalBytes, ulong transferredBytes)
		{
			this.Prepare(logger, projectId, tempFilePath, targetFilePath, totalBytes, transferredBytes);
		}

		private void Prepare(IAgileLogger logger, string projectId, string tempFilePath, string targetFilePath, ulong totalBytes, ulong transferredBytes)
		{
			this.logger = logger ?? new EmptyAgileLogger();
			this.eventSafeTrigger = new EventSafeTrigger(this.logger, typeof(FileTransferReceiver).Name);
			this.projectId = projectId;
			this.tempFilePath = tempFilePath;
			this.targetFilePath = targetFilePath;
			this.totalBytes = totalBytes;
			this.transferredBytes = transferredBytes;
			this.displayName = (string)FileTransferReceiver.GetFileNameNoPath(targetFilePath);
			this.pendingPackages = new FilePackage[256];
			string folder = Path.GetDirectoryName(targetFilePath);
			if (!string.IsNullOrEmpty(folder))
			{
				Directory.CreateDirectory(folder);
			}
			if (transferredBytes == 0 && FileTransferReceiver.FileExists(tempFilePath))
			{
				FileTransferReceiver.DeleteFile(tempFilePath);
			}
			this.fileStream = new FileStream(tempFilePath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Read);
			FileTransferReceiver.SetStreamLength(this.fileStream, (long)transferredBytes);
			FileTransferReceiver.SeekStream(this.fileStream, (long)transferredBytes, SeekOrigin.Begin);
			if (transferredBytes >= totalBytes)
			{
				// Nothing left to receive (an empty file): finish at once and report completion
				// once the caller has had time to subscribe.
				FileTransferReceiver.CloseStream(this.fileStream);
				if (FileTransferReceiver.FileExists(targetFilePath))
				{
					FileTransferReceiver.DeleteFile(targetFilePath);
				}
				FileTransferReceiver.MoveFile(tempFilePath, targetFilePath);
				FileTransferReceiver.BeginInvokeCallback(new CbGeneric(this.RaiseCompletedDelayed), null, null);
			}
		}

		public event Gq3yNRxO5XdVaF6ir6r.DisruptedHandler FileTransDisruptted
		{
			add { this.disruptedHandler = (Gq3yNRxO5XdVaF6ir6r.DisruptedHandler)FileTransferReceiver.CombineDelegates(this.disruptedHandler, value); }
			remove { this.disruptedHandler = (Gq3yNRxO5XdVaF6ir6r.DisruptedHandler)FileTransferReceiver.RemoveDelegate(this.disruptedHandler, value); }
		}

		public event nXRVYRxwSorNBy9nEvX.ProgressCallback FileTransProgress
		{
			add { this.progressCallback = (nXRVYRxwSorNBy9nEvX.ProgressCallback)FileTransferReceiver.CombineDelegates(this.progressCallback, value); }
			remove { this.progressCallback = (nXRVYRxwSorNBy9nEvX.ProgressCallback)FileTransferReceiver.RemoveDelegate(this.progressCallback, value); }
		}

		public void ProcessPackage(FilePackage package)
		{
			this.ReceivePackage(package);
		}

		/// <summary>
		/// Stops receiving: the temporary file is closed (and deleted when asked, so no resume is
		/// possible) and the interruption is reported under this receiver's projectId.
		/// </summary>
		public void NotifyDisrupted(n6NW4bxifxPw7MUQDIa.DisruptedType disruptedType, bool deleteTempFile, string cause)
		{
			if (this.abortState != null)
			{
				return;
			}
			this.abortState = disruptedType;
			if (this.fileStream != null)
			{
				FileTransferReceiver.CloseStream(this.fileStream);
			}
			if (deleteTempFile && FileTransferReceiver.FileExists(this.tempFilePath))
			{
				FileTransferReceiver.DeleteFile(this.tempFilePath);
			}
			if (this.disruptedHandler != null)
			{
				FileTransferReceiver.InvokeFailure(this.disruptedHandler, this.projectId, disruptedType, cause);
			}
		}

		public bool IsTransferring()
		{
			return false;
		}

		public string GetFolderName()
		{
			return this.displayName;
		}

		public string GetCurrentFileName()
		{
			return this.tempFilePath;
		}

		public string GetPath()
		{
			return this.targetFilePath;
		}

		public string GetTargetFilePath()
		{
			return this.targetFilePath;
		}

		public string GetTempFilePath()
		{
			return this.tempFilePath;
		}

		public ulong GetTransferredBytes()
		{
			return this.transferredBytes;
		}

		public event CbGeneric<string> FileTransCompleted
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add
			{
				CbGeneric<string> cbGeneric = this.fileTransCompleted;
				CbGeneric<string> cbGeneric2;
				// Lock-free update: if another thread swapped the delegate between the read and
				// CompareExchange, the loop retries with the fresh value so no handler is lost.
				do
				{
					cbGeneric2 = cbGeneric;
					CbGeneric<string> value2 = (CbGeneric<string>)Delegate.Combine(cbGeneric2, value);
					cbGeneric = System.Threading.Interlocked.CompareExchange<CbGeneric<string>>(ref this.fileTransCompleted, value2, cbGeneric2);
				}
				while (cbGeneric != cbGeneric2);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove
			{
				CbGeneric<string> cbGeneric = this.fileTransCompleted;
				CbGeneric<string> cbGeneric2;
				do
				{
					cbGeneric2 = cbGeneric;
					CbGeneric<string> value2 = (CbGeneric<string>)Delegate.Remove(cbGeneric2, value);
					cbGeneric = System.Threading.Interlocked.CompareExchange<CbGeneric<string>>(ref this.fileTransCompleted, value2, cbGeneric2);
				}
				while (cbGeneric != cbGeneric2);
			}
		}

		/// <summary>
		/// Blocks the calling thread for one second, then raises completion synchronously with this
		/// receiver's projectId.
		/// </summary>
		private void RaiseCompletedDelayed()
		{
			FileTransferReceiver.SleepMilliseconds(1000);
			this.eventSafeTrigger.Action<string>(Resources3.StringTable.GetString(0x30C04), this.fileTransCompleted, this.projectId);
		}

		public void ReceivePackage(FilePackage package)
		{
			// Packages are dropped silently once aborted or while no stream is open.
			if (this.abortState != null || this.fileStream == null)
			{
				return;
			}
			// Byte arithmetic wraps: with lastIndex 255 the expected index is 0.
			byte next = (byte)(this.lastIndex + 1);
			if (FileTransferReceiver.GetPackageIndex(package) != next)
			{
				// Any other index replaces whatever already sits in its slot.
				this.pendingPackages[FileTransferReceiver.GetPackageIndex(package)] = package;
				return;
			}
			this.WritePackage(package);
			this.lastIndex += 1;
			next = (byte)(this.lastIndex + 1);
			// Drains consecutive parked packages. With lastIndex 4 and packages 6 and 7 parked,
			// the arrival of 5 writes 5, 6 and 7, leaving lastIndex at 7.
			while (this.pendingPackages[next] != null)
			{
				FilePackage pending = this.pendingPackages[next];
				this.pendingPackages[next] = null;
				this.WritePackage(pending);
				this.lastIndex += 1;
				next = (byte)(this.lastIndex + 1);
			}
		}

		private void WritePackage(FilePackage package)
		{
			try
			{
				// A package with null Data throws here and is reported as an interruption below.
				FileTransferReceiver.WriteBytes(this.fileStream, FileTransferReceiver.GetPackageData(package), 0, ((byte[])FileTransferReceiver.GetPackageData(package)).Length);
				this.transferredBytes += (ulong)((long)((byte[])FileTransferReceiver.GetPackageData(package)).Length);
				// Progress is reported after every write, before the completion check.
				FileTransferReceiver.InvokeProgress(this.progressCallback, FileTransferReceiver.GetPackageProjectId(package), this.totalBytes, this.transferredBytes);
				// Completion needs the running total to equal totalBytes exactly.
				if (this.transferredBytes == this.totalBytes)
				{
					// Flushed and closed first so the temp file holds every byte and is no longer
					// held open when moved.
					FileTransferReceiver.FlushStream(this.fileStream);
					FileTransferReceiver.CloseStream(this.fileStream);
					// If the target already exists, it is replaced by the received file before
					// completion is raised.
					if (FileTransferReceiver.FileExists(this.targetFilePath))
					{
						FileTransferReceiver.DeleteFile(this.targetFilePath);
					}
					FileTransferReceiver.MoveFile(this.tempFilePath, this.targetFilePath);
					// Raised asynchronously with the package's ProjectID rather than the
					// receiver's projectId.
					this.eventSafeTrigger.ActionAsyn<string>(Resources3.StringTable.GetString(0x30C04), this.fileTransCompleted, (string)FileTransferReceiver.GetPackageProjectId(package));
				}
			}
			catch (Exception ex)
			{
				// Any failure while writing, closing or moving is logged and reported as
				// InnerError under the receiver's projectId.
				FileTransferReceiver.LogError(this.logger, ex, Resources3.StringTable.GetString(0x30C2C), ErrorLevel.Standard);
				FileTransferReceiver.InvokeFailure(this.disruptedHandler, this.projectId, n6NW4bxifxPw7MUQDIa.DisruptedType.InnerError, FileTransferReceiver.GetExceptionMessage(ex));
			}
		}

		/// <summary>
		/// This receiver never supports resuming.
		/// </summary>
		public bool CanResume()
		{
			return false;
		}

		public string GetDisplayName()
		{
			return this.displayName;
		}

		public ulong GetTotalBytes()
		{
			return this.totalBytes;
		}

		static FileTransferReceiver()
		{
			FileTransferReceiver.InitializeRuntime();
			FileTransferReceiver.InitializeTypes();
		}

		internal static object CombineDelegates(object a, object b)
		{
			return Delegate.Combine((Delegate)a, (Delegate)b);
		}

		internal static object RemoveDelegate(object a, object b)
		{
			return Delegate.Remove((Delegate)a, (Delegate)b);
		}

		internal static void InitializeRuntime()
		{
			Bootstrap5.StartupHelper.Run2();
		}

		internal static bool FileExists(object a)
		{
			return File.Exists((string)a);
		}

		internal static void DeleteFile(object a)
		{
			File.Delete((string)a);
		}

		internal static object ConcatStrings(object a, object b)
		{
			return (string)a + (string)b;
		}

		internal static object GetFileNameNoPath(object a)
		{
			return FileHelper.GetFileNameNoPath((string)a);
		}

		internal static void SetStreamLength(object a, long b)
		{
			((Stream)a).SetLength(b);
		}

		internal static void FlushStream(object a)
		{
			((Stream)a).Flush();
		}

		internal static void CloseStream(object a)
		{
			((Stream)a).Close();
		}

		internal static void MoveFile(object a, object b)
		{
			File.Move((string)a, (string)b);
		}

		internal static object BeginInvokeCallback(object a, object b, object c)
		{
			return ((CbGeneric)a).BeginInvoke((AsyncCallback)b, c);
		}

		internal static void SleepMilliseconds(int a)
		{
			System.Threading.Thread.Sleep(a);
		}

		internal static object GetStreamFromSource(object a)
		{
			return ((Journal.JournalEntry)a).Owner;
		}

		internal static object GetSourcePath(object a)
		{
			return ((Journal.JournalEntry)a).Tag;
		}

		internal static ulong GetSourceLength(object a)
		{
			return ((Journal.JournalEntry)a).Revision;
		}

		internal static long SeekStream(object a, long b, SeekOrigin c)
		{
			return ((Stream)a).Seek(b, c);
		}

		internal static ulong GetSourcePosition(object a)
		{
			return ((Journal.JournalEntry)a).Sequence;
		}

		internal static byte GetPackageIndex(object a)
		{
			return ((FilePackage)a).Index;
		}

		internal static object GetPackageData(object a)
		{
			return ((FilePackage)a).Data;
		}

		internal static void WriteBytes(object a, object b, int c, int e)
		{
			((Stream)a).Write((byte[])b, c, e);
		}

		internal static object GetPackageProjectId(object a)
		{
			return ((FilePackage)a).ProjectID;
		}

		internal static void InvokeProgress(object a, object b, ulong total, ulong transfered)
		{
			((nXRVYRxwSorNBy9nEvX.ProgressCallback)a).Invoke((string)b, total, transfered);
		}

		internal static void LogError(object a, object b, object c, ErrorLevel e)
		{
			((IAgileLogger)a).Log((Exception)b, (string)c, e);
		}

		internal static object GetExceptionMessage(object a)
		{
			return ((Exception)a).Message;
		}

		internal static void InvokeFailure(object a, object b, n6NW4bxifxPw7MUQDIa.DisruptedType disruptedType, object c)
		{
			((Gq3yNRxO5XdVaF6ir6r.DisruptedHandler)a).Invoke((string)b, disruptedType, (string)c);
		}

		internal static void InitializeTypes()
		{
			Startup4.StartupHelper.XQvSiqF3AZi();
		}
	}
}
