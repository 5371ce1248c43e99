using System;
using System.IO;

namespace FileTransferClient5
{
    internal partial class FileTransferSession : Bgawsixu5lOkvLcgKpU.TransferBase
    {
        // Fields
        private static object random = new Random();
        private object fileLabel;
        private n6NW4bxifxPw7MUQDIa.DisruptedType disruptedType;
        private object destinationId;
        private int sendPackageSize;
        private object statusChanged;
        private object fileReceiver;
        private object fileStream;
        private object logger;
        private int sendingSpanInMSecs;
        private object senderId;
        private object filePath;
        private object fileCompleted;

        private int chunkIndex;
        private object progressChanged;
        /// <summary>
        /// Kept as ulong, the same type as FileSize and the progress total and transferred values.
        /// </summary>
        private ulong transferredSize;
        private static Gq3yNRxO5XdVaF6ir6r.DisruptedHandler defaultDisruptedHandler;
        private static nXRVYRxwSorNBy9nEvX.ProgressCallback defaultProgressCallback;
        private static ILv9yiTQvUgrJU0ZaiG.CompletedHandler defaultCompletedHandler;


        // Methods

        /// <summary>
        /// Sends filePath to destinationId through the receiver, starting after resumeOffset bytes.
        /// PackageSize is the size of each package, SendingSpanInMSecs the pause between packages in
        /// milliseconds, and ChunkIndex the index of the last package sent (the folder task sets
        /// them in that order).
        /// </summary>
        public FileTransferSession(ESBasic.Loggers.IAgileLogger logger, FileTransfer.Receivers.IFileReceiver receiver, string filePath, string destinationId, ulong resumeOffset)
        {
            this.logger = logger ?? new ESBasic.Loggers.EmptyAgileLogger();
            this.fileReceiver = receiver;
            this.filePath = filePath;
            this.destinationId = destinationId;
            this.transferredSize = resumeOffset;
            this.sendPackageSize = 2048;
            if (defaultCompletedHandler == null)
            {
                defaultCompletedHandler = new ILv9yiTQvUgrJU0ZaiG.CompletedHandler(OnCompletedNoop);
                defaultDisruptedHandler = new Gq3yNRxO5XdVaF6ir6r.DisruptedHandler(OnDisruptedNoop);
                defaultProgressCallback = new nXRVYRxwSorNBy9nEvX.ProgressCallback(OnProgressNoop);
            }
            this.fileCompleted = defaultCompletedHandler;
            this.statusChanged = defaultDisruptedHandler;
            this.progressChanged = defaultProgressCallback;
        }

        public event ILv9yiTQvUgrJU0ZaiG.CompletedHandler FileTransCompleted
        {
            add { this.fileCompleted = FileTransferSession.CombineHandlers(this.fileCompleted, value); }
            remove { this.fileCompleted = FileTransferSession.RemoveHandler(this.fileCompleted, value); }
        }

        public event Gq3yNRxO5XdVaF6ir6r.DisruptedHandler FileTransDisruptted
        {
            add { this.statusChanged = FileTransferSession.CombineHandlers(this.statusChanged, value); }
            remove { this.statusChanged = FileTransferSession.RemoveHandler(this.statusChanged, value); }
        }

        public event nXRVYRxwSorNBy9nEvX.ProgressCallback FileTransProgress
        {
            add { this.progressChanged = FileTransferSession.CombineHandlers(this.progressChanged, value); }
            remove { this.progressChanged = FileTransferSession.RemoveHandler(this.progressChanged, value); }
        }

