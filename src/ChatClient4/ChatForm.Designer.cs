using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using CCWin;

namespace ChatClient4
{
    internal partial class ChatForm : Forms2.SkinFormBase, ESBasic.ObjectManagement.Forms.WeldaVodForm<string>, KbmWiuWhfl8uQsI5pS.IChatHost
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object GetTbUserId(object user)
        {
            return ((VeldeLia.TBUser)user).UserID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTransferDestUserId(object project)
        {
            return ((ESPlus.FileTransceiver.TransferingProject)project).DestUserID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsServerUserName(object userId)
        {
            return ESFramework.NetServer.IsServerUser((string)userId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTransferComment(object project)
        {
            return ((ESPlus.FileTransceiver.TransferingProject)project).Comment;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ParseOfflineUserId(object comment)
        {
            return VeldeLia.Core.Comment4OfflineFile.ParseUserID((string)comment);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTbUserRecordId(object user)
        {
            return ((VeldeLia.TBUser)user).ID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool AreStringsEqual(object left, object right)
        {
            return (string)left == (string)right;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetCurrentTime()
        {
            return DateTime.Now;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object GetSystemSettingsSingleton()
        {
            return VeldeLia.SystemSettings.Singleton;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetSettingsFontColor(object settings)
        {
            return ((VeldeLia.SystemSettings)settings).FontColor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlForeColor(object control, Color color)
        {
            ((Control)control).ForeColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGotFocusHandler(object control, object handler)
        {
            ((Control)control).GotFocus += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDisposedHandler(object component, object handler)
        {
            ((Component)component).Disposed += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Size GetChatFormSize(object settings)
        {
            return ((VeldeLia.SystemSettings)settings).ChatFormSize;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormSize(object form, Size size)
        {
            ((Form)form).Size = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnableAutoDragDrop(object textBox, bool value)
        {
            ((RichTextBox)textBox).EnableAutoDragDrop = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowDrop(object control, bool value)
        {
            ((Control)control).AllowDrop = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object GetChatDataSource()
        {
            return RoomCommands.RoomCommandHandler.GetInstance();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentBelongRoom(object user)
        {
            return ((VeldeLia.TBUser)user).CurrentBelongRoom;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCompactSerializerDefault()
        {
            return ESPlus.Serialization.CompactPropertySerializer.Default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object GetCustomizeOutter(object engine)
        {
            return ((ESPlus.Rapid.IRapidPassiveEngine)engine).CustomizeOutter;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUtf8Encoding()
        {
            return Encoding.UTF8;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object EncodeTextToBytes(object encoding, object text)
        {
            return ((Encoding)encoding).GetBytes((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object QueryCustomizeOutter(object outter, int informationType, object info)
        {
            return ((ESPlus.Application.CustomizeInfo.Passive.ICustomizeOutter)outter).Query(informationType, (byte[])info);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCurrentBelongRoom(object user, object room)
        {
            ((VeldeLia.TBUser)user).CurrentBelongRoom = (VeldeLia.UserBelongRoom)room;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool FocusControl2(object control)
        {
            return ((Control)control).Focus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetControlVisible(object control, bool value)
        {
            ((Control)control).Visible = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLostFocusHandler(object control, object handler)
        {
            ((Control)control).LostFocus += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetP2PController(object engine)
        {
            return ((ESPlus.Rapid.IRapidPassiveEngine)engine).P2PController;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object GetFileOutter(object engine)
        {
            return ((ESPlus.Rapid.IRapidPassiveEngine)engine).FileOutter;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddAllTaskFinishedHandler(object viewer, object handler)
        {
            ((ZenroNex.Controls.FileTransferingViewer)viewer).AllTaskFinished += (ESBasic.CbSimple)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void QueueTaskName(object panel, object name)
        {
            ((AudioMonitor.Forms.AudioMonitorPanel)panel).SetConnectionName((string)name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void HandleTaskCompleted(object panel, object handler)
        {
            ((AudioMonitor.Forms.AudioMonitorPanel)panel).AddChoiceMadeListener((ESBasic.CbGeneric<ZenroNex.mftguOUsrAEhuefYvW>)handler);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTimerInterval(object timer, int interval)
        {
            ((Timer)timer).Interval = interval;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTimerTickHandler(object timer, object handler)
        {
            ((Timer)timer).Tick += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartTimer(object timer)
        {
            ((Timer)timer).Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertValueViaHelper(object value)
        {
            return ClientCore.ClientState.GetHeadIcon(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormIcon(object form, object icon)
        {
            ((Form)form).Icon = (Icon)icon;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetLoadLastWordsOnOpen(object settings)
        {
            return ((VeldeLia.SystemSettings)settings).LoadLastWordsWhenChatFormOpened;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTbUserTag(object user)
        {
            return ((VeldeLia.TBUser)user).Tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsLastWordsFromMe(object record)
        {
            return ((VeldeLia.LastWordsRecord)record).IsMe;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object GetTbUserShowName(object user)
        {
            return ((VeldeLia.TBUser)user).GetShowName();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetLastWordsSpeakTime(object record)
        {
            return ((VeldeLia.LastWordsRecord)record).SpeakTime;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLastWordsContent(object record)
        {
            return ((VeldeLia.LastWordsRecord)record).ChatBoxContent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlueColor()
        {
            return Color.Blue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetSeaGreenColor()
        {
            return Color.SeaGreen;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunRefreshable(object adBox)
        {
            ((RotatingAds2.RotatingAdBox)adBox).StartRotation();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunViewUpdate(object adLabel)
        {
            ((RotatingAds.RotatingTextAdLabel)adLabel).StartRotation();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetTaskId(object task)
        {
            return ((VeldeLia.Task)task).TaskID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetTaskLastUpdateTime(object task)
        {
            return ((VeldeLia.Task)task).LastUpdateTime;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTaskLastUpdateTime(object task, DateTime time)
        {
            ((VeldeLia.Task)task).LastUpdateTime = time;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal VeldeLia.TaskState GetTaskState(object task)
        {
            return ((VeldeLia.Task)task).TaskState;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetTaskState(object task, VeldeLia.TaskState state)
        {
            ((VeldeLia.Task)task).TaskState = state;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAccountUserId(object account)
        {
            return ((VeldeLia.AccountInfo)account).UserID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetAccountManyCount(object account)
        {
            return ((VeldeLia.AccountInfo)account).GetManyiDu();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatText(object format, object arg)
        {
            return string.Format((string)format, arg);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTextBoxLength(object textBox)
        {
            return ((TextBoxBase)textBox).TextLength;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static TimeSpan SubtractTimes(DateTime left, DateTime right)
        {
            return left - right;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SendCustomizeMessage(object outter, object targetUserId, int informationType, object info, bool post, ESFramework.ActionTypeOnChannelIsBusy action)
        {
            return ((ESPlus.Application.CustomizeInfo.Passive.ICustomizeOutter)outter).Send((string)targetUserId, informationType, (byte[])info, post, action);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool GetControlVisible(object control)
        {
            return ((Control)control).Visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChatDataSnapshot(object handler)
        {
            return ((RoomCommands.RoomCommandHandler)handler).GetCurrentUser();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolItemEnabled(object item, bool value)
        {
            ((ToolStripItem)item).Enabled = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object GetTaskSellerId(object task)
        {
            return ((VeldeLia.Task)task).SelerID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupChatDataByName(object handler, object userId)
        {
            return ((RoomCommands.RoomCommandHandler)handler).GetAccountInfo((string)userId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetAccountRecvTasks(object account)
        {
            return ((VeldeLia.AccountInfo)account).RecvTasks;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBelongRoomUserNick(object room)
        {
            return ((VeldeLia.UserBelongRoom)room).UserNick;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmptyText(object text)
        {
            return string.IsNullOrEmpty((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGetRoomTaskId(object request, long taskId)
        {
            ((VeldeLia.GetUserBelongRoomByTask)request).TaskID = taskId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGetRoomUserId(object request, object userId)
        {
            ((VeldeLia.GetUserBelongRoomByTask)request).UserID = (string)userId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBelongRoomId(object room)
        {
            return ((VeldeLia.UserBelongRoom)room).RoomID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Point GetControlLocation(object control)
        {
            return ((Control)control).Location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int GetControlWidth2(object control)
        {
            return ((Control)control).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetControlLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoomName(object room)
        {
            return ((VeldeLia.Room)room).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoomExternalId(object room)
        {
            return ((VeldeLia.Room)room).ExternalID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoomId(object room)
        {
            return ((VeldeLia.Room)room).RoomID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatTextWithTwoArgs(object format, object arg0, object arg1)
        {
            return string.Format((string)format, arg0, arg1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatTwoStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertValueToDisplay(object value)
        {
            return ClientCore.ClientState.GetUserImage(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackgroundImage(object control, object image)
        {
            ((Control)control).BackgroundImage = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertValueToText(object value)
        {
            return ClientCore.ClientState.GetHeadImage(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ZenroNex.UserStatus GetTbUserStatus(object user)
        {
            return ((VeldeLia.TBUser)user).UserStatus;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object StatusToText(ZenroNex.UserStatus status)
        {
            return ClientCore.ClientState.GetStatusImage(status);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsTbUserOfflineOrHidden(object user)
        {
            return ((VeldeLia.TBUser)user).OfflineOrHide;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object StatusToDisplay(ZenroNex.UserStatus status)
        {
            return ClientCore.ClientState.GetStatusText(status);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolTipText(object toolTip, object control, object text)
        {
            ((ToolTip)toolTip).SetToolTip((Control)control, (string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTbUserSignature(object user)
        {
            return ((VeldeLia.TBUser)user).Signature;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTbUserLoginCountry(object user)
        {
            return ((VeldeLia.TBUser)user).LoginCountry;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageBox(object text)
        {
            return MessageBoxEx.Show((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseForm2(object form)
        {
            ((Form)form).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int GetControlLeft(object control)
        {
            return ((Control)control).Left;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int GetControlTop(object control)
        {
            return ((Control)control).Top;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int GetFormTop(object control)
        {
            return ((Control)control).Top;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int GetControlHeight(object control)
        {
            return ((Control)control).Height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetFormLocation(object form, Point location)
        {
            ((Form)form).Location = location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InsertDefaultEmotion2(object chatBox, uint emotionIndex)
        {
            ((ZenroNex.Controls.ChatBox)chatBox).InsertDefaultEmotion(emotionIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsControlFocused(object control)
        {
            return ((Control)control).Focused;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FlashChatWindow(object form)
        {
            ZenroNex.Controls.JustHelper.FlashChatWindow((Form)form);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConverterDefault()
        {
            return ClientCore.ClientState.GetUiInvoker();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long ReadInt64FromBytes(object buffer, int startIndex)
        {
            return BitConverter.ToInt64((byte[])buffer, startIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTaskCount(object tasks)
        {
            return ((List<VeldeLia.Task>)tasks).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOfflineFileName(object contract)
        {
            return ((VeldeLia.OfflineFileResultNotifyContract)contract).FileName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsOfflineFileAccepted(object contract)
        {
            return ((VeldeLia.OfflineFileResultNotifyContract)contract).Accept;
        }
    }
}
