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
        private int retryCount;
        private object statusChanged;
        private object fileReceiver;
        private object fileStream;
        private object logger;
        private int bufferSize;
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

        public int RetryCount
        {
            get
            {
                return this.retryCount;
            }
            set
            {
                this.retryCount = value;
            }
        }

        public int BufferSize
        {
            get
            {
                return this.bufferSize;
            }
            set
            {
                this.bufferSize = value;
            }
        }

        public ulong FileSize
        {
            get
            {
                // Queried through the file helper on every read, so nothing is cached here.
                return (ulong)FileTransferSession.GetFileSizeOf(this.filePath);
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
