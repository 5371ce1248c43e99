using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Web;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Management;

using VeldeLia;
using ZenroNex;
using ZenroNex.Caches;
using ESPlus.Rapid;
using ESPlus.Application.Basic.Passive;
using ESPlus.Application.FileTransfering;
using ESBasic.Helpers;
using ESPlus.Application.CustomizeInfo;

namespace App.ChatClient
{
    internal partial class MainForm : Forms2.SkinFormBase, IIntegratedCustomizeHandler, ICustomizeHandler, Chat.Forms.IChatFormManager, Events2.IHeadImageProvider, ZenroNex.IHeadImageGetter
    {
        /// <summary>
        /// Every wrapper takes object and casts inside, so an argument of the wrong type fails here
        /// with InvalidCastException. NoInlining keeps each wrapper as its own frame in stack
        /// traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetUserName(object a) { return ((VeldeLia.TBUser)a).Name; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object ReadServiceValue(object a) { return ClientCore.ClientState.GetUserImage(a); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetProductId(object a, int b) { ((VeldeLia.CheckProductVersionPacket)a).PID = b; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetPacketUserId(object a, object b) { ((VeldeLia.CheckProductVersionPacket)a).UserID = (string)b; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetCurrentUserState() { return ChatClientLauncher.StartupHost.GetExecutableVersion(); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetPacketVersion(object a, object b) { ((VeldeLia.CheckProductVersionPacket)a).Version = (string)b; }
        /// <summary>
        /// The token resolves to a RuntimeTypeHandle, and ToRuntimeType turns that into the Type
        /// that PostMainWindowMessage takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static RuntimeTypeHandle ResolveTypeHandle(int token) { return Reflection3.TypeHandleResolver.ResolveHandle(token); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static Type ToRuntimeType(RuntimeTypeHandle a) { return Type.GetTypeFromHandle(a); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void PostMainWindowMessage(object a, Type b, object c, int e) { ((RoomCommands.RoomCommandHandler)a).SendSerialized(b, c, e); }
        /// <summary>
        /// Bounds covers the whole screen, including the taskbar.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static Rectangle GetScreenBounds(object a) { return ((Screen)a).Bounds; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static int GetControlWidth2(object a) { return ((Control)a).Width; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static int GetControlHeight2(object a) { return ((Control)a).Height; }
        /// <summary>
        /// Form.Location is in screen coordinates. A child control's Location (SetControlLocation)
        /// is relative to its parent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetFormLocation(object a, Point b) { ((Form)a).Location = b; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void ShowControl(object a) { ((Control)a).Show(); }
        /// <summary>
        /// This reaches the base FormClosing handler, not any override in this class; see the
        /// private Base methods at the end of the class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void RaiseFormClosingHandler(object a, object b) { ((MainForm)a).BaseOnFormClosing((FormClosingEventArgs)b); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object ReadMainWindowValue(object a) { return ((RoomCommands.RoomCommandHandler)a).GetUserBelongRoom2(); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetRoomUserNick(object a) { return ((UserBelongRoom)a).UserNick; }
        /// <summary>
        /// This is true for both null and the empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static bool IsTextEmpty(object a) { return string.IsNullOrEmpty((string)a); }
        /// <summary>
        /// string.Concat treats null arguments as empty strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object ConcatFourStrings(object a, object b, object c, object e) { return string.Concat((string)a, (string)b, (string)c, (string)e); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetControlText(object a, object b) { ((Control)a).Text = (string)b; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object ConcatTwoStrings(object a, object b) { return string.Concat((string)a, (string)b); }
        /// <summary>
        /// A null format string throws ArgumentNullException. Placeholders beyond {0} throw
        /// FormatException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object FormatText(object a, object b) { return string.Format((string)a, b); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SendMainWindowText(object a, object b) { ((RoomCommands.RoomCommandHandler)a).SendTextRequest((string)b); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetSystemSettingsInstance() { return SystemSettings.Singleton; }
        /// <summary>
        /// When this setting is false, closing the main window does not exit the application.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static bool GetExitWhenMainFormCloses(object a) { return ((SystemSettings)a).ExitWhenCloseMainForm; }
        /// <summary>
        /// This returns the handler's IsForbidden flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static bool IsMainWindowReady(object a) { return ((RoomCommands.RoomCommandHandler)a).IsForbidden; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetControlVisible(object a, bool b) { ((Control)a).Visible = b; }
        /// <summary>
        /// Setting Cancel to true keeps the form open. Any later Closing handler can still set it
        /// back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetCancelFlag(object a, bool b) { ((System.ComponentModel.CancelEventArgs)a).Cancel = b; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void InvokeMainWindowAction(object a) { ((RoomCommands.RoomCommandHandler)a).Logout(); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void RaiseClosingCancelable(object a, object b) { ((MainForm)a).BaseOnClosing((System.ComponentModel.CancelEventArgs)b); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static bool GetSystemSettingFlag(object a) { return ((SystemSettings)a).ZHengPing; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetControlWidth(object a, int b) { ((Control)a).Width = b; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void RaiseSkinLoad(object a, object b) { ((MainForm)a).BaseOnLoad((EventArgs)b); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static bool IsControlCreated(object a) { return ((Control)a).Created; }
        /// <summary>
        /// ClientSize excludes the border and title bar, so it is smaller than the form's Width and
        /// Height.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static Size GetFormClientSize(object a) { return ((Form)a).ClientSize; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetControlLocation(object a, Point b) { ((Control)a).Location = b; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void ApplyControlWidth(object a, int b) { ((Control)a).Width = b; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetControlHeight(object a, int b) { ((Control)a).Height = b; }
        /// <summary>
        /// Right is Left plus Width. For example, a control at Left 10 with Width 200 has Right
        /// 210. Bottom is Top plus Height in the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static int GetControlRight(object a) { return ((Control)a).Right; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static int GetControlBottom(object a) { return ((Control)a).Bottom; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static bool IsControlVisible(object a) { return ((Control)a).Visible; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void AddRoomToWindow(object a, object b) { ((RoomCommands.RoomCommandHandler)a).SetRoom((VeldeLia.Room)b); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetCurrentBelongRoom(object a, object b) { ((TBUser)a).CurrentBelongRoom = (UserBelongRoom)b; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void ApplyUserPowerInfo(object a, object b) { ((RoomCommands.RoomCommandHandler)a).ClearUserPowerInfo((VeldeLia.UserPowerInfo)b); }
        /// <summary>
        /// BeginInvoke queues the delegate on the control's UI thread and returns at once. It needs
        /// the window handle to exist (see IsControlCreated), or it throws
        /// InvalidOperationException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object BeginInvokeOnControl(object a, object b) { return ((Control)a).BeginInvoke((Delegate)b); }
        /// <summary>
        /// Removal matches by delegate equality. Removing a handler that was never added does
        /// nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void RemoveConnectionInterruptedHandler(object a, object b) { ((ESPlus.Rapid.IRapidPassiveEngine)a).ConnectionInterrupted -= (ESBasic.CbGeneric)b; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void RaiseSkinClosed(object a, object b) { ((MainForm)a).BaseOnClosed((EventArgs)b); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetDefaultServiceInstance() { return ClientCore.ClientState.GetUiInvoker(); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void InvokeActionOnUi(object a, object b) { ((ESBasic.Helpers.UiSafeInvoker)a).ActionOnUI((ESBasic.CbGeneric)b); }
        /// <summary>
        /// The callback runs on a pool thread, so any control access from it has to go through
        /// InvokeActionOnUi, Invoke or BeginInvoke.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static bool QueueWorkItem(object a) { return ThreadPool.QueueUserWorkItem((WaitCallback)a); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetMainWindowContext(object a) { return ((RoomCommands.RoomCommandHandler)a).GetUserPowerInfo(); }
        /// <summary>
        /// Invoke blocks the calling thread until the UI thread has run the delegate. Calling it
        /// from a thread that the UI thread is itself waiting on would deadlock.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object InvokeOnControl(object a, object b) { return ((Control)a).Invoke((Delegate)b); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void ResetMainWindow(object a) { ((RoomCommands.RoomCommandHandler)a).RequestAccountInfo(); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void CloseMainWindowSession(object a) { ((RoomCommands.RoomCommandHandler)a).LoadShareGroupPrices(); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void WriteConsoleLine(object a) { Console.WriteLine((string)a); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void RaiseFormActivated(object a, object b) { ((MainForm)a).BaseOnActivated((EventArgs)b); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static bool AreHandlesEqual(IntPtr a, IntPtr b) { return a == b; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static bool AreHandlesDifferent(IntPtr a, IntPtr b) { return a != b; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static bool FocusControl2(object a) { return ((Control)a).Focus(); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void ReleaseServiceItem(object a) { ClientCore.ClientState.InitializeConnection(a); }
        /// <summary>
        /// This is the shared system cursor instance and must not be disposed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetWaitCursor() { return Cursors.WaitCursor; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void HandleChatEvent(object a, object b) { ((RoomCommands.RoomCommandHandler)a).SetSession((SessionStore.ChatEvent)b); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void AddFriendRefreshHandler(object a, object b) { ((BaseGlobalUserCache<TBUser, TBGroup>)a).FriendRTDataRefreshCompleted += (ESBasic.CbGeneric)b; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetUserStatus(object a, UserStatus b) { ((TBUser)a).UserStatus = b; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static UserStatus GetUserStatus(object a) { return ((TBUser)a).UserStatus; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetCachedServiceValue() { return ClientCore.ClientState.GetAppTitle(); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetUserShowName(object a) { return ((TBUser)a).GetShowName(); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object ConvertUserStatusToText(UserStatus a) { return ClientCore.ClientState.GetStatusText(a); }
        /// <summary>
        /// The second argument must be an object array. Any other type fails at the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object FormatWithArguments(object a, object b) { return string.Format((string)a, (Object[])b); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetViewHostCaption(object a, object b) { ((ContextMenuHost.ComponentHost)a).SetToolTip((string)b); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetFileOutboundService(object a) { return ((ESPlus.Rapid.IRapidPassiveEngine)a).FileOutter; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void AddFileRequestHandler(object a, object b) { ((ESPlus.Application.FileTransfering.IBaseFileController)a).FileRequestReceived += (ESPlus.Application.FileTransfering.CbFileRequestReceived)b; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetBasicOutboundService(object a) { return ((ESPlus.Rapid.IRapidPassiveEngine)a).BasicOutter; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void AddBeingPushedOutHandler(object a, object b) { ((ESPlus.Application.Basic.Passive.IBasicOutter)a).BeingPushedOut += (ESBasic.CbGeneric)b; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetGroupOutboundService(object a) { return ((ESPlus.Rapid.IRapidPassiveEngine)a).GroupOutter; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void AddViewHostHandler(object a, object b) { ((ContextMenuHost.ComponentHost)a).AddDoubleClickHandler((EventHandler)b); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void AttachPanelToViewHost(object a, object b, object c) { ((ContextMenuHost.ComponentHost)a).SetOwner((Events2.IHeadImageProvider)b, (Control)c); }

        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetWxmaObject() { return GetMachineId(); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetSecondaryValue() { return GetSerialWithRetries(); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetTertiaryValue() { return GetConcatenatedWmiProperties(); }
        /// <summary>
        /// The digest depends on the exact input string. A change in case, whitespace or property
        /// order upstream gives a different identifier.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object TransformValue(object a) { return ComputeMd5Hash(a); }
        /// <summary>
        /// ToUpper uses the current culture, so the same text can upper-case differently under some
        /// cultures.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object ToUpperText(object a) { return ((string)a).ToUpper(); }
        /// <summary>
        /// The hasher is IDisposable and should be released through DisposeObject once the hash is
        /// taken.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object CreateMd5Hasher() { return System.Security.Cryptography.MD5.Create(); }
        /// <summary>
        /// On .NET Framework, Encoding.Default is the machine's ANSI code page. Non-ASCII text can
        /// therefore give different bytes, and a different MD5, on machines with different regional
        /// settings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetDefaultEncoding() { return System.Text.Encoding.Default; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object EncodeTextToBytes(object a, object b) { return ((System.Text.Encoding)a).GetBytes((string)b); }
        /// <summary>
        /// MD5 always returns 16 bytes whatever the input length. A null array throws
        /// ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object ComputeHashBytes(object a, object b) { return ((System.Security.Cryptography.HashAlgorithm)a).ComputeHash((byte[])b); }
        /// <summary>
        /// Append returns the same builder, so calls can be chained.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object AppendToBuilder(object a, object b) { return ((StringBuilder)a).Append((string)b); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void DisposeObject(object a) { ((IDisposable)a).Dispose(); }
        /// <summary>
        /// Both the ManagementClass and the collection it returns hold WMI resources and are
        /// IDisposable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetManagementInstances(object a) { return ((System.Management.ManagementClass)a).GetInstances(); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetCollectionEnumerator(object a) { return ((System.Management.ManagementObjectCollection)a).GetEnumerator(); }
        /// <summary>
        /// Current is valid only after MoveNext has returned true. An empty collection returns
        /// false on the first MoveNext.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetCurrentManagementObject(object a) { return ((System.Management.ManagementObjectCollection.ManagementObjectEnumerator)a).Current; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetObjectProperties(object a) { return ((System.Management.ManagementBaseObject)a).Properties; }
        /// <summary>
        /// The indexer throws ManagementException when the class has no property with that name. A
        /// present property can still have a null Value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetPropertyDataByName(object a, object b) { return ((System.Management.PropertyDataCollection)a)[(string)b]; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetPropertyDataValue(object a) { return ((System.Management.PropertyData)a).Value; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static bool MoveToNextObject(object a) { return ((System.Management.ManagementObjectCollection.ManagementObjectEnumerator)a).MoveNext(); }
        /// <summary>
        /// Like GetPropertyValue below, this throws ManagementException for an unknown property
        /// name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetObjectPropertyByName(object a, object b) { return ((System.Management.ManagementBaseObject)a)[(string)b]; }
        /// <summary>
        /// Get loads the object's data from WMI. Property reads depend on it having succeeded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void LoadManagementObject(object a) { ((System.Management.ManagementObject)a).Get(); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetManagementPropertyValue(object a, object b) { return ((System.Management.ManagementBaseObject)a).GetPropertyValue((string)b); }
        /// <summary>
        /// A null WMI value cast to string makes Trim throw NullReferenceException, so check for
        /// null first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object TrimText(object a) { return ((string)a).Trim(); }
        /// <summary>
        /// MessageBox.Show is modal and blocks the caller until the user dismisses it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static DialogResult ShowMessageDialog(object a, object b) { return MessageBox.Show((string)a, (string)b); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void CloseRapidEngine(object a) { ((IRapidPassiveEngine)a).Close(); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void RunTaskWorker(object a) { ((ChatClient4.ChatForm)a).RegisterForm(); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetGroupId(object a) { return ((VeldeLia.TBGroup)a).ID; }
        /// <summary>
        /// Close raises Closing and FormClosing, and either can cancel it through SetCancelFlag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void CloseForm(object a) { ((System.Windows.Forms.Form)a).Close(); }

        /// <summary>
        /// base.OnX can only be called from an instance member of this class, so the static
        /// wrappers above reach the Form handlers through these private methods. Calling
        /// OnFormClosing and the rest directly would dispatch virtually to this class's own
        /// override, if there is one, instead of the base one.
        /// </summary>
        private void BaseOnFormClosing(FormClosingEventArgs e) { base.OnFormClosing(e); }
        private void BaseOnClosing(System.ComponentModel.CancelEventArgs e) { base.OnClosing(e); }
        private void BaseOnLoad(EventArgs e) { base.OnLoad(e); }
        private void BaseOnClosed(EventArgs e) { base.OnClosed(e); }
        private void BaseOnActivated(EventArgs e) { base.OnActivated(e); }
    }
}
