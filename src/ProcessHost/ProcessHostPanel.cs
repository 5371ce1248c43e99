using CCWin.SkinControl;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace ProcessHost
{
internal partial class ProcessHostPanel : SkinPanel
{
	private VeldeLia.MTalk.Action<object, EventArgs> idleCallback;

	private object idleHandler;

	private bool isRunning;

	private int verticalOffset;

	private object executablePath;

	public int LastResult;

	partial void PreparePanel(ProcessHostPanel panel);

	private Process hostedProcess;

	private bool reparentEnabled;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public ProcessHostPanel()
	{
		InitializeHost();
		isRunning = true;
		// With an empty path, Process.Start throws, and LaunchProcess shows the error.
		executablePath = "";
		PreparePanel(this);
		ReparentEnabled = false;
		// The handler is kept in a field so that AddIdleHandler and RemoveIdleHandler get the same
		// instance.
		idleCallback = OnApplicationIdle;
		idleHandler = new EventHandler(idleCallback.Invoke);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public ProcessHostPanel(bool reparent = false)
	{
		InitializeHost();
		isRunning = true;
		executablePath = "";
		PreparePanel(this);
		ReparentEnabled = reparent;
		idleCallback = OnApplicationIdle;
		idleHandler = new EventHandler(idleCallback.Invoke);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public ProcessHostPanel(IContainer container)
	{
		InitializeHost();
		isRunning = true;
		executablePath = "";
		PreparePanel(this);
		AddToContainer(container, this);
		ReparentEnabled = false;
		idleCallback = OnApplicationIdle;
		idleHandler = new EventHandler(idleCallback.Invoke);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public ProcessHostPanel(IContainer container, bool reparent = false)
	{
		InitializeHost();
		isRunning = true;
		executablePath = "";
		PreparePanel(this);
		AddToContainer(container, this);
		ReparentEnabled = reparent;
		idleCallback = OnApplicationIdle;
		idleHandler = new EventHandler(idleCallback.Invoke);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void LaunchProcess()
	{
		// Only one hosted process at a time; any previous one is killed first.
		if (HostedProcess != null)
		{
			CloseHostedProcess();
		}
		try
		{
			ProcessStartInfo start = new ProcessStartInfo((string)executablePath);
			SetUseShellExecute(start, true);
			// The window stays a separate top-level window until the idle handler reparents it.
			SetWindowStyle(start, ProcessWindowStyle.Minimized);
			HostedProcess = (Process)StartProcess(start);
			// This blocks the UI thread until the program waits for input. It throws if the
			// program has no message loop, or if Process.Start returned null; the catch below
			// reports either case.
			WaitForIdle(HostedProcess);
			AddIdleHandler(idleHandler);
		}
		catch (Exception ex)
		{
			ShowOwnedMessage(this, FormatString(Resources3.StringTable.GetString(38284), new object[4]
			{
				GetNewLine(),
				ConcatStrings(Resources3.StringTable.GetString(38318), ex.ToString()),
				ConcatStrings(Resources3.StringTable.GetString(38324), GetStackTrace(ex)),
				ConcatStrings(Resources3.StringTable.GetString(38352), GetExceptionSource(ex))
			}), Resources3.StringTable.GetString(38372));
			// Kill a partly started process so that HostedProcess is null after any failure.
			if (HostedProcess != null)
			{
				if (!HasProcessExited(HostedProcess))
				{
					KillProcess(HostedProcess);
				}
				HostedProcess = null;
			}
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnApplicationIdle(object sender, EventArgs e)
	{
		// If the process is gone, unsubscribe so this handler stops running on every idle pass.
		if (HostedProcess == null || HasProcessExited(HostedProcess))
		{
			HostedProcess = null;
			RemoveIdleHandler(idleHandler);
			return;
		}
		// MainWindowHandle stays zero until the program has created its window, so return and try
		// again on the next idle pass.
		if (HandleEquals(GetMainWindowHandle(HostedProcess), IntPtr.Zero))
		{
			return;
		}
		// Polling stops only when SetParent reports success. A failed attempt is retried on the
		// next idle pass.
		if (EmbedProcessWindow(HostedProcess, this))
		{
			RemoveIdleHandler(idleHandler);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnHostedProcessExited(object sender, EventArgs e)
	{
		HostedProcess = null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void CloseHostedProcess()
	{
		if (HostedProcess == null)
		{
			return;
		}
		// Kill can throw if the process exits after the check or cannot be ended. Errors are
		// ignored so the field is always cleared.
		try
		{
			if (!HasProcessExited(HostedProcess))
			{
				KillProcess(HostedProcess);
			}
		}
		catch (Exception)
		{
		}
		HostedProcess = null;
		// The earlier SetParent result no longer describes a live window.
		LastResult = 0;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void OnHandleDestroyed(EventArgs e)
	{
		// Kill the hosted program before the panel's handle goes, so it does not outlive the
		// panel.
		CloseHostedProcess();
		base.OnHandleDestroyed(e);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void OnResize(EventArgs e)
	{
		if (HostedProcess != null)
		{
			// Fills the panel at 0,0 without verticalOffset; the timer pass reapplies the offset.
			Win32Interop.Win32Native.MoveWindow(GetMainWindowHandle(HostedProcess), 0, 0, GetControlWidth(this), GetControlHeight(this), true);
		}
		InvalidateControl(this);
		base.OnResize(e);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void OnSizeChanged(EventArgs e)
	{
		InvalidateControl(this);
		base.OnSizeChanged(e);
	}

	public Process HostedProcess
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return hostedProcess;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			hostedProcess = value;
		}
	}

	public string ExecutablePath
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return (string)executablePath;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			// Null is ignored without a message, and an unchanged value is skipped.
			if (value == null)
			{
				return;
			}
			if (StringEquals(value, executablePath))
			{
				return;
			}
			string applicationPath = (string)GetApplicationPath();
			// Compared in lower case so that the panel's own executable is rejected whatever its
			// casing.
			if (StringEquals(ToLowerString(value), ToLowerString(applicationPath)))
			{
				ShowCaptionedMessage(Resources3.StringTable.GetString(38414), Resources3.StringTable.GetString(7726));
				return;
			}
			if (!EndsWithText(ToLowerString(value), Resources3.StringTable.GetString(38474)))
			{
				ShowCaptionedMessage(Resources3.StringTable.GetString(38486), Resources3.StringTable.GetString(7726));
			}
			if (!FileExists(value))
			{
				ShowCaptionedMessage(Resources3.StringTable.GetString(38536), Resources3.StringTable.GetString(7726));
				// A missing file leaves the previous path in place.
				return;
			}
			executablePath = value;
		}
	}

	public bool HasHostedProcess
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return HostedProcess != null;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void StartEmbedding()
	{
		// Embeds once now, then KeepWindowFitted refits the window every second until Dispose.
		EmbedProcessWindow(HostedProcess, this);
		QueueWorkItem(new WaitCallback(KeepWindowFitted));
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void Dispose(bool disposing)
	{
		isRunning = false;
		base.Dispose(disposing);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private bool EmbedProcessWindow(Process process, Control host)
	{
		// These early returns leave LastResult unchanged.
		if (process == null)
		{
			return false;
		}
		if (HandleEquals(GetMainWindowHandle(process), IntPtr.Zero))
		{
			return false;
		}
		if (host == null)
		{
			return false;
		}
		// Reset so that an exception from SetParent makes this return false.
		LastResult = 0;
		try
		{
			LastResult = Win32Interop.Win32Native.SetParent(GetMainWindowHandle(process), GetControlHandle(host));
		}
		catch (Exception)
		{
		}
		try
		{
			// The window starts verticalOffset pixels above the panel and is made that much
			// taller, so its top strip is hidden and its bottom edge still meets the panel's. For
			// example, offset 30 and panel height 400 give y = -30 and height 430.
			Win32Interop.Win32Native.MoveWindow(GetMainWindowHandle(process), 0, -verticalOffset, ReadControlWidth(host), ReadControlHeight(host) + verticalOffset, true);
		}
		catch (Exception)
		{
		}
		// When ReparentEnabled is set, show GetLastErrorMessage's text after every attempt,
		// including successful ones.
		if (ReparentEnabled)
		{
			string message = (string)GetStoredMessage();
			ShowMessage(message);
		}
		return LastResult != 0;
	}

	public bool ReparentEnabled
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return reparentEnabled;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			reparentEnabled = value;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void KeepWindowFitted(object state)
	{
		ThreadStart method = null;
		// This loop runs on a thread-pool thread and ends within about one second after Dispose
		// clears isRunning.
		while (isRunning)
		{
			SleepThread(1000);
			try
			{
				// Invoke throws on a disposed or uncreated control. The catch also covers disposal
				// between this check and the call.
				if (!IsControlDisposed(this) && IsControlCreated(this))
				{
					object obj = this;
					if (method == null)
					{
						// The delegate is created once and reused on every pass.
						method = FitHostedWindow;
					}
					InvokeOnControl(obj, method);
				}
			}
			catch
			{
			}
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void FitHostedWindow()
	{
		try
		{
			// Same geometry as EmbedProcessWindow. It runs every second so the window stays fitted
			// even if the hosted program resizes or moves itself.
			Win32Interop.Win32Native.MoveWindow(GetMainWindowHandle(HostedProcess), 0, -verticalOffset, GetControlWidth(this), GetControlHeight(this) + verticalOffset, true);
		}
		catch (Exception)
		{
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void InitializeHost()
	{
		Bootstrap5.StartupHelper.Run2();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void AddToContainer(object a, object b)
	{
		((IContainer)a).Add((IComponent)b);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetUseShellExecute(object a, bool b)
	{
		((ProcessStartInfo)a).UseShellExecute = b;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetWindowStyle(object a, ProcessWindowStyle b)
	{
		((ProcessStartInfo)a).WindowStyle = b;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object StartProcess(object a)
	{
		return Process.Start((ProcessStartInfo)a);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool WaitForIdle(object a)
	{
		return ((Process)a).WaitForInputIdle();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void AddIdleHandler(object a)
	{
		Application.Idle += (EventHandler)a;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetNewLine()
	{
		return Environment.NewLine;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object ConcatStrings(object a, object b)
	{
		return (string)a + (string)b;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetStackTrace(object a)
	{
		return ((Exception)a).StackTrace;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetExceptionSource(object a)
	{
		return ((Exception)a).Source;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object FormatString(object a, object b)
	{
		return string.Format((string)a, (object[])b);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static DialogResult ShowOwnedMessage(object a, object b, object c)
	{
		return MessageBox.Show((IWin32Window)a, (string)b, (string)c);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool HasProcessExited(object a)
	{
		return ((Process)a).HasExited;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void KillProcess(object a)
	{
		((Process)a).Kill();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void RemoveIdleHandler(object a)
	{
		Application.Idle -= (EventHandler)a;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static IntPtr GetMainWindowHandle(object a)
	{
		return ((Process)a).MainWindowHandle;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool HandleEquals(IntPtr a, IntPtr b)
	{
		return a == b;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static int GetControlWidth(object a)
	{
		return ((Control)a).Width;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static int GetControlHeight(object a)
	{
		return ((Control)a).Height;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void InvalidateControl(object a)
	{
		((Control)a).Invalidate();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool StringEquals(object a, object b)
	{
		return (string)a == (string)b;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetApplicationPath()
	{
		return Application.ExecutablePath;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object ToLowerString(object a)
	{
		return ((string)a).ToLower();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static DialogResult ShowCaptionedMessage(object a, object b)
	{
		return MessageBox.Show((string)a, (string)b);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool EndsWithText(object a, object b)
	{
		return ((string)a).EndsWith((string)b);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool FileExists(object a)
	{
		return File.Exists((string)a);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool QueueWorkItem(object a)
	{
		return ThreadPool.QueueUserWorkItem((WaitCallback)a);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static IntPtr GetControlHandle(object a)
	{
		return ((Control)a).Handle;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static int ReadControlWidth(object a)
	{
		return ((Control)a).Width;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static int ReadControlHeight(object a)
	{
		return ((Control)a).Height;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetStoredMessage()
	{
		return Win32Interop.Win32Native.GetLastErrorMessage();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static DialogResult ShowMessage(object a)
	{
		return MessageBox.Show((string)a);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SleepThread(int a)
	{
		Thread.Sleep(a);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool IsControlDisposed(object a)
	{
		return ((Control)a).IsDisposed;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool IsControlCreated(object a)
	{
		return ((Control)a).Created;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object InvokeOnControl(object a, object b)
	{
		return ((Control)a).Invoke((Delegate)b);
	}
}
}
