using System;
using System.Drawing;
using System.Windows.Forms;

using ESPlus.Serialization;

using VeldeLia;
using Chat.Forms;
using TaskGrabber;
using A73DIxdJFioPO0gsLrm;
using RoomCommands;
using App.ChatClient;
using ClientCore;


namespace App.Designer
{
    internal partial class ControlAccessors : VeldeLia.TaskCtrls.WorkSpace
    {

    /// <summary>
    /// OnActivateRequested and OnActivateRequested2 behave the same; both only bring the workspace
    /// window to the front.
    /// </summary>
    private void OnActivateRequested(object sender, EventArgs e){
        ActivateForm();
    }
    private void OnActivateRequested2(object sender, EventArgs e){
        ActivateForm();
    }

        internal static void LoadTask()
        {
            Bootstrap5.StartupHelper.Run2();
        }

        /// <summary>
        /// The grid's shared default style. Changes to it reach every cell that has no style of its
        /// own.
        /// </summary>
        internal static object GetDefaultCellStyle(object grid)
        {
            return ((DataGridView)grid).DefaultCellStyle;
        }

        internal static void SetWrapMode(object style, DataGridViewTriState mode)
        {
            ((DataGridViewCellStyle)style).WrapMode = mode;
        }

        internal static object GetRoomCommandHandler()
        {
            return RoomCommandHandler.GetInstance();
        }

        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException when value lies outside the picker's MinDate to
        /// MaxDate range.
        /// </summary>
        internal static void SetPickerValue(object picker, DateTime value)
        {
            ((DateTimePicker)picker).Value = value;
        }

        internal static void SetControlEnabled(object control, bool enabled)
        {
            ((Control)control).Enabled = enabled;
        }

        /// <summary>
        /// Calls the protected OnLoad directly, which raises Load again for its subscribers. The
        /// target must be a ControlAccessors instance.
        /// </summary>
        internal static void InvokeOnLoad(object control, object e)
        {
            ((ControlAccessors)control).OnLoad((EventArgs)e);
        }

        /// <summary>
        /// Returns null when the control is not on a form.
        /// </summary>
        internal static object FindParentForm(object control)
        {
            return ((Control)control).FindForm();
        }

        internal static void ShowControl(object control)
        {
            ((Control)control).Show();
        }

        /// <summary>
        /// Reading Handle creates the window handle if it does not exist yet. Call this on the
        /// thread that owns the control.
        /// </summary>
        internal static IntPtr GetHandle(object control)
        {
            return ((Control)control).Handle;
        }

        /// <summary>
        /// GetParent and GetParentControl return the same value.
        /// </summary>
        internal static object GetParent(object control)
        {
            return ((Control)control).Parent;
        }

        internal static object GetParentControl(object control)
        {
            return ((Control)control).Parent;
        }

        internal static void SetSelectedTab(object tabControl, object page)
        {
            ((TabControl)tabControl).SelectedTab = (TabPage)page;
        }

        internal static object GetDefaultSerializer()
        {
            return CompactPropertySerializer.Default;
        }

        #region -- 分页 --

        internal static TaskPlatform GetPagePlatform(object page)
        {
            return ((TaskPage)page).TaskPlatform;
        }

        internal static bool IsPageBuyer(object page)
        {
            return ((TaskPage)page).IsBuyser;
        }

        internal static bool IsPageFinished(object page)
        {
            return ((TaskPage)page).IsFinished;
        }

        internal static int GetPageIndex(object page)
        {
            return ((TaskPage)page).PageIndex;
        }

        internal static int GetPageSize(object page)
        {
            return ((TaskPage)page).PageSize;
        }

        internal static int GetTotalCount(object page)
        {
            return ((TaskPage)page).TotalCount;
        }
        #endregion

        #region -- 订单 --

        internal static TaskPlatform GetTaskPlatform(object task)
        {
            return ((VeldeLia.Task)task).Platform;
        }

        internal static TaskState GetTaskState(object task)
        {
            return ((VeldeLia.Task)task).TaskState;
        }

        internal static void SetTaskState(object task, TaskState state)
        {
            ((VeldeLia.Task)task).TaskState = state;
        }

        internal static object GetBuyerId(object task)
        {
            return ((VeldeLia.Task)task).BuyerID;
        }

        internal static object GetSellerId(object task)
        {
            return ((VeldeLia.Task)task).SelerID;
        }

