using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using SOLTADEX.Passive;

using VeldeLia.Models;
using VeldeLia;
using System.Windows.Forms;
using System.Threading;
using ZenroNex.Controls;

using MicrophoneChat;
using MemberModels;
using TalkControls;
using VeldeLia.TaskCtrls;
using SOLTADEX.Passive.MultiChat;

using Resources3;
using RoomCommands;
using Bootstrap5;



namespace App.Ui2
{
    internal partial class ChatWorkspace : WorkSpace
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Start(object state)
        {
            InvokeOnControl(this, new ThreadStart(UpdateStatusText));
            // Passing -1 for both due time and period is Timeout.Infinite, which stops the timer
            // so this callback does not fire again.
            ChangeTimer(speakTimer, -1, -1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateAudioSession(object state)
        {
            // This loop never returns. Each pass handles pending rejoin and rebuild requests, then
            // polls the member sessions, then sleeps.
            while (true)
            {
                if (speakRequested)
                {
                    // The flag is cleared before the rejoin work, so a request raised while this
                    // pass is leaving or joining is kept for the next pass rather than lost.
                    speakRequested = false;
                    try
                    {
                        IMultimediaManager manager = (IMultimediaManager)GetHandleValue(GetMainForm());
                        // A failure while leaving the old group is swallowed on purpose, so the
                        // new manager is still stored and the join below still runs.
                        try
                        {
                            if (chatGroup != null)
                            {
                                ExitChatGroup(GetChatGroupEntrance(multimediaManager), SOLTADEX.Contracts.ChatType.Audio, GetGroupId(chatGroup));
                                InvokeOnControl(this, new ThreadStart(DetachHandlers));
                            }
                        }
                        catch
                        {
                        }
                        multimediaManager = manager;
                        if (multimediaManager != null)
                        {
                            // The group id is the current sub-room id, so each sub-room has its
                            // own audio group. A manager that is null skips the join and leaves
                            // handlers unattached.
                            chatGroup = JoinChatGroup(GetChatGroupEntrance(multimediaManager), SOLTADEX.Contracts.ChatType.Audio, GetSubRoomId(GetSubRoomSetting(GetClient())));
                            BeginInvokeOnControl(this, new ThreadStart(AttachHandlers));
                        }
                    }
                    catch
                    {
                    }
                }
                // Runs once per successful AttachHandlers, because the flag is reset here and only
                // set again there.
                if (audioEnabled)
                {
                    audioEnabled = false;
                    try
                    {
                        // Cleared first so members of a previously joined group do not remain. If
                        // chatGroup is null, the cast call below throws, the exception is caught,
                        // and the list stays empty.
                        ClearChatUnits(memberEntries);
                        foreach (IChatUnit unit in ((IChatGroup)chatGroup).GetOtherMembers())
                        {
                            // Each other member of the group is paired with the room entry found
                            // under the same member id.
                            ChatUnitAudioBinding entry = new ChatUnitAudioBinding(unit, (TaskNode)GetMemberByKey(GetClient(), GetMemberId(unit)), (string)GetMemberId(unit));
                            memberEntries.Add(entry);
                        }
                    }
                    catch
                    {
                    }
                }
                try
                {
                    bool changed = false;
                    // The count is re-read on every iteration, so the bound follows the current
                    // list.
                    for (int i = 0; i < GetChatUnitCount(memberEntries); i++)
                    {
                        if (IsSessionOpen(GetChatUnitSession(memberEntries[i])))
                        {
                            if (!IsSessionActive(GetChatUnitSession(memberEntries[i])))
                            {
                                SetSessionSpeaking(GetChatUnitSession(memberEntries[i]), false);
                            }
                            SetSessionActive(GetChatUnitSession(memberEntries[i]), false);
                            // Any open session marks the pass as changed. The room view is then
                            // refreshed once per pass, however many members matched.
                            changed = true;
                        }
                    }
                    if (changed)
                    {
                        // The refresh is posted once per pass rather than per member.
                        BeginInvokeOnControl(this, new ThreadStart(LoadRoomSettings));
                    }
                }
                catch
                {
                }
                // The 300 ms sleep bounds how quickly requests are noticed and caps view refreshes
                // at about three per second.
                SleepThread(300);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateStatusText()
        {
            // Switches off the meter and audio output, then sets the label from the string table.
            SetDecibelWorking(decibelMeter, false);
            SetOutputAudio(multimediaManager, false);
            SetControlText(queueLabel, Resources3.StringTable.GetString(47616));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DetachHandlers()
        {
            // The level meters are stopped before the capture and playback events are
            // unsubscribed.
            SetDecibelWorking(decibelMeter, false);
            SetDecibelWorking(cameraToggle, false);
            ((IMultimediaManager)multimediaManager).AudioCaptured -= WriteReceived;
            ((IMultimediaManager)multimediaManager).AudioPlayed -= WriteOutput;
            SetOutputAudio(multimediaManager, false);
            ((IChatGroup)chatGroup).SomeoneJoin -= AddChatEntry;
            ((IChatGroup)chatGroup).SomeoneExit -= HandleEmptyText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AttachHandlers()
        {
            // Exceptions are swallowed so a failed attach does not escape from the posted call.
            try
            {
                // Records the sub-room id that was current when the handlers were attached.
                currentSpeaker = GetSubRoomId(GetSubRoomSetting(GetClient()));
                SetDecibelWorking(decibelMeter, true);
                SetDecibelWorking(cameraToggle, true);
                ((IMultimediaManager)multimediaManager).AudioCaptured += WriteReceived;
                ((IMultimediaManager)multimediaManager).AudioPlayed += WriteOutput;
                ((IChatGroup)chatGroup).SomeoneJoin += AddChatEntry;
                ((IChatGroup)chatGroup).SomeoneExit += HandleEmptyText;
                // This is set only after every subscription above succeeds. If any step throws,
                // the member list on the worker loop is not rebuilt.
                audioEnabled = true;
                SetDecibelWorking(decibelMeter, false);
                SetOutputAudio(multimediaManager, false);
            }
            catch
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadRoomSettings()
        {
            RefreshTarget(GetDataSource(GetClient()));
        }

        /// <summary>
        /// A static member cannot call base.OnLoad, so RaiseOnLoad reaches it through this instance
        /// method.
        /// </summary>
        private void RaiseBaseOnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeFramework()
        {
            StartupHelper.Run2();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BindPropertyChanged(object model, object handler)
        {
            ((ModelBaseCore<RoomCommandHandler>)model).PropertyChanged += (PropertyChangedEventHandler)handler;
        }

        /// <summary>
        /// Like the other helpers here, this casts its object argument. A wrong type throws
        /// InvalidCastException, and a null that reaches a member access throws
        /// NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool QueueWorkItem(object callback)
        {
            // Returns true when the item is queued. A null callback throws ArgumentNullException.
            return ThreadPool.QueueUserWorkItem((WaitCallback)callback);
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
        internal static UserStateInRoomCmd GetUserStateCmd(object state)
        {
            return ((SetUserStateBool)state).Cmd;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRecvId(object state)
        {
            return ((SetUserStateBool)state).RecvID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoomKey(object handler)
        {
            return ((RoomCommandHandler)handler).GetCurrentUser();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTbUserId(object user)
        {
            return ((TBUser)user).UserID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object left, object right)
        {
            // The string == operator treats two nulls as equal and never throws on null.
            return (string)left == (string)right;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringValueEquals(object left, object right)
        {
            // Unlike StringEquals, this throws NullReferenceException when left is null.
            return ((string)left).Equals((string)right);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ChangeTimer(object timer, int dueTime, int period)
        {
            // -1 for either argument means Timeout.Infinite. The result reports whether the timer
            // was updated.
            return ((System.Threading.Timer)timer).Change(dueTime, period);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPropertyName(object args)
        {
            return ((PropertyChangedEventArgs)args).PropertyName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoomCode(object handler)
        {
            return ((RoomCommandHandler)handler).ActionCommand;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BindCommand(object command, object eventName, object target)
        {
            VeldeLia.Models.BindingHelper.BindEvent((ICommand)command, (string)eventName, target);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoomTag(object handler)
        {
            return ((RoomCommandHandler)handler).CreateCommand29();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RaiseOnLoad(object control, object args)
        {
            ((ChatWorkspace)control).RaiseBaseOnLoad((EventArgs)args);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSerializer()
        {
            return ESPlus.Serialization.CompactPropertySerializer.Default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBelongUserId(object belong)
        {
            return ((UserBelongRoom)belong).UserID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSubRoomSetting(object handler)
        {
            return ((RoomCommandHandler)handler).SubRoomSeting;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSubRoomId(object subRoom)
        {
            return ((SubRoom)subRoom).SubRoomID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringNotEquals(object left, object right)
        {
            // Null-safe like StringEquals: null compared with a non-null string yields true.
            return (string)left != (string)right;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoomOwner(object handler)
        {
            return ((RoomCommandHandler)handler).GetRoom();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoomExternalId(object room)
        {
            return ((Room)room).ExternalID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmptyString(object text)
        {
            // True for both null and the empty string.
            return string.IsNullOrEmpty((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoomId(object room)
        {
            return ((Room)room).RoomID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoomName(object room)
        {
            return ((Room)room).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatString(object format, object arg0, object arg1)
        {
            // Throws FormatException if the format refers to an index above 1, and
            // ArgumentNullException if the format is null.
            return string.Format((string)format, arg0, arg1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject()
        {
            return VeldeLia.Properties.Resources.LoadBitmap11();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackgroundImage(object control, object image)
        {
            ((Control)control).BackgroundImage = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChatGroupEntrance(object manager)
        {
            return ((IMultimediaManager)manager).ChatGroupEntrance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object JoinChatGroup(object entrance, SOLTADEX.Contracts.ChatType chatType, object groupId)
        {
            // The group id must be a string. Any other type throws InvalidCastException before
            // Join is called.
            return ((IChatGroupEntrance)entrance).Join(chatType, (string)groupId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDecibelWorking(object displayer, bool working)
        {
            ((DecibelDisplayer)displayer).Working = working;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOutputAudio(object manager, bool output)
        {
            ((IMultimediaManager)manager).OutputAudio = output;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGroupId(object group)
        {
            return ((IChatGroup)group).GroupID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExitChatGroup(object entrance, SOLTADEX.Contracts.ChatType chatType, object groupId)
        {
            ((IChatGroupEntrance)entrance).Exit(chatType, (string)groupId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoomSnapshot(object handler)
        {
            return ((RoomCommandHandler)handler).GetUserBelongRoom2();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsManager(object belong)
        {
            return ((UserBelongRoom)belong).IsMgr();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsVisitorNoSendPic(object subRoom)
        {
            return ((SubRoom)subRoom).IsVisitorNoSendPic;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static MemberVIP GetMemberVip(object belong)
        {
            return ((UserBelongRoom)belong).MemberVip;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static TalkMode GetTalkMode(object subRoom)
        {
            return ((SubRoom)subRoom).TalkMode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNoSpeech(object belong)
        {
            return ((UserBelongRoom)belong).IsNoSpeek;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object control, bool visible)
        {
            ((Control)control).Visible = visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsF2Room(object handler)
        {
            return ((RoomCommandHandler)handler).IsF2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFreeSpeek(object handler, bool freeSpeek)
        {
            ((RoomCommandHandler)handler).IsFreeSpeek = freeSpeek;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IntPtr GetControlHandle(object control)
        {
            // Reading Handle creates the window handle if it does not exist yet.
            return ((Control)control).Handle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point GetControlLocation(object control)
        {
            return ((Control)control).Location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlHeight(object control)
        {
            return ((Control)control).Height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSubRoomNotice(object subRoom)
        {
            return ((SubRoom)subRoom).Notice;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsUseSpeaker(object handler)
        {
            return ((RoomCommandHandler)handler).IsUseSpeaker;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxChecked(object checkBox, bool isChecked)
        {
            ((CheckBox)checkBox).Checked = isChecked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshView(object view)
        {
            ((TalkWorkspace)view).UpdateTalkState();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisplayAudioData4(object displayer, object data)
        {
            ((DecibelDisplayer)displayer).DisplayAudioData((byte[])data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMemberId(object unit)
        {
            return ((IChatUnit)unit).MemberID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMemberByKey(object handler, object key)
        {
            return ((RoomCommandHandler)handler).FindItem((string)key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMainForm()
        {
            return RoomCommandHandler.GetInstance();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHandleValue(object handler)
        {
            return ((RoomCommandHandler)handler).CreateMultimediaManager();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeOnControl(object control, object method)
        {
            return ((Control)control).Invoke((Delegate)method);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BeginInvokeOnControl(object control, object method)
        {
            return ((Control)control).BeginInvoke((Delegate)method);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SleepThread(int milliseconds)
        {
            Thread.Sleep(milliseconds);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearChatUnits(object list)
        {
            ((System.Collections.Generic.List<ChatUnitAudioBinding>)list).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetChatUnitCount(object list)
        {
            return ((System.Collections.Generic.List<ChatUnitAudioBinding>)list).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChatUnitSession(object binding)
        {
            return (ChatUnitAudioBinding)binding;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSessionOpen(object session)
        {
            return ((ChatUnitAudioBinding)session).Speaking;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSessionActive(object session)
        {
            return ((ChatUnitAudioBinding)session).Active;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSessionSpeaking(object session, bool speaking)
        {
            ((ChatUnitAudioBinding)session).Speaking = speaking;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSessionActive(object session, bool active)
        {
            ((ChatUnitAudioBinding)session).Active = active;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataSource(object handler)
        {
            return ((RoomCommandHandler)handler).SubRoomItems();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshTarget(object control)
        {
            if (control != null) ((Control)control).Invalidate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshMainForm(object handler)
        {
            RefreshTarget(GetDataSource(handler));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlWidth(object control)
        {
            return ((Control)control).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlWidth(object control, int width)
        {
            ((Control)control).Width = width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CopyTextToClipboard(object text)
        {
            Clipboard.SetText((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatText(object format, object[] args)
        {
            return string.Format((string)format, args);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSubRoomId2(object belong)
        {
            return ((UserBelongRoom)belong).GetCurSubRoomID();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowTooltip(object toolTip, object text, object control)
        {
            ((ToolTip)toolTip).Show((string)text, (IWin32Window)control);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowDropDownAt(object menu, object control, Point position)
        {
            ((ContextMenuStrip)menu).Show((Control)control, position);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point ToClientPoint(object control, Point point)
        {
            return ((Control)control).PointToClient(point);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point GetMouseScreenPosition()
        {
            return Control.MousePosition;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMuted(object manager, bool mute)
        {
            if (manager != null) ((IMultimediaManager)manager).Mute = mute;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsF2(object handler, bool value)
        {
            ((RoomCommandHandler)handler).IsF2 = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UnsubscribePropertyChanged(object model, object handler)
        {
            ((ModelBaseCore<RoomCommandHandler>)model).PropertyChanged -= (PropertyChangedEventHandler)handler;
        }

        // The lost layout steps of UpdateLayout: the room header, then the speak state.
        private void PrepareMembers()
        {
            RefreshRoomInfo();
        }

        private void PrepareControls()
        {
            RefreshSpeakState();
        }

        // Undoes what the constructor and AttachMultimediaManager set up.
        private void ReleaseResources()
        {
            if (speakTimer != null)
            {
                ((System.Threading.Timer)speakTimer).Dispose();
            }
            try
            {
                DetachMultimediaManager();
            }
            catch
            {
            }
        }
    }
}
