using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using AssetLoading;
using Counters;
using DoudizhuTable;
using ESPlus.Serialization;
using ImageLibrary;
using ImageStrip;
using Lists;
using VeldeLia;
using Packets2;
using Resolution;
using RoomCommands;
using Scheduling;

namespace App.Ui
{
    internal partial class MainForm : Form
    {
        /// <summary>
        /// Every helper below casts its object arguments to the named type. A wrong type throws
        /// InvalidCastException, and a null target throws NullReferenceException once its member is
        /// used.
        /// </summary>
        internal static void InitializeRuntime()
        {
            Bootstrap5.StartupHelper.Run2();
        }

        internal static void SelectControl(object f)
        {
            ((Control)f).Select();
        }

        /// <summary>
        /// The flag is static, so it switches the cross-thread check for every control in the
        /// process, not only this form.
        /// </summary>
        internal static void SetCrossThreadCheck(bool b)
        {
            Control.CheckForIllegalCrossThreadCalls = b;
        }

        internal static object CreateSessionToken()
        {
            return RoomCommandHandler.GetInstance();
        }

        /// <summary>
        /// Reads four bytes from startIndex in the machine's byte order; on a little-endian machine
        /// the bytes 1,0,0,0 give 1. startIndex must leave at least four bytes in the array, or it
        /// throws.
        /// </summary>
        internal static int ReadInt32FromBytes(object obj, int startIndex)
        {
            return BitConverter.ToInt32((byte[])obj, startIndex);
        }

        internal static object GetDefaultSerializer()
        {
            return CompactPropertySerializer.Default;
        }

        internal static object FindPlayerByUserId(object _DDZZhuoItem, object _UserID)
        {
            return ((DDZZhuoItem)_DDZZhuoItem).GetDDZUserItemByUserID((string)_UserID);
        }

        internal static object GetPlayerNick(object _DDZUserItem)
        {
            return ((DDZUserItem)_DDZUserItem).Nick;
        }

        internal static object GetPlayerUserId(object _DDZUserItem)
        {
            return ((DDZUserItem)_DDZUserItem).UserID;
        }

        /// <summary>
        /// Only {0} and {1} have arguments; a higher placeholder throws FormatException, and a null
        /// argument shows as empty text.
        /// </summary>
        internal static object FormatText(object str, object obj1, object obj2)
        {
            return string.Format((string)str, obj1, obj2);
        }

        /// <summary>
        /// Local time, which can jump at daylight-saving changes.
        /// </summary>
        internal static DateTime GetCurrentTime()
        {
            return DateTime.Now;
        }

        internal static Color GetHighlightColor()
        {
            return Color.Blue;
        }

        internal static object GetTableRoomId(object _DDZZhuoItem)
        {
            return ((DDZZhuoItem)_DDZZhuoItem).DDZRoomID;
        }

        internal static object GetPlayerRoomId(object _DDZUserItem)
        {
            return ((DDZUserItem)_DDZUserItem).DDZRoomID;
        }

        /// <summary>
        /// Ordinal, case-sensitive comparison in which two nulls count as equal.
        /// </summary>
        internal static bool IsDifferentString(object str1, object str2)
        {
            return (string)str1 != (string)str2;
        }

        internal static int GetTableIndex(object _DDZZhuoItem)
        {
            return ((DDZZhuoItem)_DDZZhuoItem).ZhuoIndex;
        }

        internal static int GetPlayerTableIndex(object _DDZUserItem)
        {
            return ((DDZUserItem)_DDZUserItem).ZhuoIndex;
        }

        internal static int GetPlayerSeatIndex(object _DDZUserItem)
        {
            return ((DDZUserItem)_DDZUserItem).SeatIndex;
        }

        internal static void AssignPlayerToSeat(object _DDZZhuoItem, int index, object _DDZUserItem)
        {
            ((DDZZhuoItem)_DDZZhuoItem).SetDDZUserItemBySeatIndex(index, (DDZUserItem)_DDZUserItem);
        }

