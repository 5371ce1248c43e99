namespace FileTransferClient4
{
	using System;
	using System.Collections.Generic;
	using ESBasic;
	using ESBasic.ObjectManagement.Managers;
	using ESBasic.Loggers;
	using SOLTADEX.Communication.Plus.FileTransceiver;
	using Transfers;
	using Journal;
	using DeviceBridge;
	using Dispatch2;
	using dhi6GvxY5eJoZbl33Gp;
	using Eey4iaxHPrqEGM2TRag;
	using Gq3yNRxO5XdVaF6ir6r;
	using JB2QgY98DNrk4Z4FZtB;
	using n6NW4bxifxPw7MUQDIa;
	using nXRVYRxwSorNBy9nEvX;
	using FileTransferClient2;
	using FileTransferReceiving;
	
	
	internal partial class FileTransferManager : ITransferChannel, IFileManager
	{
		public static object DefaultLabel;
		
		/// <summary>
		/// Active transfer handlers, keyed by the same task key as registeredRecords.
		/// </summary>
		private IObjectManager<string, TransferHandlerBase> handlerManager;
		
		/// <summary>
		/// Transfers accepted through RegisterTransfer. They are removed on completion or
		/// disruption.
		/// </summary>
		private IObjectManager<string, TransferRecord> registeredRecords;
		
		/// <summary>
		/// Pending tasks added by AddTask that are not yet registered.
		/// </summary>
		private IObjectManager<string, TransferRecord> taskRecords;
		
		private object engine;
		
		private object logger;
		
		/// <summary>
		/// FileResumedTransStarted
		/// </summary>
		private CbGeneric<TransferRecord> fileResumedTransStarted;
		
		/// <summary>
		/// Holds a ProgressCallback and is cast back to one in InvokeProgress.
		/// </summary>
		private object fileTransProgress;
		
		private CbGeneric<TransferRecord> fileTransCompleted;
		
		private CbGeneric<TransferRecord, DisruptedType> fileTransDisruptted;
		
		private CbGeneric<TransferRecord> fileTransStarted;
		
		private static CbGeneric<TransferRecord> defaultStartedHandler;
		
		private static CbGeneric<TransferRecord> defaultResumedHandler;
		
		private static CbGeneric<TransferRecord> defaultCompletedHandler;
		
		private static CbGeneric<TransferRecord, DisruptedType> defaultDisruptedHandler;
		
		private static ProgressCallback defaultProgressHandler;
		
		public void SetEngine(IDeviceBridge bridge)
		{
			// A null bridge is replaced by a new DispatchHandler, so engine is never null.
			engine = bridge ?? new DispatchHandler();
		}
		
		public void SetLogger(IAgileLogger agileLogger)
		{
			IAgileLogger current = agileLogger;
			// A null logger becomes an EmptyAgileLogger, so handlers always receive a usable
			// logger.
			if ( agileLogger == null) {
				current = new EmptyAgileLogger();
			}
			logger = current;
		}
		
		public int GetResumableSeconds()
		{
			return CallGetResumableSeconds(engine);
		}
		
		public void SetResumableSeconds(int value)
		{
			CallSetResumableSeconds(engine, value);
		}
		
		public FileTransferManager()
		{
			handlerManager = (new ObjectManager<string, TransferHandlerBase>());
			registeredRecords = (new ObjectManager<string, TransferRecord>());
			taskRecords = (new ObjectManager<string, TransferRecord>());
			engine = new DispatchHandler();
			logger = (new EmptyAgileLogger());
			// The no-op default handlers are created once and shared by all instances. Subscribing
			// them guarantees each event field is non-null, so the raise calls elsewhere need no
			// null check.
			if ( defaultStartedHandler == null) {
				defaultStartedHandler = new CbGeneric<TransferRecord>(IgnoreStarted);
			}
			FileTransStarted += defaultStartedHandler;
			if ( defaultResumedHandler == null) {
				defaultResumedHandler = new CbGeneric<TransferRecord>(IgnoreResumed);
			}
			FileResumedTransStarted += defaultResumedHandler;
			if ( defaultCompletedHandler == null) {
				defaultCompletedHandler = new CbGeneric<TransferRecord>(IgnoreCompleted);
			}
			FileTransCompleted += defaultCompletedHandler;
			if ( defaultDisruptedHandler == null) {
				defaultDisruptedHandler = new CbGeneric<TransferRecord, DisruptedType>(IgnoreDisrupted);
			}
			FileTransDisruptted += defaultDisruptedHandler;
			if ( defaultProgressHandler == null) {
				defaultProgressHandler = new ProgressCallback(IgnoreProgress);
			}
			FileTransProgress += defaultProgressHandler;
		}
		
		public void AddTask(TransferRecord record)
		{
			// Pending tasks are keyed by SourceUserId, so only one pending task per source user
			// can be tracked at a time.
			taskRecords.Add((string)GetTaskKey(record), record);
		}
		
		/// <summary>
		/// 移走跟踪监视。
		/// </summary>
		public void RemoveTask(string key)
		{
			// Only pending tasks are cancelled here. An unknown key or an active transfer is
			// ignored and raises no event.
			TransferRecord record = taskRecords.Get(key);
			if (record == null) {
				return;
			}
			taskRecords.Remove(key);
			fileTransDisruptted(record, DisruptedType.Cancelled);
		}

		public TransferRecord GetTask(string key)
		{
			return taskRecords.Get(key);
		}
		
		public JournalEntry CreateTransferInfo(TransferRecord record)
		{
			var entry = (JournalEntry)CallCreateTransferInfo(engine, record);
			return entry;
		}
		
		/// <summary>
		/// Promotes a pending task to an active transfer with its own handler. With a journal entry
		/// the handler resumes from the saved state; with none it starts fresh.
		/// </summary>
		public void RegisterTransfer(TransferRecord record, JournalEntry entry)
		{
			TransferHandlerBase handler = null;
			// The pending entry is dropped before the duplicate check, so a second registration
			// for a key that is already active still clears its pending task.
			taskRecords.Remove((string)GetTaskKey(record));
			if ( registeredRecords.Contains((string)GetTaskKey(record))) {
				return;
			}
			registeredRecords.Add((string)GetTaskKey(record), record);
			// Queued records get a FolderTransferHandler and others a FileTransferReceiver. Both
			// are given the logger, which SetLogger keeps non-null.
			if (IsTaskResumable(record)) {
				if (entry != null) {
					handler = new FolderTransferHandler((IAgileLogger)logger, (string)GetTaskKey(record), (string)DefaultLabel, entry);
				}
				else {
					handler = new FolderTransferHandler((IAgileLogger)logger, (string)GetTaskKey(record), (string)GetTaskName(record), GetTaskAmount(record), (string)DefaultLabel);
				}
			}
			else {
				if (entry != null) {
					handler = new FileTransferReceiver((IAgileLogger)logger, (string)GetTaskKey(record), entry);
				}
				else {
					handler = new FileTransferReceiver((IAgileLogger)logger, (string)GetTaskKey(record), (string)GetTaskName(record), GetTaskAmount(record), (string)DefaultLabel);
				}
			}
			// The handler's events must be wired before it is added to handlerManager, so that
			// completion and disruption from it can find and remove their entries.
			handler.FileTransCompleted += new CbGeneric<string>(OnHandlerCompleted);
			AddDisruptedHandler(handler, new DisruptedHandler(OnHandlerDisrupted));
			AddProgressHandler(handler, new ProgressCallback(OnHandlerProgress));
			handlerManager.Add((string)GetTaskKey(record), handler);
			// A fresh transfer raises only FileTransStarted. A resumed one first hands its journal
			// entry to the engine and then raises FileResumedTransStarted.
			if (entry == null) {
				fileTransStarted(record);
				return;
			}
			SubmitTransferInfo(engine, entry, false);
			fileResumedTransStarted(record);
		}
		
		/// <summary>
		/// Active records take precedence over pending ones that share the same key.
		/// </summary>
		public TransferRecord FindTask(string key)
		{
			TransferRecord record = registeredRecords.Get(key);
			if (record == null) {
				record = taskRecords.Get(key);
			}
			return record;
		}

		public void UpdateSession(string sender, FilePackage package)
		{
			TransferHandlerBase handler = handlerManager.Get((string)GetPackageProjectId(package));
			if (handler != null) {
				UpdateSessionPackage(handler, package);
			}
		}
		
		/// <summary>
		/// Checked in a fixed order. A pending task is removed and its disruption is raised here.
		/// An active transfer only has its handler notified; its entries are left for
		/// OnHandlerDisrupted, which is subscribed to the handler's disruption event in
		/// RegisterTransfer. A record that is registered but has no handler is removed without
		/// raising any event.
		/// </summary>
		public void ChangeTaskState(string key, DisruptedType type, string message)
		{
			if (taskRecords.Contains(key)) {
				TransferRecord record = taskRecords.Get(key);
				SetTaskMessage(record, message);
				taskRecords.Remove(key);
				fileTransDisruptted(record, type);
				return;
			}
			TransferHandlerBase handler = handlerManager.Get(key);
			if (handler != null) {
				NotifySession(handler, type, false, message);
				return;
			}
			if (registeredRecords.Contains(key)) {
				registeredRecords.Remove(key);
			}
		}
		
		public void StopAllTransfers()
		{
			foreach (string key in handlerManager.GetKeyList())
			{
				ChangeTaskState(key, DisruptedType.Timeout, null);
			}
		}
		
		public void PauseTransfers(string userId)
		{
			foreach (string key in GetTransferKeys(userId))
			{
				ChangeTaskState(key, DisruptedType.Disconnected, null);
			}
		}
		
		public void CancelTransfers(string userId)
		{
			foreach (string key in GetTransferKeys(userId))
			{
				ChangeTaskState(key, DisruptedType.Unreachable, null);
			}
		}

		public string GetSessionLabel(string key)
		{
			TransferHandlerBase handler = handlerManager.Get(key);
			if (handler == null) {
				return null;
			}
			return (string)ReadSessionLabel(handler);
		}
		
		/// <summary>
		/// A null userId returns every active handler key plus every pending task key. Otherwise it
		/// returns the keys (SourceUserId) of registered and pending records whose Recipient equals
		/// userId.
		/// </summary>
		public List<string> GetTransferKeys(string userId)
		{
			List<string> keys = default(List<string>);
			List<string> result = default(List<string>);
			if ( userId == null) {
				keys = handlerManager.GetKeyList();
				keys.AddRange(taskRecords.GetKeyList());
				result = keys;
			}
			else {
				List<string> matches = new List<string>();
				TransferRecord current;
				foreach (TransferRecord registered in registeredRecords.GetAll())
				{
					current = registered;
					if ( current.Recipient == userId) {
						matches.Add(current.SourceUserId);
					}
				}
				foreach (TransferRecord task in taskRecords.GetAll())
				{
					current = task;
					if ( current.Recipient == userId) {
						matches.Add(current.SourceUserId);
					}
				}
				result = matches;
			}
			return result;
		}
		
		/// <summary>
		/// The add and remove accessors swap the delegate field lock-free. If another thread
		/// changes the field between the read and the CompareExchange, the loop retries with the
		/// newer value, so no subscription is lost.
		/// </summary>
		public event CbGeneric<TransferRecord> FileResumedTransStarted
		{
			add
			{
				CbGeneric<TransferRecord> a = fileResumedTransStarted; CbGeneric<TransferRecord> b;
				do
				{
					b = a;
					CbGeneric<TransferRecord> c = (CbGeneric<TransferRecord>)CombineDelegates(b, value);
					a = System.Threading.Interlocked.CompareExchange<CbGeneric<TransferRecord>>(ref fileResumedTransStarted, c, b);
				}
				while (!object.ReferenceEquals(a, b));
			}
			remove
			{
				CbGeneric<TransferRecord> a = fileResumedTransStarted; CbGeneric<TransferRecord> b;
				do
				{
					b = a;
					CbGeneric<TransferRecord> c = (CbGeneric<TransferRecord>)RemoveDelegate(b, value);
					a = System.Threading.Interlocked.CompareExchange<CbGeneric<TransferRecord>>(ref fileResumedTransStarted, c, b);
				}
				while (!object.ReferenceEquals(a, b));
			}
		}
		
		
		public event CbGeneric<TransferRecord> FileTransCompleted
		{
			add
			{
				CbGeneric<TransferRecord> a = fileTransCompleted; CbGeneric<TransferRecord> b;
				do
				{
					b = a;
					CbGeneric<TransferRecord> c = (CbGeneric<TransferRecord>)CombineDelegates(b, value);
					a = System.Threading.Interlocked.CompareExchange<CbGeneric<TransferRecord>>(ref fileTransCompleted, c, b);
				}
				while (!object.ReferenceEquals(a, b));
			}
			remove
			{
				CbGeneric<TransferRecord> a = fileTransCompleted; CbGeneric<TransferRecord> b;
				do
				{
					b = a;
					CbGeneric<TransferRecord> c = (CbGeneric<TransferRecord>)RemoveDelegate(b, value);
					a = System.Threading.Interlocked.CompareExchange<CbGeneric<TransferRecord>>(ref fileTransCompleted, c, b);
				}
				while (!object.ReferenceEquals(a, b));
			}
		}

		public event CbGeneric<TransferRecord, DisruptedType> FileTransDisruptted
		{
			add
			{
				CbGeneric<TransferRecord, DisruptedType> a = fileTransDisruptted; CbGeneric<TransferRecord, DisruptedType> b;
				do
				{
					b = a;
					CbGeneric<TransferRecord, DisruptedType> c = (CbGeneric<TransferRecord, DisruptedType>)CombineDelegates(b, value);
					a = System.Threading.Interlocked.CompareExchange<CbGeneric<TransferRecord, DisruptedType>>(ref fileTransDisruptted, c, b);
				}
				while (!object.ReferenceEquals(a, b));
			}
			remove
			{
				CbGeneric<TransferRecord, DisruptedType> a = fileTransDisruptted; CbGeneric<TransferRecord, DisruptedType> b;
				do
				{
					b = a;
					CbGeneric<TransferRecord, DisruptedType> c = (CbGeneric<TransferRecord, DisruptedType>)RemoveDelegate(b, value);
					a = System.Threading.Interlocked.CompareExchange<CbGeneric<TransferRecord, DisruptedType>>(ref fileTransDisruptted, c, b);
				}
				while (!object.ReferenceEquals(a, b));
			}
		}
		
		public event CbGeneric<TransferRecord> FileTransStarted
		{
			add
			{
				CbGeneric<TransferRecord> a = fileTransStarted; CbGeneric<TransferRecord> b;
				do
				{
					b = a;
					CbGeneric<TransferRecord> c = (CbGeneric<TransferRecord>)CombineDelegates(b, value);
					a = System.Threading.Interlocked.CompareExchange<CbGeneric<TransferRecord>>(ref fileTransStarted, c, b);
				}
				while (!object.ReferenceEquals(a, b));
			}
			remove
			{
				CbGeneric<TransferRecord> a = fileTransStarted; CbGeneric<TransferRecord> b;
				do
				{
					b = a;
					CbGeneric<TransferRecord> c = (CbGeneric<TransferRecord>)RemoveDelegate(b, value);
					a = System.Threading.Interlocked.CompareExchange<CbGeneric<TransferRecord>>(ref fileTransStarted, c, b);
				}
				while (!object.ReferenceEquals(a, b));
			}
		}
		
		public event ProgressCallback FileTransProgress
		{
			add { fileTransProgress = CombineDelegates(fileTransProgress, value); }
			remove { fileTransProgress = RemoveDelegate(fileTransProgress, value); }
		}
		
		/// <summary>
		/// The record is looked up before it is removed, because FindTask reads registeredRecords
		/// first.
		/// </summary>
		private void OnHandlerCompleted(string key)
		{
			TransferRecord record = FindTask(key);
			registeredRecords.Remove(key);
			handlerManager.Remove(key);
			fileTransCompleted(record);
		}
		
		/// <summary>
		/// Saves the interrupted transfer to the journal so it can be resumed later, then drops it
		/// from the active maps and raises the disruption.
		/// </summary>
		private void OnHandlerDisrupted(string key, DisruptedType type, string message)
		{
			TransferRecord record = FindTask(key);
			SetTaskMessage(record, message);
			TransferHandlerBase handler = handlerManager.Get(key);
			JournalEntry entry = null;
			// While the handler is still transferring, the entry also stores the folder position:
			// the relative folder, the bytes transferred and the file length.
			if (IsSessionActive(handler)) {
				FolderTransferHandler folderHandler = (FolderTransferHandler)handler;
				entry = new JournalEntry((string)GetTaskProjectId(record),(string)GetTaskFileName(record),GetTaskAmount(record),GetTaskCreatedTime(record),(string)GetSessionOwner(handler),(string)GetSessionTarget(handler),GetSessionSize(handler),(string)GetSnapshotName(folderHandler),GetSnapshotTransferred(folderHandler),GetSnapshotTotal(folderHandler));
			}
			else {
				entry = new JournalEntry((string)GetTaskProjectId(record),(string)GetTaskFileName(record),GetTaskAmount(record),GetTaskCreatedTime(record),(string)GetSessionOwner(handler),(string)GetSessionTarget(handler),GetSessionSize(handler));
			}
			// The journal entry is built and submitted before the entries are removed, since both
			// the record lookup and the handler reads need the live objects.
			UpdateTransferInfo(engine, entry);
			registeredRecords.Remove(key);
			handlerManager.Remove(key);
			fileTransDisruptted(record, type);
		}
		
		/// <summary>
		/// 文件传输进度事件,映射到对外开放的事件中。
		/// </summary>
		private void OnHandlerProgress(string key, ulong total, ulong transferred)
		{
			InvokeProgress(fileTransProgress, key, total, transferred);
		}
		
		private static void IgnoreStarted(object record)
		{
		}
		
		private static void IgnoreResumed(object record)
		{
		}
		
		private static void IgnoreCompleted(object record)
		{
		}

		private static void IgnoreDisrupted(object record, DisruptedType type)
		{
		}
		
		private static void IgnoreProgress(object key, ulong total, ulong transferred)
		{
		}

		static FileTransferManager()
		{
			// Label passed to every handler created in RegisterTransfer. It is loaded once per
			// process from the resource table.
			DefaultLabel = Resources3.StringTable.GetString(198218);
		}
		
		internal static int CallGetResumableSeconds(object bridge)
		{
			return ((IDeviceBridge)bridge).GetResumableSeconds();
		}
		
		internal static void CallSetResumableSeconds(object bridge, int value)
		{
			((IDeviceBridge)bridge).SetResumableSeconds(value);
		}
		
		internal static object GetTaskKey(object record)
		{
			// The task key used in all three maps is the record's SourceUserId.
			return ((TransferRecord)record).SourceUserId;
		}
		
		internal static object CallCreateTransferInfo(object bridge, object record)
		{
			return ((IDeviceBridge)bridge).Execute((TransferRecord)record);
		}
		
		internal static bool IsTaskResumable(object record)
		{
			return ((TransferRecord)record).IsQueued;
		}
		
		internal static object GetTaskName(object record)
		{
			return ((TransferRecord)record).SourceFile;
		}
		
		internal static ulong GetTaskAmount(object record)
		{
			return ((TransferRecord)record).Amount;
		}
		
		internal static void AddDisruptedHandler(object handler, object callback)
		{
			((TransferHandlerBase)handler).FileTransDisruptted += (DisruptedHandler)callback;
		}
		
		internal static void AddProgressHandler(object handler, object callback)
		{
			((TransferHandlerBase)handler).FileTransProgress += (ProgressCallback)callback;
		}
		
		internal static void SubmitTransferInfo(object bridge, object entry, bool flag)
		{
			((IDeviceBridge)bridge).Complete((JournalEntry)entry, flag);
		}
		
		internal static object GetPackageProjectId(object package)
		{
			return ((FilePackage)package).ProjectID;
		}
		
		internal static void UpdateSessionPackage(object handler, object package)
		{
			((TransferHandlerBase)handler).ProcessPackage((FilePackage)package);
		}
		
		internal static void SetTaskMessage(object record, object message)
		{
			((TransferRecord)record).SetLabel((string)message);
		}
		
		internal static void NotifySession(object handler, DisruptedType type, bool flag, object message)
		{
			((TransferHandlerBase)handler).NotifyDisrupted(type, flag, (string)message);
		}
		
		internal static object ReadSessionLabel(object handler)
		{
			return ((TransferHandlerBase)handler).GetFolderName();
		}
		
		internal static object CombineDelegates(object first, object second)
		{
			return System.Delegate.Combine((System.Delegate)first, (System.Delegate)second);
		}
		
		internal static object RemoveDelegate(object source, object value)
		{
			return System.Delegate.Remove((System.Delegate)source, (System.Delegate)value);
		}
		
		internal static bool IsSessionActive(object handler)
		{
			return ((TransferHandlerBase)handler).IsTransferring();
		}
		
		internal static object GetTaskProjectId(object record)
		{
			return ((TransferRecord)record).Recipient;
		}
		
		internal static object GetTaskFileName(object record)
		{
			return ((TransferRecord)record).Memo;
		}
		
		internal static System.DateTime GetTaskCreatedTime(object record)
		{
			return ((TransferRecord)record).CreatedAt;
		}
		
		internal static object GetSessionOwner(object handler)
		{
			return ((TransferHandlerBase)handler).GetCurrentFileName();
		}
		
		internal static object GetSessionTarget(object handler)
		{
			return ((TransferHandlerBase)handler).GetPath();
		}
		
		internal static ulong GetSessionSize(object handler)
		{
			return ((TransferHandlerBase)handler).GetTotalBytes();
		}
		
		internal static object GetSnapshotName(object handler)
		{
			return ((FolderTransferHandler)handler).GetRelativeFolder();
		}
		
		internal static ulong GetSnapshotTransferred(object handler)
		{
			return ((FolderTransferHandler)handler).GetBytesTransferred();
		}
		
		internal static ulong GetSnapshotTotal(object handler)
		{
			return ((FolderTransferHandler)handler).GetFileLength();
		}
		
		internal static void UpdateTransferInfo(object bridge, object entry)
		{
			((IDeviceBridge)bridge).Submit((JournalEntry)entry);
		}
		
		internal static void InvokeProgress(object callback, object key, ulong total, ulong transfered)
		{
			((ProgressCallback)callback).Invoke((string)key,total,transfered);
		}
	}
}
