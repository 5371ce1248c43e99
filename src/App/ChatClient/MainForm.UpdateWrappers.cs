using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ESBasic.Loggers;
using ESPlus.Application.CustomizeInfo;
using ZenroNex;
using ZenroNex.Caches;
using VeldeLia;
using VeldeLia.Updater;
using ClientCore;
using Chat.Forms;
using Events2;
using Forms2;
using AppUpdater;
using RoomCommands;
using UpdateClient;
using ChatClient4;
using ContextMenuHost;
using AdPopup;
using Actions;

namespace App.ChatClient
{
    internal partial class MainForm : SkinFormBase, IIntegratedCustomizeHandler, ICustomizeHandler, IChatFormManager, IHeadImageProvider, IHeadImageGetter
    {
        /// <summary>
        /// Runs once, before the first MainForm instance or static member is used, so
        /// initialDelayMs already holds 797 by then.
        /// </summary>
        static MainForm()
        {
            initialDelayMs = 797;
        }

        /// <summary>
        /// Hides seven controls and then reports the version info. Every object passed to
        /// SetControlVisible2 must be a Control, or the cast throws before the report is made.
        /// </summary>
        private void UpdatePanelVisibility()
        {
            SetControlVisible2(emptyPanel, false);
            SetControlVisible2(closeButton, false);
            SetControlVisible2(cancelButton, false);
            SetControlVisible2(retryTimer, false);
            SetControlVisible2(pendingTimer, false);
            SetControlVisible2(mainPanel, false);
            SetControlVisible2(footerPanel, false);
            ReportVersionInfo();
        }

        /// <summary>
        /// Runs with the state argument ignored. Any exception, including a failed cast of the
        /// engine, is swallowed, so the steps after the failing one are skipped and the caller gets
        /// no signal.
        /// </summary>
        private void ApplySensitiveKeys(object state)
        {
            try
            {
                // GetCurrentEngine returns RoomCommandHandler.GetInstance(), and it is fetched
                // again on each later call rather than kept in a local.
                object keys = ((RoomCommandHandler)GetCurrentEngine()).SensitiveKeys;
                // InvokeWrapperActionOne runs only when the engine has no sensitive keys, either
                // null or a count of zero. InvokeWrapperActionTwo and RefreshFooterState run in both
                // cases, after it.
                if (keys == null || GetTextSensitiveKeyCount(keys) == 0)
                {
                    InvokeWrapperActionOne(GetCurrentEngine());
                }
                InvokeWrapperActionTwo(GetCurrentEngine());
                RefreshFooterState();
            }
            catch
            {
            }
        }

        private void HideFooterPanel()
        {
            SetControlVisible2(footerPanel, false);
        }

        private void ShowFooterPanel()
        {
            SetControlVisible2(footerPanel, true);
        }

        private void RefreshVersionInfo()
        {
            ReportVersionInfo();
        }

        /// <summary>
        /// The helpers from here down take object and cast inside. A wrong type throws
        /// InvalidCastException, and a null target throws NullReferenceException on member access.
        /// </summary>
        internal static object GetUserId(object a)
        {
            return ((TBUser)a).UserID;
        }

        /// <summary>
        /// String operators compare values ordinally and accept null, so two nulls count as equal
        /// and null differs from "".
        /// </summary>
        internal static bool IsStringDifferent(object a, object b)
        {
            return (string)a != (string)b;
        }

        internal static object GetCurrentUserId(object a)
        {
            return ((ESPlus.Rapid.IRapidPassiveEngine)a).CurrentUserID;
        }

        internal static object GetSharedService()
        {
            return ClientState.GetConnection();
        }

        internal static void InsertChatMessage(object a, object b)
        {
            ((VeldeLia.Core.DefaultChatRecordPersister)a).InsertChatMessageRecord((ZenroNex.Records.ChatMessageRecord)b);
        }

        internal static object GetDefaultSerializer()
        {
            return ESPlus.Serialization.CompactPropertySerializer.Default;
        }

        internal static void SendData(object a, object b, int c, object e, object g)
        {
            ((ComponentHost)a).ReceiveFriendMessage((string)b, c, (byte[])e, g);
        }

        internal static int GetInformationType(object a)
        {
            return ((OfflineMessage)a).InformationType;
        }

        internal static object GetInformation(object a)
        {
            return ((OfflineMessage)a).Information;
        }

        internal static object GetSourceUserId(object a)
        {
            return ((OfflineMessage)a).SourceUserID;
        }

        internal static DateTime GetTime(object a)
        {
            return ((OfflineMessage)a).Time;
        }

        internal static object GetAccepterId(object a)
        {
            return ((OfflineFileResultNotifyContract)a).AccepterID;
        }

        /// <summary>
        /// True when the caller is on a thread other than the one that created the control's
        /// handle.
        /// </summary>
        internal static bool GetInvokeRequired(object a)
        {
            return ((Control)a).InvokeRequired;
        }