        internal static int ReadPendingCount(object _PageView)
        {
            return ((PageView)_PageView).GetPosition();
        }

        internal static object GetJoinExitRoomId(object _JionOrExitHSZhuoPacket)
        {
            return ((JionOrExitHSZhuoPacket)_JionOrExitHSZhuoPacket).HSRoomID;
        }

        internal static int GetJoinExitTableIndex(object _JionOrExitHSZhuoPacket)
        {
            return ((JionOrExitHSZhuoPacket)_JionOrExitHSZhuoPacket).ZhuoIndex;
        }

        internal static int GetJoinExitSeatIndex(object _JionOrExitHSZhuoPacket)
        {
            return ((JionOrExitHSZhuoPacket)_JionOrExitHSZhuoPacket).SeatIndex;
        }

        internal static object FindPlayerBySeat(object _DDZZhuoItem, int seatIndex)
        {
            return ((DDZZhuoItem)_DDZZhuoItem).GetDDZUserItemBySeatIndex(seatIndex);
        }

        /// <summary>
        /// Same rule as IsDifferentString: ordinal, case-sensitive, and null equals null.
        /// </summary>
        internal static bool IsSameString(object str1, object str2)
        {
            return (string)str1 == (string)str2;
        }

        /// <summary>
        /// Later players move down one place; an index outside 0 to Count-1 throws.
        /// </summary>
        internal static void RemovePlayerAt(object _List, int index)
        {
            ((List<DDZUserItem>)_List).RemoveAt(index);
        }

        /// <summary>
        /// The list must be a List&lt;DDZUserItem&gt;; an ArrayList fails the cast.
        /// </summary>
        internal static int GetPlayerCount(object _List)
        {
            return ((List<DDZUserItem>)_List).Count;
        }

        internal static void SetPlayerState(object _DDZUserItem, DDZState state)
        {
            ((DDZUserItem)_DDZUserItem).DDZState = state;
        }

        /// <summary>
        /// The first argument is cast to DDZZhuoItem, so it must be the table whatever its
        /// parameter name says; the second is the player.
        /// </summary>
        internal static void AddPlayerToTable(object _DDZUserItem, object userItem)
        {
            ((DDZZhuoItem)_DDZUserItem).AddDDZUserItem((DDZUserItem)userItem);
        }

        internal static void AttachPlayer(object _PageView, object _DDZUserItem)
        {
            ((PageView)_PageView).SetCurrentUser((DDZUserItem)_DDZUserItem);
        }

        internal static object ReadCurrentItem(object _PageView)
        {
            return ((PageView)_PageView).GetLayout();
        }

        internal static int ReadStateCode(object _ListRow)
        {
            return ((ListRow)_ListRow).GetMode();
        }

        internal static void HandleUserEnter(object _DoudizhuSeatPanel, object _DDZUserItem)
        {
            ((DoudizhuSeatPanel)_DoudizhuSeatPanel).User = (DDZUserItem)_DDZUserItem;
        }

        internal static void HandleIncomingPacket(object _DoudizhuSeatPanel, object _PageView)
        {
            ((DoudizhuSeatPanel)_DoudizhuSeatPanel).View = (PageView)_PageView;
        }

        internal static void HandleTableUpdate(object _DoudizhuSeatPanel, object _DDZZhuoItem)
        {
            ((DoudizhuSeatPanel)_DoudizhuSeatPanel).Table = (DDZZhuoItem)_DDZZhuoItem;
        }

        internal static object CreateNewSession()
        {
            return AssetHub.Images;
        }

        internal static object ReadNextValue(object _GameImages)
        {
            return ((GameImages)_GameImages).ImageSlot6;
        }

        internal static void ApplyBackgroundImage(object _Control, object image)
        {
            ((Control)_Control).BackgroundImage = (Image)image;
        }