        internal static long GetTaskId(object task)
        {
            return ((VeldeLia.Task)task).TaskID;
        }

        internal static object GetTaskStateText(object task)
        {
            return ((VeldeLia.Task)task).GetTaskStateStr();
        }

        internal static object GetTBAccount(object task)
        {
            return ((VeldeLia.Task)task).TBAccount;
        }

        internal static decimal GetShopPrice(object task)
        {
            return ((VeldeLia.Task)task).ShopPrice;
        }

        internal static decimal GetMoney(object task)
        {
            return ((VeldeLia.Task)task).Money;
        }

        internal static decimal GetAddedMoney(object task)
        {
            return ((VeldeLia.Task)task).AddedMoney;
        }

        /// <summary>
        /// Decimal arithmetic is always checked, so a sum past decimal.MaxValue throws
        /// OverflowException rather than wrapping. For example, 12.50 + 3.00 gives 15.50.
        /// </summary>
        internal static decimal AddDecimal(decimal left, decimal right)
        {
            return left + right;
        }

        internal static DateTime GetCreateTime(object task)
        {
            return ((VeldeLia.Task)task).CreateTime;
        }

        internal static DateTime GetLastUpdateTime(object task)
        {
            return ((VeldeLia.Task)task).LastUpdateTime;
        }

        internal static long GetReleaseTaskId(object task)
        {
            return ((VeldeLia.Task)task).ReleaseTaskID;
        }
        #endregion

        internal static void CloseChatForm(object mainForm, object account)
        {
            ((MainForm)mainForm).CloseChatForm((string)account);
        }

        #region -- Grid相关 --

        internal static object GetRows(object grid)
        {
            return ((DataGridView)grid).Rows;
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException when index is not below GetRowCount.
        /// </summary>
        internal static object GetRowAt(object rows, int index)
        {
            return ((DataGridViewRowCollection)rows)[index];
        }

        internal static object GetBandTag(object band)
        {
            return ((DataGridViewBand)band).Tag;
        }

        internal static void SetBandTag(object band, object tag)
        {
            ((DataGridViewBand)band).Tag = tag;
        }

        /// <summary>
        /// Every row after index moves up by one, so callers removing several rows in a loop should
        /// go from the highest index down.
        /// </summary>
        internal static void RemoveRowAt(object rows, int index)
        {
            ((DataGridViewRowCollection)rows).RemoveAt(index);
        }

        internal static object GetCells(object row)
        {
            return ((DataGridViewRow)row).Cells;
        }

        internal static object GetCellAt(object cells, int index)
        {
            return ((DataGridViewCellCollection)cells)[index];
        }

        internal static void SetCellValue(object cell, object value)
        {
            ((DataGridViewCell)cell).Value = value;
        }

        internal static int GetRowCount(object rows)
        {
            return ((DataGridViewRowCollection)rows).Count;
        }

        /// <summary>
        /// Rows at index and after move down by one. The row must not already belong to a grid.
        /// </summary>
        internal static void InsertRow(object rows, int index, object row)
        {
            ((DataGridViewRowCollection)rows).Insert(index, (DataGridViewRow)row);
        }

        internal static void ClearRows(object rows)
        {
            ((DataGridViewRowCollection)rows).Clear();
        }

        /// <summary>
        /// Returns the index the row was given, which is the position to use with GetRowAt.
        /// </summary>
        internal static int AddRow(object rows, object row)
        {
            return ((DataGridViewRowCollection)rows).Add((DataGridViewRow)row);
        }

        /// <summary>
        /// Builds the row's cells from the grid's columns without adding the row to it. This must
        /// run before GetCells or SetCellValue are used on a new row.
        /// </summary>
        internal static void CreateRowCells(object row, object grid)
        {
            ((DataGridViewRow)row).CreateCells((DataGridView)grid);
        }

        /// <summary>
        /// RowIndex is -1 when a header cell is clicked, so check it before passing it to GetRowAt.
        /// </summary>
        internal static int GetRowIndex(object e)
        {
            return ((DataGridViewCellEventArgs)e).RowIndex;
        }

        /// <summary>
        /// ColumnIndex is -1 for a row-header click, so check it before passing it to GetCellAt.
        /// </summary>
        internal static int GetColumnIndex(object e)
        {
            return ((DataGridViewCellEventArgs)e).ColumnIndex;
        }
        #endregion