        /// <summary>
        /// Queues the delegate on the control's creating thread and returns at once without waiting
        /// for it. Throws if the control's handle has not been created yet.
        /// </summary>
        internal static object BeginInvokeOnControl(object a, object b, object c)
        {
            return ((Control)a).BeginInvoke((Delegate)b, (object[])c);
        }

        internal static int GetListCount(object a)
        {
            return ((List<ProductrRlease>)a).Count;
        }

        internal static object GetWhatsNew(object a)
        {
            return ((ProductrRlease)a).Whatnew;
        }

        internal static void SetVersionItemText(object a, object b)
        {
            ((VersionItem)a).Text = (string)b;
        }

        internal static object GetReleaseVersion(object a)
        {
            return ((ProductrRlease)a).Version;
        }

        internal static void SetVersionItemVersion(object a, object b)
        {
            ((VersionItem)a).Version = (string)b;
        }

        internal static void SetResponseVersionList(object a, object b)
        {
            ((Response)a).VersionList = (VersionList)b;
        }

        internal static object GetPackageType(object a)
        {
            return ((ProductrRlease)a).PackageType;
        }

        internal static void SetResponsePackageType(object a, object b)
        {
            ((Response)a).PackageType = (string)b;
        }

        internal static object GetPackageUrl(object a)
        {
            return ((ProductrRlease)a).PackageURL;
        }

        internal static void SetResponsePackageUrl(object a, object b)
        {
            ((Response)a).PackageUrl = (string)b;
        }

        internal static int GetUpdateState(object a)
        {
            return ((ProductrRlease)a).State;
        }

        internal static void SetHState(object a, UpdateHState value)
        {
            ((Response)a).HState = value;
        }

        internal static void AddUpdateResponse(object a, object b)
        {
            ((UpdateChecker)a).SetResponse((Response)b);
        }

        internal static UpdateHState GetHState(object a)
        {
            return ((Response)a).HState;
        }

        internal static void SetUpdateState(object a, UpdateHState b)
        {
            ((UpdateForm)a).UpdateState = b;
        }

        internal static void ProcessUpdateAction(object a, FormShowMode b)
        {
            ((UpdateForm)a).ShowMode = b;
        }

        internal static object GetWhatsNewHtml(object a)
        {
            return ((Response)a).WhatsNewHtml;
        }

        internal static void SetDocumentText(object a, object b)
        {
            ((WebBrowser)a).DocumentText = (string)b;
        }

        /// <summary>
        /// Blocks the calling thread until the dialog closes, and returns how it was closed.
        /// </summary>
        internal static DialogResult ShowDialogForm(object a)
        {
            return ((Form)a).ShowDialog();
        }

        internal static void DisplayPanel(object a)
        {
            ((ChatForm)a).MarkSendStarted();
        }

        internal static object GetUtf8Encoding()
        {
            return System.Text.Encoding.UTF8;
        }

        /// <summary>
        /// Invalid UTF-8 sequences decode to U+FFFD rather than throwing, but a null array throws
        /// ArgumentNullException.
        /// </summary>
        internal static object DecodeBytes(object a, object b)
        {
            return ((System.Text.Encoding)a).GetString((byte[])b);
        }

        internal static void RemoveFriend(object a, object b)
        {
            ((BaseGlobalUserCache<TBUser, TBGroup>)a).RemovedFriend((string)b);
        }

        internal static object GetStatusChangedUserId(object a)
        {
            return ((UserStatusChangedContract)a).UserID;
        }

        internal static int GetNewStatus(object a)
        {
            return ((UserStatusChangedContract)a).NewStatus;
        }

        internal static void ChangeUserStatus2(object a, object b, UserStatus c)
        {
            ((BaseGlobalUserCache<TBUser, TBGroup>)a).ChangeUserStatus((string)b, c);
        }

        internal static void HandleSystemBroadcast(object a, object b)
        {
            ((AdPopupForm)a).SetPacket((VeldeLia.Core.SystemBroadcastPacket)b);
        }

        internal static object GetPrimaryScreen()
        {
            return Screen.PrimaryScreen;
        }

        /// <summary>
        /// The working area excludes the taskbar and docked toolbars, so it can be smaller than the
        /// screen bounds.
        /// </summary>
        internal static Rectangle GetWorkingArea(object a)
        {
            return ((Screen)a).WorkingArea;
        }

        internal static int GetControlWidth(object a)
        {
            return ((Control)a).Width;
        }

        internal static int GetControlHeight(object a)
        {
            return ((Control)a).Height;
        }

        internal static void SetFormLocation2(object a, Point b)
        {
            ((Form)a).Location = b;
        }

        internal static void ShowControl2(object a)
        {
            ((Control)a).Show();
        }

        internal static object GZipDecompress(object a)
        {
            return CZipUtil.GZipDecompress((byte[])a);
        }

        internal static object GetCurrentEngine()
        {
            return RoomCommandHandler.GetInstance();
        }

        /// <summary>
        /// The overload with one id string; SendGroupData uses the two-string overload.
        /// </summary>
        internal static void SendEngineData(object a, object b, int c, object e)
        {
            ((RoomCommandHandler)a).DispatchPacket((string)b, c, (byte[])e);
        }