        internal static int ReadBufferLength(object _Multiplier)
        {
            return ((Multiplier)_Multiplier).GetCounter();
        }

        internal static void SetIndexValue(object _Multiplier, int value)
        {
            ((Multiplier)_Multiplier).SetCounter(value);
        }

        /// <summary>
        /// Null arguments become empty text and the rest use ToString, so 3, "-" and null give
        /// "3-".
        /// </summary>
        internal static object ConcatThreeObjects(object obj1, object obj2, object obj3)
        {
            return string.Concat(obj1, obj2, obj3);
        }

        internal static void SetCaptionText(object _Control, object text)
        {
            ((Control)_Control).Text = (string)text;
        }

        internal static void SetPacketValue(object _WorkflowRunner, int stage)
        {
            ((WorkflowRunner)_WorkflowRunner).SetStage(stage);
        }

        internal static object ReadRawValue(object _GameImages)
        {
            return ((GameImages)_GameImages).ImageSlot1;
        }

        internal static void DispatchEvent(object image)
        {
            ImageRecord.SetSharedImage(image);
        }

        internal static object ConcatTwoObjects(object obj1, object obj2)
        {
            return string.Concat(obj1, obj2);
        }

        /// <summary>
        /// The result lies in 0 to maxValue-1; Next(3) gives 0, 1 or 2. A maxValue of 0 gives 0,
        /// and a negative one throws.
        /// </summary>
        internal static int GetRandomNumber(object _Random, int maxValue)
        {
            return ((Random)_Random).Next(maxValue);
        }

        internal static void SetLimitValue(object _ImageRecord, int slot)
        {
            ((ImageRecord)_ImageRecord).SetSlot(slot);
        }

        internal static int ReadCounterValue(object _ImageRecord)
        {
            return ((ImageRecord)_ImageRecord).GetSlot();
        }

        internal static void ApplyLayoutRect(object _Control, int x, int y, int width, int height)
        {
            ((Control)_Control).SetBounds(x, y, width, height);
        }

        internal static object CreateDefaultSource()
        {
            return ImageRecord.CreateDefault();
        }

        internal static void ApplyImageLayout(object _Control, ImageLayout layout)
        {
            ((Control)_Control).BackgroundImageLayout = layout;
        }

        internal static object GetChildControls(object _Control)
        {
            return ((Control)_Control).Controls;
        }

        /// <summary>
        /// A control added here leaves any parent it had before.
        /// </summary>
        internal static void AddChildControl(object _ControlCollection, object control)
        {
            ((Control.ControlCollection)_ControlCollection).Add((Control)control);
        }

        internal static object ReadNextItem(object _WorkflowRunner)
        {
            return ((WorkflowRunner)_WorkflowRunner).GetPending();
        }

        /// <summary>
        /// Returns the index the item was stored at, which equals the Count before the call.
        /// </summary>
        internal static int AppendToList(object _ArrayList, object item)
        {
            return ((ArrayList)_ArrayList).Add(item);
        }

        /// <summary>
        /// Each call adds another subscription, so attaching the same handler twice runs it twice
        /// per click.
        /// </summary>
        internal static void AttachClickHandler(object _Control, object handler)
        {
            ((Control)_Control).Click += (EventHandler)handler;
        }

        internal static object GetListItem(object _ArrayList, int index)
        {
            return ((ArrayList)_ArrayList)[index];
        }

        internal static int ReadSlotCount(object _ImageRecord)
        {
            return ((ImageRecord)_ImageRecord).GetColumn();
        }

        /// <summary>
        /// The index must already exist; this cannot grow the list.
        /// </summary>
        internal static void SetListItem(object _ArrayList, int index, object item)
        {
            ((ArrayList)_ArrayList)[index] = item;
        }

        internal static int GetListLength(object _ArrayList)
        {
            return ((ArrayList)_ArrayList).Count;
        }

