using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime;
using CCWin.SkinClass;
using CCWin.SkinControl;
using ESPlus.Application.CustomizeInfo.Passive;
using ESPlus.Rapid;
using ESPlus.Serialization;
using ZenroNex.Controls.Combox;
namespace VeldeLia.TaskCtrls
{
    public partial class SendVirtualTempCtrl : UserControl
    {
		/// <summary>
		/// Every helper here is marked NoInlining, so the JIT keeps each one as a separate call.
		/// Each helper takes object and casts, which moves a type mismatch from compile time to run
		/// time.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunStartupHook()
		{
			Bootstrap5.StartupHelper.Run2();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentSession()
		{
			// Callers get the handler as object. Each helper below casts it back to
			// RoomCommandHandler, and any other type throws InvalidCastException.
			return RoomCommands.RoomCommandHandler.GetInstance();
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
		internal static object ExtractSessionData(object handler)
		{
			return ((RoomCommands.RoomCommandHandler)handler).GetOtherReleasedTaskTempPage();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetComboItems(object comboBox)
		{
			// This is the combo box's live collection, so clearing or adding through it changes
			// the list shown at once.
			return ((ComboBox)comboBox).Items;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearComboItems(object items)
		{
			((ComboBox.ObjectCollection)items).Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddComboItem(object items, object item)
		{
			// Add returns the index where the item landed. With Sorted set, that need not be Count
			// - 1.
			return ((ComboBox.ObjectCollection)items).Add(item);
		}

		/// <summary>
		/// For a ComboBox, -1 clears the selection. Any value below -1 or at or above Items.Count
		/// throws ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetListSelectedIndex(object listControl, int index)
		{
			((ListControl)listControl).SelectedIndex = index;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSkinTextValue(object textBox)
		{
			// Returns the SkinTxt member rather than the box's Text string.
			return ((SkinTextBox)textBox).SkinTxt;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWaterText(object textBox, object text)
		{
			((SkinWaterTextBox)textBox).WaterText = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCheckBoxItems(object comboBox)
		{
			return ((CheckBoxComboBox)comboBox).CheckBoxItems;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCheckBoxChecked(object checkBox, bool value)
		{
			((CheckBox)checkBox).Checked = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RaiseUserControlLoad(object control, object args)
		{
			((SendVirtualTempCtrl)control).RaiseBaseLoad((EventArgs)args);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlText(object control)
		{
			return ((Control)control).Text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsTextEmpty(object text)
		{
			// Only null and "" count as empty. Whitespace such as "  " passes this check and then
			// fails in ParseInt or ParseDecimal.
			return string.IsNullOrEmpty((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessage(object text)
		{
			// The box is modal and has only an OK button, so the call blocks until it is closed.
			return MessageBox.Show((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadReleaseTasks(object handler)
		{
			// Returns the handler's current user. GetCurrentBelongRoom and GetUserId cast the
			// result to TBUser.
			return ((RoomCommands.RoomCommandHandler)handler).GetCurrentUser();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentBelongRoom(object user)
		{
			return ((TBUser)user).CurrentBelongRoom;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CheckUserPower(object handler, UserPower power)
		{
			return ((RoomCommands.RoomCommandHandler)handler).HasPower(power);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ResolveDefaultService()
		{
			// Returns the application title from ClientState, which suits use as a message box
			// caption.
			return ClientCore.ClientState.GetAppTitle();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowConfirmMessage(object text, object caption)
		{
			// Only an OK button is shown, so the result cannot tell a confirmation from a
			// dismissal.
			return MessageBox.Show((string)text, (string)caption);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTaskName(object task, object name)
		{
			((OtherReleaseTask)task).Name = (string)name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRoomId(object room)
		{
			return ((UserBelongRoom)room).RoomID;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTaskRoomId(object task, object roomId)
		{
			((OtherReleaseTask)task).RoomID = (string)roomId;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetCurrentTime()
		{
			// Local time, not UTC, so stored create times move with the machine's time zone and
			// daylight saving changes.
			return DateTime.Now;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTaskCreateTime(object task, DateTime time)
		{
			((OtherReleaseTask)task).CreateTime = time;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUserId(object user)
		{
			return ((TBUser)user).UserID;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTaskCreatorId(object task, object creatorId)
		{
			((OtherReleaseTask)task).CreatorID = (string)creatorId;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetSelectedIndex(object listControl)
		{
			return ((ListControl)listControl).SelectedIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTaskPlatform(object task, OtherTaskPlatform platform)
		{
			((OtherReleaseTask)task).TaskPlatform = platform;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ParseInt(object text)
		{
			// int.Parse uses the current culture. Empty or non-numeric text throws
			// FormatException, null throws ArgumentNullException, and "3000000000" throws
			// OverflowException because it is above Int32.MaxValue.
			return int.Parse((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBuyersCount(object task, int count)
		{
			((OtherReleaseTask)task).BuyersCount = count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsCheckBoxChecked(object checkBox)
		{
			return ((CheckBox)checkBox).Checked;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLimitAddress(object task, object address)
		{
			((OtherReleaseTask)task).LimitAddress = (string)address;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static decimal ParseDecimal(object text)
		{
			// decimal.Parse follows the current culture, and its default style accepts group
			// separators. Under en-US, "1,5" parses as 15, not 1.5. Empty or non-numeric text
			// throws FormatException.
			return decimal.Parse((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTaskMoney(object task, decimal money)
		{
			((OtherReleaseTask)task).Money = money;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static decimal GetTaskMoney(object task)
		{
			return ((OtherReleaseTask)task).Money;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsLessThan(decimal left, decimal right)
		{
			// The comparison is strict, so an equal amount is not less. IsLessThan(10.00m, 10m) is
			// false because decimal compares by value, not by scale.
			return left < right;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTaskRemark(object task, object remark)
		{
			((OtherReleaseTask)task).Remark = (string)remark;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTaskEquipment(object task, TaskEquipment equipment)
		{
			((OtherReleaseTask)task).TaskEquipment = equipment;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTaskScore(object task, int score)
		{
			((OtherReleaseTask)task).Scroe = score;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetComplaintCount(object task, int count)
		{
			((OtherReleaseTask)task).Complaint = count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSatisfactionScore(object task, int score)
		{
			((OtherReleaseTask)task).Satisfaction = score;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTaskGender(object task, int gender)
		{
			((OtherReleaseTask)task).Gender = gender;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTaskUrl(object task, object url)
		{
			((OtherReleaseTask)task).Url = (string)url;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetOwnedRoomList(object handler)
		{
			// Returns the handler's rapid engine. GetPassiveCustomizeOutter expects exactly this
			// object, cast to IRapidPassiveEngine.
			return ((RoomCommands.RoomCommandHandler)handler).GetRapidEngine();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPassiveCustomizeOutter(object engine)
		{
			return ((IRapidPassiveEngine)engine).CustomizeOutter;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDefaultSerializer()
		{
			return CompactPropertySerializer.Default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetReleaseTaskTemp(object task)
		{
			return ((OtherReleaseTask)task).GetOtherReleaseTaskTemp();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object QueryCustomizeOutter(object outter, int informationType, object info)
		{
			// The info argument must already be a byte array, so a model object has to be
			// serialized before this call. The information type picks how the other side handles
			// it.
			return ((ICustomizeOutter)outter).Query(informationType, (byte[])info);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddReleasedTaskPage(object handler, object page)
		{
			((RoomCommands.RoomCommandHandler)handler).SetOtherReleasedTaskTempPage((OtherReleasedTaskTempPage)page);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle ResolveTypeHandle(int token)
		{
			// The int token is resolved to a runtime handle here. GetTypeFromHandle turns that
			// handle into the Type passed to SendSerializedRequest.
			return Reflection3.TypeHandleResolver.ResolveHandle(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SendSerializedRequest(object handler, Type type, object value, int informationType)
		{
			((RoomCommands.RoomCommandHandler)handler).SendSerialized(type, value, informationType);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SendTaskCommand(object handler, Type type, object value, int informationType)
		{
			((RoomCommands.RoomCommandHandler)handler).SendSerialized(type, value, informationType);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTaskMode(object task, int mode)
		{
			((OtherReleaseTask)task).Gender = mode;
		}

		/// <summary>
		/// RaiseUserControlLoad's way to the base class's OnLoad: a static helper cannot call
		/// base.OnLoad, and calling OnLoad itself would re-enter this class's override.
		/// </summary>
		private void RaiseBaseLoad(EventArgs e)
		{
			base.OnLoad(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static char GetPressedKeyChar(object args)
		{
			return ((KeyPressEventArgs)args).KeyChar;
		}

		/// <summary>
		/// Setting Handled to true stops the typed character from reaching the text box. Setting it
		/// to false lets the character through.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetKeyPressHandled(object args, bool handled)
		{
			((KeyPressEventArgs)args).Handled = handled;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlEnabled(object control, bool enabled)
		{
			((Control)control).Enabled = enabled;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPageIndex(object page, int index)
		{
			((OtherReleasedTaskTempPage)page).PageIndex = index;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPageStartTime(object page, DateTime time)
		{
			((OtherReleasedTaskTempPage)page).StartTime = time;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPageEndTime(object page, DateTime time)
		{
			((OtherReleasedTaskTempPage)page).EndTime = time;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPageUserId(object page, object userId)
		{
			((OtherReleasedTaskTempPage)page).UserID = (string)userId;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedItem(object comboBox)
		{
			// SelectedItem is null when nothing is selected, so callers must check before casting
			// it.
			return ((ComboBox)comboBox).SelectedItem;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static TaskEquipment GetTaskEquipment(object temp)
		{
			return ((OtherReleaseTaskTemp)temp).TaskEquipment;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetBuyersCount(object temp)
		{
			return ((OtherReleaseTaskTemp)temp).BuyersCount;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTaskName(object temp)
		{
			return ((OtherReleaseTaskTemp)temp).Name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static decimal GetTempTaskMoney(object temp)
		{
			return ((OtherReleaseTaskTemp)temp).Money;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetTaskScore(object temp)
		{
			return ((OtherReleaseTaskTemp)temp).Scroe;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetComboEnumerator(object items)
		{
			return ((ComboBox.ObjectCollection)items).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEnumeratorCurrent(object enumerator)
		{
			// Current is only valid after MoveEnumeratorNext has returned true. Before the first
			// move or after the end it throws InvalidOperationException.
			return ((IEnumerator)enumerator).Current;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreStringsEqual(object left, object right)
		{
			// Uses the string == operator, which is ordinal and case-sensitive. Two nulls compare
			// equal, and null never equals "".
			return (string)left == (string)right;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectedItem(object comboBox, object item)
		{
			((ComboBox)comboBox).SelectedItem = item;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveEnumeratorNext(object enumerator)
		{
			return ((IEnumerator)enumerator).MoveNext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object disposable)
		{
			((IDisposable)disposable).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetComplaintCount(object temp)
		{
			return ((OtherReleaseTaskTemp)temp).Complaint;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetSatisfactionScore(object temp)
		{
			return ((OtherReleaseTaskTemp)temp).Satisfaction;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLimitAddress(object temp)
		{
			return ((OtherReleaseTaskTemp)temp).LimitAddress;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SplitText(object text, object separators, StringSplitOptions options)
		{
			// With StringSplitOptions.None, "a,,b" split on "," gives three entries, "a", "" and
			// "b". RemoveEmptyEntries gives two, "a" and "b".
			return ((string)text).Split((string[])separators, options);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetTaskGender(object temp)
		{
			return ((OtherReleaseTaskTemp)temp).Gender;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTaskRemark(object temp)
		{
			return ((OtherReleaseTaskTemp)temp).Remark;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeContainer(object container, bool disposing)
		{
			((SendVirtualTempCtrl)container).Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PauseControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color CreateColorFromRgb(int red, int green, int blue)
		{
			// The result has alpha 255. Any component outside 0..255 throws ArgumentException.
			return Color.FromArgb(red, green, blue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object control, Color color)
		{
			((Control)control).BackColor = color;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSkinButtonState(object button, ControlState state)
		{
			((SkinButton)button).ControlState = state;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSkinButtonDownImage(object button, object image)
		{
			((SkinButton)button).DownBack = (Image)image;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlFont(object control, object font)
		{
			((Control)control).Font = (Font)font;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSkinButtonInheritColor(object button, bool inherit)
		{
			((SkinButton)button).InheritColor = inherit;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlLocation(object control, Point location)
		{
			((Control)control).Location = location;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSkinButtonMouseImage(object button, object image)
		{
			((SkinButton)button).MouseBack = (Image)image;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSkinButtonNormalImage(object button, object image)
		{
			((SkinButton)button).NormlBack = (Image)image;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlSize(object control, Size size)
		{
			((Control)control).Size = size;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlTabIndex(object control, int index)
		{
			((Control)control).TabIndex = index;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonVisualStyle(object button, bool useVisualStyle)
		{
			((ButtonBase)button).UseVisualStyleBackColor = useVisualStyle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControlClickHandler(object control, object handler)
		{
			((Control)control).Click += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetTransparentColor()
		{
			// Assigning Transparent as a BackColor throws ArgumentException on a control whose
			// style does not support a transparent back color.
			return Color.Transparent;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSkinTextIcon(object textBox, object icon)
		{
			((SkinTextBox)textBox).Icon = (Image)icon;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSkinTextIconIsButton(object textBox, bool isButton)
		{
			((SkinTextBox)textBox).IconIsButton = isButton;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSkinTextIconMouseState(object textBox, ControlState state)
		{
			((SkinTextBox)textBox).IconMouseState = state;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlMargin(object control, Padding margin)
		{
			((Control)control).Margin = margin;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlMinimumSize(object control, Size size)
		{
			((Control)control).MinimumSize = size;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSkinTextMouseImage(object textBox, object image)
		{
			((SkinTextBox)textBox).MouseBack = (Bitmap)image;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSkinTextMouseState(object textBox, ControlState state)
		{
			((SkinTextBox)textBox).MouseState = state;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSkinTextNormalImage(object textBox, object image)
		{
			((SkinTextBox)textBox).NormlBack = (Bitmap)image;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlPadding(object control, Padding padding)
		{
			((Control)control).Padding = padding;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextBoxBorderStyle(object textBox, BorderStyle style)
		{
			((TextBoxBase)textBox).BorderStyle = style;
		}
    }
}
