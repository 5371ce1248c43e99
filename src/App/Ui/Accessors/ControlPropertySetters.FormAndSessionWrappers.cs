using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Forms2;

namespace App.Ui.Accessors
{
	internal partial class ControlPropertySetters : SkinFormBase
	{
		/// <summary>
		/// NoInlining keeps each helper a separate stack frame. A target of the wrong type throws
		/// InvalidCastException here and in every helper below.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemSize(object target, Size value) => ((ToolStripItem)target).Size = value;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemText(object target, object value) => ((ToolStripItem)target).Text = (string)value;
		/// <summary>
		/// Each call subscribes again, so adding the same delegate twice makes Click raise it
		/// twice.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddToolStripItemClick(object target, object value) => ((ToolStripItem)target).Click += (EventHandler)value;
		/// <summary>
		/// Returns the item's own collection, so items added to it show in the drop-down.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDropDownItems(object target) => ((ToolStripDropDownItem)target).DropDownItems;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemImage(object target, object value) => ((ToolStripItem)target).Image = (Image)value;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object target, SizeF value) => ((ContainerControl)target).AutoScaleDimensions = value;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object target, AutoScaleMode value) => ((ContainerControl)target).AutoScaleMode = value;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormClientSize(object target, Size value) => ((Form)target).ClientSize = value;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls2(object target) => ((Control)target).Controls;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object target, object value) => ((Control)target).Name = (string)value;
		/// <summary>
		/// True also runs the layout deferred since SuspendLayout; false only lifts the suspension.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object target, bool value) => ((Control)target).ResumeLayout(value);
		/// <summary>
		/// Throws InvalidCastException unless target implements ISupportInitialize.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EndInitialize(object target) => ((ISupportInitialize)target).EndInit();
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object target) => ((Control)target).PerformLayout();
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayoutFinal(object target, bool value) => ((Control)target).ResumeLayout(value);
		// Role icons of the member grid: Admin, Guest, MainMgr, Member, None, SubAdmin, SubMgr (the icons
		// RoomMemberForm shows for the same roles); 8 is the room picture shown to non-admins, whose
		// resource is lost: a blank placeholder.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RoomCommands.RoomCommandHandler GetClientSession() => RoomCommands.RoomCommandHandler.GetInstance();
		[MethodImpl(MethodImplOptions.NoInlining)]
		// The operator's own membership of the open room (whose rank the dialog checks), not a selected member.
		internal static object GetSessionData(object session) => ((RoomCommands.RoomCommandHandler)session).GetUserBelongRoom2();
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSessionInfo(object session) => ((RoomCommands.RoomCommandHandler)session).GetCurrentUser();
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetHostInfo(object session) => ((RoomCommands.RoomCommandHandler)session).GetRoom();
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InvokeSessionMethod(object session, Type type, object body, int messageType) => ((RoomCommands.RoomCommandHandler)session).SendSerialized(type, body, messageType);
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static ESPlus.Serialization.ICompactSerializer GetDefaultSerializer() => ESPlus.Serialization.CompactPropertySerializer.Default;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTbUserId(object user) => ((VeldeLia.TBUser)user).UserID;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static VeldeLia.MemberVIP GetMemberVip(object belong) => ((VeldeLia.UserBelongRoom)belong).MemberVip;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUserId(object belong) => ((VeldeLia.UserBelongRoom)belong).UserID;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUserNick(object belong) => ((VeldeLia.UserBelongRoom)belong).UserNick;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUserRoomId(object belong) => ((VeldeLia.UserBelongRoom)belong).RoomID;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentSubRoomId(object belong) => ((VeldeLia.UserBelongRoom)belong).GetCurSubRoomID();
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetOperatorId(object belong) => ((VeldeLia.UserBelongRoom)belong).OperatorID;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetUpdateTime(object belong) => ((VeldeLia.UserBelongRoom)belong).UpDateTime;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPageRoomId(object page) => ((VeldeLia.UserBelongRoomPage)page).RoomID;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUserPageUserId(object page, object value) => ((VeldeLia.UserBelongRoomPage)page).UserID = (string)value;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUserPageIndex(object page, int value) => ((VeldeLia.UserBelongRoomPage)page).PageIndex = value;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUserPageRoomId(object page, object value) => ((VeldeLia.UserBelongRoomPage)page).RoomID = (string)value;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUserPageOpId(object page, object value) => ((VeldeLia.UserBelongRoomPage)page).OPID = (string)value;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetPageIndex(object page) => ((VeldeLia.ForbidLogPage)page).PageIndex;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetPageSize(object page) => ((VeldeLia.ForbidLogPage)page).PageSize;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetTotalCount(object page) => ((VeldeLia.ForbidLogPage)page).TotalCount;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetForbidPageUserId(object page, object value) => ((VeldeLia.ForbidLogPage)page).UserID = (string)value;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetForbidPageIndex(object page, int value) => ((VeldeLia.ForbidLogPage)page).PageIndex = value;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetForbidPageRoomId(object page, object value) => ((VeldeLia.ForbidLogPage)page).RoomID = (string)value;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetForbidUserId(object log) => ((VeldeLia.ForbidLog)log).UserID;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetOperatorNick(object log) => ((VeldeLia.ForbidLog)log).OperatorNick;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetCreateTime(object log) => ((VeldeLia.ForbidLog)log).CreateTime;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetForbidLogOperatorId(object log, object value) => ((VeldeLia.ForbidLog)log).OperatorID = (string)value;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetForbidLogOperatorNick(object log, object value) => ((VeldeLia.ForbidLog)log).OperatorNick = (string)value;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetForbidLogRoomId(object log, object value) => ((VeldeLia.ForbidLog)log).RoomID = (string)value;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetForbidLogUserId(object log, object value) => ((VeldeLia.ForbidLog)log).UserID = (string)value;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetForbidLogIsFengMac(object log, bool value) => ((VeldeLia.ForbidLog)log).IsFengMac = value;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUserStateCmd(object state, VeldeLia.UserStateInRoomCmd value) => ((VeldeLia.SetUserStateBool)state).Cmd = value;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUserStateStatus(object state, bool value) => ((VeldeLia.SetUserStateBool)state).Status = value;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUserStateRoomId(object state, object value) => ((VeldeLia.SetUserStateBool)state).RoomID = (string)value;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUserStateSubRoomId(object state, object value) => ((VeldeLia.SetUserStateBool)state).SubRoomID = (string)value;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRoomId(object room) => ((VeldeLia.Room)room).RoomID;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRoomName(object room) => ((VeldeLia.Room)room).Name;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExternalId(object room) => ((VeldeLia.Room)room).ExternalID;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsRoomShareBuyer(object room) => ((VeldeLia.Room)room).IsShareBuyer;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsRoomShareSeller(object room) => ((VeldeLia.Room)room).IsShareSeller;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsRoomTakeCarsh(object room) => ((VeldeLia.Room)room).IsTakeCarsh;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetExtensionPercent(object room) => ((VeldeLia.Room)room).ExtensionPercent;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRoomInfoName(object req, object value) => ((VeldeLia.ChangeRoomInfoReq)req).Name = (string)value;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRoomInfoShareBuyer(object req, bool value) => ((VeldeLia.ChangeRoomInfoReq)req).IsShareBuyer = value;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRoomInfoShareSeller(object req, bool value) => ((VeldeLia.ChangeRoomInfoReq)req).IsShareSeller = value;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRoomInfoRoomId(object req, object value) => ((VeldeLia.ChangeRoomInfoReq)req).RoomID = (string)value;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRoomInfoOperatorId(object req, object value) => ((VeldeLia.ChangeRoomInfoReq)req).OperatorID = (string)value;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRoomInfoTakeCarsh(object req, bool value) => ((VeldeLia.ChangeRoomInfoReq)req).IsTakeCarsh = value;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRoomInfoExtensionPercent(object req, int value) => ((VeldeLia.ChangeRoomInfoReq)req).ExtensionPercent = value;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRoomHeadData(object req, object value) => ((VeldeLia.ChangeRoomInfoReq)req).HeadData = (byte[])value;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConvertImage(object image) => ESBasic.Helpers.ImageHelper.Convert((Image)image);
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPlatformHost(object form) => ((FileDialogs.ImagePartSelectionForm)form).GetSelectedImage();
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGridRows(object grid) => ((DataGridView)grid).Rows;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetGridRowCount(object rows) => ((DataGridViewRowCollection)rows).Count;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowAt(object rows, int index) => ((DataGridViewRowCollection)rows)[index];
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RemoveGridRowAt(object rows, int index) => ((DataGridViewRowCollection)rows).RemoveAt(index);
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearGridRows(object rows) => ((DataGridViewRowCollection)rows).Clear();
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddGridRow(object rows, object row) => ((DataGridViewRowCollection)rows).Add((DataGridViewRow)row);
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CreateRowCells(object row, object grid) => ((DataGridViewRow)row).CreateCells((DataGridView)grid);
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBandTag(object band) => ((DataGridViewBand)band).Tag;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetEventRowIndex(object e) => ((DataGridViewCellEventArgs)e).RowIndex;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetEventColumnIndex(object e) => ((DataGridViewCellEventArgs)e).ColumnIndex;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessageBox(object text, object caption, MessageBoxButtons buttons) => MessageBox.Show((string)text, (string)caption, buttons);
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowMessage(object text) => MessageBox.Show((string)text);
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowDropDown(object menu, object control, Point position) => ((ContextMenuStrip)menu).Show((Control)control, position);
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Point ToClientPoint(object control, Point point) => ((Control)control).PointToClient(point);
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Point GetMousePosition() => Control.MousePosition;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreStringsEqual(object a, object b) => (string)a == (string)b;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNullOrEmptyString(object text) => string.IsNullOrEmpty((string)text);
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlEnabled(object control, bool value) => ((Control)control).Enabled = value;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlVisible(object control, bool value) => ((Control)control).Visible = value;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlBackColor(object control, Color value) => ((Control)control).BackColor = value;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlBackgroundImage(object control, object image) => ((Control)control).BackgroundImage = (Image)image;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlText(object control, object text) => ((Control)control).Text = (string)text;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlText(object control) => ((Control)control).Text;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSkinText(object textBox) => ((CCWin.SkinControl.SkinTextBox)textBox).SkinTxt;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCheckBoxChecked(object checkBox, bool value) => ((CheckBox)checkBox).Checked = value;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsCheckBoxChecked(object checkBox) => ((CheckBox)checkBox).Checked;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNumericValue(object box, decimal value) => ((NumericUpDown)box).Value = value;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static decimal GetNumericValue(object box) => ((NumericUpDown)box).Value;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static decimal ConvertIntToDecimal(int value) => Convert.ToDecimal(value);
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ConvertDecimalToInt(decimal value) => Convert.ToInt32(value);
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetTransparentColor() => Color.Transparent;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetDeepSkyBlueColor() => Color.DeepSkyBlue;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceValue1() => VeldeLia.Properties.Resources.LoadBitmap142();
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceValue2() => VeldeLia.Properties.Resources.LoadBitmap162();
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceValue3() => VeldeLia.Properties.Resources.LoadBitmap182();
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceValue4() => VeldeLia.Properties.Resources.LoadMemberBitmap();
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceValue5() => VeldeLia.Properties.Resources.LoadBitmap21();
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceValue6() => VeldeLia.Properties.Resources.LoadBitmap24();
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceValue7() => VeldeLia.Properties.Resources.LoadBitmap262();
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceValue8() => new Bitmap(1, 1);
	}
}