        internal static object ReadPendingItem(object _WorkflowRunner)
        {
            return ((WorkflowRunner)_WorkflowRunner).GetCompleted();
        }

        internal static object ProcessBatchAtIndex(object _PatternMatcher, int count, object list)
        {
            return ((Batching.PatternMatcher)_PatternMatcher).SplitGroups(count, (ArrayList)list);
        }

        internal static object ProcessBatch(object _PatternMatcher, object list)
        {
            return ((Batching.PatternMatcher)_PatternMatcher).ToIntArray((ArrayList)list);
        }

        internal static void ClearList(object _ArrayList)
        {
            ((ArrayList)_ArrayList).Clear();
        }

        internal static int ReadTotalCount(object _WorkflowRunner)
        {
            return ((WorkflowRunner)_WorkflowRunner).GetStage();
        }

        /// <summary>
        /// Changes the z-order only among siblings in the same parent.
        /// </summary>
        internal static void MoveControlToFront(object _Control)
        {
            ((Control)_Control).BringToFront();
        }

        internal static void SetLeftPosition(object _Control, int left)
        {
            ((Control)_Control).Left = left;
        }

        internal static void SetTopPosition(object _Control, int top)
        {
            ((Control)_Control).Top = top;
        }

        /// <summary>
        /// The array's length and element type must match the size of the field data, which is
        /// copied in raw.
        /// </summary>
        internal static void FillArrayFromResource(object array, RuntimeFieldHandle fieldHandle)
        {
            RuntimeHelpers.InitializeArray((Array)array, fieldHandle);
        }

        /// <summary>
        /// Blocks the calling thread; on the UI thread the window stops painting and taking input
        /// for that long. Zero gives up the rest of the time slice and -1 waits forever.
        /// </summary>
        internal static void DelayMilliseconds(int milliseconds)
        {
            Thread.Sleep(milliseconds);
        }

        internal static int GetLeftPosition(object _Control)
        {
            return ((Control)_Control).Left;
        }

        internal static int GetTopPosition(object _Control)
        {
            return ((Control)_Control).Top;
        }

        internal static void SetWidthValue(object _Control, int width)
        {
            ((Control)_Control).Width = width;
        }

        internal static void SetHeightValue(object _Control, int height)
        {
            ((Control)_Control).Height = height;
        }

        internal static object ReadCurrentPacket(object _ImageRecord)
        {
            return ((ImageRecord)_ImageRecord).GetPicture();
        }

        /// <summary>
        /// Invoke blocks until the delegate has run on the thread that owns the control, then
        /// returns the delegate's result; an exception thrown there is rethrown to the caller. The
        /// control's handle must already exist. A UI thread blocked in WaitForThread on the calling
        /// worker would keep this from ever returning.
        /// </summary>
        internal static object InvokeOnUiThread(object _Control, object method, object args)
        {
            return ((Control)_Control).Invoke((Delegate)method, (object[])args);
        }

        internal static void SetActiveFlag(object _WorkflowRunner, bool value)
        {
            ((WorkflowRunner)_WorkflowRunner).SetIsReady(value);
        }

        internal static void ApplyTableIndex(object _Multiplier, int scale)
        {
            ((Multiplier)_Multiplier).SetScale(scale);
        }

        internal static void SetVisibility(object _Control, bool visible)
        {
            ((Control)_Control).Visible = visible;
        }

        /// <summary>
        /// Raises ThreadAbortException inside the target thread; its finally blocks still run
        /// before it ends.
        /// </summary>
        internal static void AbortThread(object _Thread)
        {
            ((Thread)_Thread).Abort();
        }

        internal static void ApplySizeValue(object _Control, Size size)
        {
            ((Control)_Control).Size = size;
        }

        /// <summary>
        /// A Thread can be started only once; a second call throws ThreadStateException.
        /// </summary>
        internal static void StartThread(object _Thread)
        {
            ((Thread)_Thread).Start();
        }