        private void ExecuteTransfer()
        {
            object stream = null;
            try
            {
                stream = new System.IO.FileStream((string)this.filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                this.fileStream = stream;
                ulong total = (ulong)FileTransferSession.StreamLength(stream);
                FileTransferSession.StreamSeek(stream, (long)this.transferredSize, System.IO.SeekOrigin.Begin);
                int packageSize = this.sendPackageSize > 0 ? this.sendPackageSize : 2048;
                while (this.transferredSize < total)
                {
                    // ReportDisruption clears the stream field; the loop then stops quietly.
                    if (this.fileStream == null)
                    {
                        return;
                    }
                    int count = (int)Math.Min((ulong)packageSize, total - this.transferredSize);
                    byte[] data = new byte[count];
                    FileTransferSession.ReadFileChunk(stream, data, 0, count);
                    this.chunkIndex++;
                    SOLTADEX.Communication.Plus.FileTransceiver.FilePackage package = new SOLTADEX.Communication.Plus.FileTransceiver.FilePackage((string)this.fileLabel, (byte)this.chunkIndex, data, SOLTADEX.Communication.Plus.FileTransceiver.PackageType.FileTransferingPackage);
                    FileTransferSession.RaiseFileReceived(this.fileReceiver, this.destinationId, package);
                    this.transferredSize += (ulong)count;
                    FileTransferSession.RaiseProgress(this.progressChanged, this.fileLabel, total, this.transferredSize);
                    if (this.sendingSpanInMSecs > 0)
                    {
                        FileTransferSession.SleepFor(this.sendingSpanInMSecs);
                    }
                }
                this.fileStream = null;
                FileTransferSession.CloseStream(stream);
                FileTransferSession.RaiseStatus(this.fileCompleted, this.fileLabel);
            }
            catch (Exception ex)
            {
                if (this.fileStream == null && stream != null)
                {
                    return;
                }
                this.fileStream = null;
                if (stream != null)
                {
                    FileTransferSession.CloseStream(stream);
                }
                FileTransferSession.LogError(this.logger, ex, typeof(FileTransferSession).Name, ESBasic.Loggers.ErrorLevel.Standard);
                this.disruptedType = n6NW4bxifxPw7MUQDIa.DisruptedType.InnerError;
                FileTransferSession.RaiseTransferEvent(this.statusChanged, this.fileLabel, this.disruptedType, FileTransferSession.GetExceptionMessage(ex));
            }
        }

        public void ReportDisruption(n6NW4bxifxPw7MUQDIa.DisruptedType type, string cause)
        {
            object stream = this.fileStream;
            this.fileStream = null;
            this.disruptedType = type;
            if (stream != null)
            {
                FileTransferSession.CloseStream(stream);
            }
            FileTransferSession.RaiseTransferEvent(this.statusChanged, this.fileLabel, type, cause);
        }

        public bool CanResume()
        {
            // Always false: this session never offers to resume a transfer.
            return false;
        }

        public string FileLabel
        {
            get
            {
                return (string)this.fileLabel;
            }
            set
            {
                this.fileLabel = value;
            }
        }

        public string FileName
        {
            get
            {
                // Recomputed from filePath on every read rather than cached.
                return (string)FileTransferSession.GetFileNameOnly(this.filePath);
            }
        }

        public int PackageSize
        {
            get
            {
                return this.sendPackageSize;
            }
            set
            {
                this.sendPackageSize = value;
            }
        }

        public int SendingSpanInMSecs
        {
            get
            {
                return this.sendingSpanInMSecs;
            }
            set
            {
                this.sendingSpanInMSecs = value;
            }
        }

        public ulong FileSize
        {
            get
            {
                // Queried through the file helper on every read, so nothing is cached here.
                return FileTransferSession.GetFileSizeOf(this.filePath);
            }
        }

        public int ChunkIndex
        {
            get
            {
                return this.chunkIndex;
            }
            set
            {
                this.chunkIndex = value;
            }
        }

        public void BeginTransfer()
        {
            // BeginTransfer returns at once and ExecuteTransfer runs on a thread-pool thread. No
            // callback or state is passed, and the async result is discarded.
            ESBasic.CbSimple a = new ESBasic.CbSimple(this.ExecuteTransfer);
            FileTransferSession.BeginInvokeTransfer(a, null, null);
        }
		
		/// <summary>
		/// Empty bodies: calling any of these no-op handlers has no effect.
		/// </summary>
		private static void OnCompletedNoop(object fileId)
        {
        }

        private static void OnDisruptedNoop(object fileId, n6NW4bxifxPw7MUQDIa.DisruptedType type, object cause)
        {
        }

        private static void OnProgressNoop(object fileId, ulong total, ulong transferred)
        {
        }

        /// <summary>
        /// These helpers take object and cast inside, so passing the wrong type fails only at run
        /// time with InvalidCastException. NoInlining keeps each one as its own call frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CombineHandlers(object a, object b)
        {
            // Combine returns a new delegate and leaves both inputs unchanged, so the caller must
            // store the result. If either operand is null, the other is returned.
            return System.Delegate.Combine((System.Delegate)a, (System.Delegate)b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object RemoveHandler(object a, object b)
        {
            // Remove takes out the last matching occurrence and returns null when nothing is left.
            // If there is no match, it returns the source unchanged.
            return System.Delegate.Remove((System.Delegate)a, (System.Delegate)b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFileNameOnly(object a)
        {
            return ESBasic.Helpers.FileHelper.GetFileNameNoPath((string)a);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static ulong GetFileSizeOf(object a)
        {
            return ESBasic.Helpers.FileHelper.GetFileSize((string)a);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object BeginInvokeTransfer(object a, object b, object c)
        {
            return ((ESBasic.CbSimple)a).BeginInvoke((System.AsyncCallback)b, c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static long StreamSeek(object a, long b, System.IO.SeekOrigin c)
        {
            // Seek returns the new position in the stream.
            return ((System.IO.Stream)a).Seek(b, c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static long StreamLength(object a)
        {
            return ((System.IO.Stream)a).Length;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReadFileChunk(object a, object b, int c, int e)
        {
            ESBasic.Helpers.FileHelper.ReadFileData((System.IO.FileStream)a, (byte[])b, c, e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CopyBytes(object a, int b, object c, int e, int g)
        {
            // Offsets and count are in bytes, not elements. A range past either array's end throws
            // ArgumentException.
            System.Buffer.BlockCopy((System.Array)a, b, (System.Array)c, e, g);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RaiseFileReceived(object a, object b, object c)
        {
            ((FileTransfer.Receivers.IFileReceiver)a).ReceiveFile((string)b, (SOLTADEX.Communication.Plus.FileTransceiver.FilePackage)c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RaiseProgress(object a, object b, ulong total, ulong transfered)
        {
            ((nXRVYRxwSorNBy9nEvX.ProgressCallback)a).Invoke((string)b, total, transfered);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SleepFor(int a)
        {
            // This blocks the calling thread for the given number of milliseconds. Zero only gives
            // up the rest of the time slice.
            System.Threading.Thread.Sleep(a);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RaiseStatus(object a, object b)
        {
            ((ILv9yiTQvUgrJU0ZaiG.CompletedHandler)a).Invoke((string)b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RaiseTransferEvent(object a, object b, n6NW4bxifxPw7MUQDIa.DisruptedType disrupttedType, object c)
        {
            ((Gq3yNRxO5XdVaF6ir6r.DisruptedHandler)a).Invoke((string)b, disrupttedType, (string)c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LogError(object a, object b, object c, ESBasic.Loggers.ErrorLevel e)
        {
            ((ESBasic.Loggers.IAgileLogger)a).Log((System.Exception)b, (string)c, e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object a)
        {
            return ((System.Exception)a).Message;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloseStream(object a)
        {
            ((System.IO.Stream)a).Close();
        }
    }
}