        internal static void SetMemoTask(object form, object task)
        {
            ((PrintServerNotifyForm)form).SetCurrentTask((VeldeLia.Task)task);
        }

        internal static void AddMemoSaveHandler(object form, object handler)
        {
            ((PrintServerNotifyForm)form).AddSaveHandler((EventHandler)handler);
        }

        internal static object GetFormManager()
        {
            return FormManager2.GetInstance();
        }

        internal static void TrackForm(object manager, object form)
        {
            ((FormManager2)manager).TrackForm((Form)form);
        }

        internal static object GetUserId(object user)
        {
            return ((TBUser)user).UserID;
        }

        /// <summary>
        /// Compares by ordinal value, not by reference. Two nulls compare equal, and an argument
        /// that is not a string throws InvalidCastException.
        /// </summary>
        internal static bool StringEquals(object left, object right)
        {
            return (string)left == (string)right;
        }

        internal static void InvalidateControl(object control)
        {
            ((Control)control).Invalidate();
        }

        internal static object GetHandlerCurrentUser(object handler)
        {
            return ((RoomCommandHandler)handler).GetCurrentUser();
        }

        internal static object GetSkinTxt(object textBox)
        {
            return ((CCWin.SkinControl.SkinTextBox)textBox).SkinTxt;
        }

        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        internal static DateTime GetPickerValue(object picker)
        {
            return ((DateTimePicker)picker).Value;
        }

        internal static void ScheduleTaskPage(object handler, bool flag, int pageIndex, DateTime start, DateTime end, object keyword, TaskPlatform platform)
        {
            ((RoomCommandHandler)handler).ScheduleTaskPage(flag, pageIndex, start, end, (string)keyword, platform);
        }

        internal static object GetRoomRights(object handler)
        {
            return ((RoomCommandHandler)handler).GetRoomRights();
        }

        internal static object GetChatForm(object manager, object task)
        {
            return ((IChatFormManager)manager).GetChatForm((VeldeLia.Task)task);
        }

        /// <summary>
        /// Returns false when the control cannot take focus, for example when it is hidden or
        /// disabled.
        /// </summary>
        internal static bool FocusControl(object control)
        {
            return ((Control)control).Focus();
        }

        /// <summary>
        /// The result is negative when left is earlier than right. DateTimeKind is ignored, so both
        /// values should come from the same clock, as GetNow uses local time. For example, 10:30
        /// minus 10:00 gives 00:30:00.
        /// </summary>
        internal static TimeSpan Subtract(DateTime left, DateTime right)
        {
            return left - right;
        }

        internal static DialogResult ShowMessage(object text, object caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show((string)text, (string)caption, buttons);
        }

        internal static void LogTask(object handler, object task)
        {
            ((RoomCommandHandler)handler).LogTask((VeldeLia.Task)task);
        }

        internal static DialogResult ShowMessage(object text)
        {
            return MessageBox.Show((string)text);
        }

        internal static void SetReleaseSession(object form, long taskID)
        {
            ((NotificationHost.TaskReleaseForm)form).SessionId = taskID;
        }

        internal static DialogResult ShowFormDialog(object form)
        {
            return ((Form)form).ShowDialog();
        }

        /// <summary>
        /// Only dialogs shown through ShowFormDialog need this: a form closed after ShowDialog is
        /// hidden, not disposed, so its caller should pass it here afterwards. A null target or one
        /// that does not implement IDisposable throws.
        /// </summary>
        internal static void DisposeObject(object target)
        {
            ((IDisposable)target).Dispose();
        }

        #region -- 纠纷订单 --

        internal static void SetDisputeBuyerId(object dispute, object buyerID)
        {
            ((DisputeTask)dispute).BuyerID = (string)buyerID;
        }

        internal static void SetDisputeBuyerRoomId(object dispute, object roomID)
        {
            ((DisputeTask)dispute).BuyerRoomID = (string)roomID;
        }

        internal static void SetDisputeBuyerState(object dispute, DisputeTaskState state)
        {
            ((DisputeTask)dispute).BuyerState = state;
        }

        internal static void SetDisputeTaskId(object dispute, long taskID)
        {
            ((DisputeTask)dispute).TaskID = taskID;
        }

        internal static void SetDisputeSellerId(object dispute, object sellerID)
        {
            ((DisputeTask)dispute).SelerID = (string)sellerID;
        }