        /// <summary>
        /// Blocks with no timeout until the thread ends, so it never returns for a thread that
        /// loops forever.
        /// </summary>
        internal static void WaitForThread(object _Thread)
        {
            ((Thread)_Thread).Join();
        }

        internal static bool IsReadyFlag(object _WorkflowRunner)
        {
            return ((WorkflowRunner)_WorkflowRunner).GetIsReady();
        }

        /// <summary>
        /// A suspended thread stays stopped until Thread.Resume is called on it; a thread that is
        /// not running throws ThreadStateException.
        /// </summary>
        internal static void SuspendThread(object _Thread)
        {
            ((Thread)_Thread).Suspend();
        }

        internal static object GetCaptionText(object _Control)
        {
            return ((Control)_Control).Text;
        }

        internal static object JoinTwoStrings(object str1, object str2)
        {
            return string.Concat((string)str1, (string)str2);
        }

        internal static int ReadHeaderLength(object _Multiplier)
        {
            return ((Multiplier)_Multiplier).GetMultiplier();
        }

        internal static object ReadLastItem(object _WorkflowRunner)
        {
            return ((WorkflowRunner)_WorkflowRunner).GetLastItem();
        }

        /// <summary>
        /// Two PatternMatcher types are used here. ResultCode and CheckArrayList take
        /// ArrayPatterns.PatternMatcher, while SplitGroups, ToIntArray, CollectMatches,
        /// StoreIntArray and ExtractPairs take Batching.PatternMatcher, so one object does not fit
        /// both sets.
        /// </summary>
        internal static int ReadSessionCount(object _PatternMatcher)
        {
            return ((ArrayPatterns.PatternMatcher)_PatternMatcher).ResultCode;
        }

        internal static object ProcessMergedBatch(object _PatternMatcher, int count, object list1, object list2)
        {
            return ((Batching.PatternMatcher)_PatternMatcher).CollectMatches(count, (ArrayList)list1, (ArrayList)list2);
        }

        /// <summary>
        /// Shallow copy: the new list holds the same item objects as the old one.
        /// </summary>
        internal static object CloneList(object _ArrayList)
        {
            return ((ArrayList)_ArrayList).Clone();
        }

        internal static void LoadPlayers(object _WorkflowRunner, object list)
        {
            ((WorkflowRunner)_WorkflowRunner).SetFailed((ArrayList)list);
        }

        internal static object ResolvePlayers(object _SequenceBuilder, object list)
        {
            return ((SequenceBuilder)_SequenceBuilder).Transform((ArrayList)list);
        }

        internal static bool ContainsPlayers(object _PatternMatcher, object list)
        {
            return ((ArrayPatterns.PatternMatcher)_PatternMatcher).CheckArrayList((ArrayList)list);
        }

        /// <summary>
        /// Modal; blocks the calling thread until the user closes the box.
        /// </summary>
        internal static DialogResult ShowMessage(object text)
        {
            return MessageBox.Show((string)text);
        }

        internal static object ReorderList(object _PatternMatcher, object list)
        {
            return ((Batching.PatternMatcher)_PatternMatcher).StoreIntArray((ArrayList)list);
        }

        internal static object FilterList(object _PatternMatcher, object list)
        {
            return ((Batching.PatternMatcher)_PatternMatcher).ExtractPairs((ArrayList)list);
        }