        internal static object GetSharedCache()
        {
            return ClientState.GetLogger();
        }

        internal static void LogError(object a, object b, object c, ErrorLevel e)
        {
            ((IAgileLogger)a).Log((Exception)b, (string)c, e);
        }

        internal static bool ContainsInformationType(int a)
        {
            return InformationTypes.ContainsInformationType(a);
        }

        internal static void SendMessageData(object a, object b, object c, int e, object g)
        {
            ((ComponentHost)a).ReceiveGroupMessage((string)b, (string)c, e, (byte[])g);
        }

        internal static void OnSomeoneJoinGroup2(object a, object b, object c)
        {
            ((BaseGlobalUserCache<TBUser, TBGroup>)a).OnSomeoneJoinGroup((string)b, (string)c);
        }

        internal static void OnSomeoneQuitGroup2(object a, object b, object c)
        {
            ((BaseGlobalUserCache<TBUser, TBGroup>)a).OnSomeoneQuitGroup((string)b, (string)c);
        }

        internal static void OnGroupDeleted2(object a, object b, object c)
        {
            ((BaseGlobalUserCache<TBUser, TBGroup>)a).OnGroupDeleted((string)b, (string)c);
        }

        internal static void SendGroupData(object a, object b, object c, int e, object g)
        {
            ((RoomCommandHandler)a).DispatchPacket((string)b, (string)c, e, (byte[])g);
        }

        /// <summary>
        /// The argument must implement ISynchronizeInvoke, which every Control does, or the cast
        /// throws.
        /// </summary>
        internal static void SetUiDispatcher(object a)
        {
            VeldeLia.Models.UIDispatcher.Current = (System.ComponentModel.ISynchronizeInvoke)a;
        }

        internal static void RegisterService(object a)
        {
            ClientState.SetUiInvoker(a);
        }

        internal static void HandleEngineEvent(object a, object b)
        {
            ((RoomCommandHandler)a).SetRoomRights((IChatFormManager)b);
        }

        internal static object GetEngineResult(object a)
        {
            return ((RoomCommandHandler)a).GetRapidEngine();
        }

        /// <summary>
        /// Each call adds another subscription, so calling this twice with the same handler makes
        /// it run twice per interruption.
        /// </summary>
        internal static void AddConnectionInterruptedHandler(object a, object b)
        {
            ((ESPlus.Rapid.IRapidPassiveEngine)a).ConnectionInterrupted += (ESBasic.CbGeneric)b;
        }

        internal static void SetControlVisible2(object a, bool b)
        {
            ((Control)a).Visible = b;
        }

        internal static DialogResult ShowMessage(object a)
        {
            // Shown without an owner window, so the box is not tied to any form.
            return MessageBox.Show((string)a);
        }

        internal static GrabTaskState GetOtherTaskState(object a)
        {
            return ((GrabOtherTaskPacket)a).State;
        }

        internal static object GetOtherTaskSellerId(object a)
        {
            return ((GrabOtherTaskPacket)a).SelerID;
        }

        internal static object GetEngineSessionId(object a)
        {
            return ((RoomCommandHandler)a).GetCurrentUser();
        }

        /// <summary>
        /// Same comparison as IsStringDifferent. A null and a non-null string are not equal.
        /// </summary>
        internal static bool StringEquals(object a, object b)
        {
            return (string)a == (string)b;
        }

        internal static object GetOtherTaskBuyerId(object a)
        {
            return ((GrabOtherTaskPacket)a).BuyerID;
        }

        /// <summary>
        /// Returns false when the control cannot take focus, for example when it is hidden or
        /// disabled.
        /// </summary>
        internal static bool FocusControl(object a)
        {
            return ((Control)a).Focus();
        }

        internal static GrabTaskState GetGrabTaskState(object a)
        {
            return ((GrabTaskPacket)a).State;
        }

        internal static int GetTaskListCount(object a)
        {
            return ((List<VeldeLia.Task>)a).Count;
        }

        internal static long GetTaskId(object a)
        {
            return ((VeldeLia.Task)a).TaskID;
        }

        internal static long GetGrabTaskId(object a)
        {
            return ((GrabTaskPacket)a).TaskID;
        }

        internal static object GetTaskSellerId(object a)
        {
            return ((VeldeLia.Task)a).SelerID;
        }

        internal static object GetGrabTaskSellerId(object a)
        {
            return ((GrabTaskPacket)a).SelerID;
        }

        internal static object GetTaskBuyerId(object a)
        {
            return ((VeldeLia.Task)a).BuyerID;
        }

        internal static object GetGrabTaskBuyerId(object a)
        {
            return ((GrabTaskPacket)a).BuyerID;
        }

        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }

        internal static void SetControlCursor(object a, object b)
        {
            ((Control)a).Cursor = (Cursor)b;
        }

        /// <summary>
        /// Raises the Shown event directly. This is reachable here because the static helper sits
        /// inside MainForm and can call the protected member.
        /// </summary>
        internal static void RaiseFormShown(object a, object b)
        {
            ((MainForm)a).OnShown((EventArgs)b);
        }
    }
}