        internal static void SetDisputeSellerRoomId(object dispute, object roomID)
        {
            ((DisputeTask)dispute).SelerRoomID = (string)roomID;
        }

        internal static void SetDisputeSellerState(object dispute, DisputeTaskState state)
        {
            ((DisputeTask)dispute).SelerState = state;
        }
        #endregion

        internal static object GetRoom(object handler)
        {
            return ((RoomCommandHandler)handler).GetRoom();
        }

        internal static object GetRoomId(object room)
        {
            return ((Room)room).RoomID;
        }

        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        internal static void SendSerialized(object handler, Type type, object data, int messageType)
        {
            ((RoomCommandHandler)handler).SendSerialized(type, data, messageType);
        }

        #region -- 右键菜单 --

        internal static void SetMenuItemEnabled(object item, bool enabled)
        {
            ((ToolStripItem)item).Enabled = enabled;
        }

        internal static void SetMenuItemText(object item, object text)
        {
            ((ToolStripItem)item).Text = (string)text;
        }

        /// <summary>
        /// Screen coordinates. Pass them through PointToClient before ShowDropDown, which places
        /// the menu relative to the control. For example, a control at screen (100, 200) turns a
        /// click at (130, 260) into (30, 60).
        /// </summary>
        internal static Point GetMousePosition()
        {
            return Control.MousePosition;
        }

        internal static Point PointToClient(object control, Point point)
        {
            return ((Control)control).PointToClient(point);
        }

        internal static void ShowDropDown(object dropDown, object control, Point location)
        {
            ((ToolStripDropDown)dropDown).Show((Control)control, location);
        }
        #endregion

        internal static object GetHandlerUser(object handler)
        {
            return ((RoomCommandHandler)handler).CurrentUser;
        }

        internal static void BuildTaskArguments(object target, long taskID, bool flag, TaskPlatform platform, bool option)
        {
            ClientState.BuildTaskArguments(target, taskID, flag, platform, option);
        }

        internal static void SendLongPayTouch(object handler, object task)
        {
            ((RoomCommandHandler)handler).SendLongPayTouch((VeldeLia.Task)task);
        }

        internal static void SendCloseLongPay(object handler, object task)
        {
            ((RoomCommandHandler)handler).SendCloseLongPay((VeldeLia.Task)task);
        }

        /// <summary>
        /// The format may only use {0} and {1}; a higher index throws FormatException. For example,
        /// "{0}/{1}" with 3 and 10 gives "3/10".
        /// </summary>
        internal static object FormatText(object format, object arg0, object arg1)
        {
            return string.Format((string)format, arg0, arg1);
        }

        internal static Color GetRedColor()
        {
            return Color.Red;
        }

        internal static void SetChatTaskId(object content, long taskID)
        {
            ((ZenroNex.Controls.ChatBoxContent)content).TaskID = taskID;
        }

        internal static object GetRapidEngine(object handler)
        {
            return ((RoomCommandHandler)handler).GetRapidEngine();
        }

        internal static object GetCustomizeOutter(object engine)
        {
            return ((ESPlus.Rapid.IRapidPassiveEngine)engine).CustomizeOutter;
        }

        /// <summary>
        /// The data object must be a byte array. Any other type throws InvalidCastException.
        /// </summary>
        internal static void SendCustomize(object outter, object targetUserID, int informationType, object data)
        {
            ((ESPlus.Application.CustomizeInfo.Passive.ICustomizeOutter)outter).Send((string)targetUserID, informationType, (byte[])data);
        }

        internal static object GetSystemSettings()
        {
            return VeldeLia.SystemSettings.Singleton;
        }

        internal static object GetSettingsInfo(object settings)
        {
            return ((VeldeLia.SystemSettings)settings).ZFanKuanInfo;
        }

        internal static void SetSettingsInfo(object settings, object info)
        {
            ((VeldeLia.SystemSettings)settings).ZFanKuanInfo = (string)info;
        }

        internal static object GetProvidedValue(object dialog)
        {
            return ((uNagEddbPMhPAv0sXer.InputDialog)dialog).UserInput;
        }

        internal static bool IsEmptyText(object text)
        {
            return string.IsNullOrEmpty((string)text);
        }

        internal static void ActivateForm(object form)
        {
            ((Form)form).Activate();
        }

        internal static object FormatText(object format, object arg0)
        {
            return string.Format((string)format, arg0);
        }
    }
}