        internal static void SetRemainingCount(object _PatternMatcher, int value)
        {
            ((ArrayPatterns.PatternMatcher)_PatternMatcher).ResultCode = value;
        }

        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyTextColor(object _Control, Color color)
        {
            ((Control)_Control).ForeColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color OrangeTone()
        {
            return Color.Orange;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color TomatoTone()
        {
            return Color.Tomato;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseWindow(object _Form)
        {
            ((Form)_Form).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsAltPressed(object _KeyEventArgs)
        {
            return ((KeyEventArgs)_KeyEventArgs).Alt;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Keys ReadPressedKey(object _KeyEventArgs)
        {
            return ((KeyEventArgs)_KeyEventArgs).KeyCode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MarkKeyHandled(object _KeyEventArgs, bool handled)
        {
            ((KeyEventArgs)_KeyEventArgs).Handled = handled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static MouseButtons ReadClickedButton(object _MouseEventArgs)
        {
            return ((MouseEventArgs)_MouseEventArgs).Button;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsControlVisible(object _Control)
        {
            return ((Control)_Control).Visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object JoinObjects(object[] parts)
        {
            return string.Concat(parts);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object JoinStrings(string[] parts)
        {
            return string.Concat(parts);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int MeasureText(object text)
        {
            return ((string)text).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCaretPosition(object _TextBoxBase, int position)
        {
            ((TextBoxBase)_TextBoxBase).SelectionStart = position;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ScrollToCaretView(object _TextBoxBase)
        {
            ((TextBoxBase)_TextBoxBase).ScrollToCaret();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ReadControlX(object _Control)
        {
            return ((Control)_Control).Left;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ReadControlY(object _Control)
        {
            return ((Control)_Control).Top;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlX(object _Control, int left)
        {
            ((Control)_Control).Left = left;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlY(object _Control, int top)
        {
            ((Control)_Control).Top = top;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadBackdropImage(object _Control)
        {
            return ((Control)_Control).BackgroundImage;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadControlLabel(object _Control)
        {
            return ((Control)_Control).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IntPtr ReadWindowHandle(object _Control)
        {
            return ((Control)_Control).Handle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseResource(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeWorker(object _Thread)
        {
            ((Thread)_Thread).Resume();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult RunDialog(object _Form)
        {
            return ((Form)_Form).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTimerRunning(object _Timer, bool enabled)
        {
            ((System.Windows.Forms.Timer)_Timer).Enabled = enabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TextEquals(object left, object right)
        {
            return (string)left == (string)right;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridItem(object grid, int row, int column)
        {
            return ((Array)grid).GetValue(row, column);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridItem(object grid, int row, int column, object item)
        {
            ((Array)grid).SetValue(item, row, column);
        }

        internal static object LoadDataItems(object _WorkflowRunner)
        {
            return ((WorkflowRunner)_WorkflowRunner).GetPlayer();
        }

        internal static object ReadHolderValue(object _Player)
        {
            return ((OKrxPxIwG1xUDjy5ptX.CardPlayer)_Player).Name;
        }

        internal static object ReadDataSource(object _WorkflowRunner)
        {
            return ((WorkflowRunner)_WorkflowRunner).GetPlayed();
        }

        internal static int ReadCounterTotal(object _Multiplier)
        {
            return ((Multiplier)_Multiplier).GetTotal();
        }

        internal static void SetCounterLimit(object _Multiplier, int total)
        {
            ((Multiplier)_Multiplier).SetTotal(total);
        }

        internal static void AdvanceCounter(object _Multiplier, int value)
        {
            ((Multiplier)_Multiplier).SetMultiplier(value);
        }

        internal static int ReadCounterIndex(object _Multiplier)
        {
            return ((Multiplier)_Multiplier).GetStake();
        }

        internal static int ReadCounterCapacity(object _Multiplier)
        {
            return ((Multiplier)_Multiplier).GetScale();
        }

        internal static bool MergeListsWithIndex(object _PatternMatcher, object previous, object current, int previousType)
        {
            return ((Batching.PatternMatcher)_PatternMatcher).MatchRule((ArrayList)previous, (ArrayList)current, previousType);
        }

        // base.OnClosed and base.Dispose, which a static proxy cannot reach.
        private void RaiseFormClosed(object form, EventArgs e)
        {
            base.OnClosed(e);
        }

        private void ReleaseFormResources(object form, bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
