using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CCWin.SkinClass;
using CCWin.SkinControl;
using ESBasic;
using RoomCommands;
using App.UserPowers;

namespace UserPowerManagement4
{
	/// <summary>
	/// This panel lists users whose rights are locked, one page at a time. Each query goes out
	/// through RoomCommandHandler, and each reply is bound into powerGrid.
	/// </summary>
	internal class UserPowerControl : UserControl
	{
		/// <summary>
		/// This is the 1-based page last shown. Previous and Next request one page below or above
		/// it.
		/// </summary>
		private int pageIndex = 1;
		/// <summary>
		/// This is the UserPowerInfo of the row whose edit cell was last clicked.
		/// </summary>
		private VeldeLia.UserPowerInfo selectedPowerInfo;
		private IContainer components = null;
		private SkinLabel startLabel;
		private DataGridViewButtonColumn editColumn;
		private DataGridViewTextBoxColumn powerColumn;
		private SkinLabel toLabel;
		private DataGridViewTextBoxColumn curNickColumn;
		private DataGridViewTextBoxColumn roomNickColumn;
		private DataGridViewTextBoxColumn userNoColumn;
		private DateTimePicker startTimePicker;
		private DateTimePicker endTimePicker;
		private SkinTextBox keyTextBox;
		private SkinButton nextButton;
		private SkinButton previousButton;
		private SkinButton searchButton;
		private DataGridViewTextBoxColumn userIdColumn;
		private DataGridView powerGrid;
		private DataGridViewTextBoxColumn updateTimeColumn;
		private SkinPanel topPanel;
		private DataGridViewTextBoxColumn groupColumn;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UserPowerControl()
		{
			InitializeComponent();
			// This runs after InitializeComponent because that method assigns a DefaultCellStyle
			// with WrapMode False. Setting wrap earlier would be overwritten. With
			// AutoSizeRowsMode AllCells, wrapped rows grow to fit.
			SetWrapMode(GetDefaultCellStyle(this.powerGrid), DataGridViewTriState.True);
			((RoomCommandHandler)CreateDataClient()).AddPacketReceivedListener(new CbGeneric<string, int, byte[]>(OnInformationReceived));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnLoad(EventArgs e)
		{
			// The designer also runs OnLoad. The guard keeps runtime dates out of the design
			// surface.
			if (!this.DesignMode)
			{
				// The default filter runs from two years back to two months ahead of the local
				// time when the control loads.
				SetDateValue(this.startTimePicker, GetNow().AddYears(-2));
				SetDateValue(this.endTimePicker, GetNow().AddMonths(2));
			}
			// The range is set before base.OnLoad so Load handlers already see it.
			base.OnLoad(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnInformationReceived(string sourceId, int informationType, byte[] info)
		{
			// Only type 203 replies are handled. Every other information type reaching this
			// handler is ignored.
			if (informationType != 203)
			{
				return;
			}
			VeldeLia.UserPowerInfoPage page = ((ESPlus.Serialization.ICompactSerializer)GetSerializer()).Deserialize<VeldeLia.UserPowerInfoPage>(info, 0);
			// A null deserialization result leaves the grid as it was.
			if (page == null)
			{
				return;
			}
			// Replies carrying any other search type are dropped, so this grid only lists Lock
			// results.
			if (GetSearchType(page) != VeldeLia.UPISeachType.Lock)
			{
				return;
			}
			BindPage(page);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void BindPage(VeldeLia.UserPowerInfoPage a)
		{
			// Any exception while binding is swallowed. The button states are already set by then,
			// and rows added before the failure stay in the grid.
			try
			{
				// Next is disabled once this page reaches the total. For example, page 3 of size
				// 20 covers up to item 60, so a total of 60 disables Next and a total of 61 keeps
				// it on. A total of 0 always disables it.
				if (GetPageIndex(a) * GetPageSize(a) >= GetTotalCount(a))
				{
					SetEnabled(this.nextButton, false);
				}
				else
				{
					SetEnabled(this.nextButton, true);
				}
				// Pages are 1-based, so Previous is off on page 1 and on any index below it.
				if (GetPageIndex(a) <= 1)
				{
					SetEnabled(this.previousButton, false);
				}
				else
				{
					SetEnabled(this.previousButton, true);
				}
				// pageIndex moves only when a reply is bound. Clicking Next or Previous again
				// before the reply arrives requests the same page again.
				this.pageIndex = GetPageIndex(a);
				// Old rows are cleared first so the grid never mixes two pages.
				ClearRows(GetRows(this.powerGrid));
				foreach (VeldeLia.UserPowerInfo b in a.UserPowerInfos)
				{
					DataGridViewRow c = new DataGridViewRow();
					// CreateCells gives the row one cell per grid column. Without it, the Cells
					// collection is empty and the index lookups below throw. Indexes 0 to 7 follow
					// the column order passed to AddColumns in InitializeComponent.
					CreateRowCells(c, this.powerGrid);
					SetCellValue(GetCell(GetCells(c), 0), GetUserId(b));
					SetCellValue(GetCell(GetCells(c), 1), GetUserNoInRoom(b));
					SetCellValue(GetCell(GetCells(c), 2), GetRoomNick(b));
					SetCellValue(GetCell(GetCells(c), 3), GetCurNick(b));
					// The update time is stored as formatted text, so sorting this column orders
					// it as strings, not as dates.
					SetCellValue(GetCell(GetCells(c), 4),
					                     GetUpdateTime(b).ToString(
						                     Resources3.StringTable.GetString(118020)));
					SetCellValue(GetCell(GetCells(c), 5), GetPowerString4(b));
					// Column 6 is the button column, and each row gets the same caption from the
					// string table.
					SetCellValue(GetCell(GetCells(c), 6),
					                     Resources3.StringTable.GetString(11308));
					bool e = false;
					try
					{
						// The group name is found by a linear scan for the first RoomGroup whose
						// AutoID equals the user's GroupID. If no group matches, or the lookup
						// throws (including when RoomGroups is null), e stays false and the
						// fallback text goes into the cell.
						using (System.Collections.Generic.List<VeldeLia.RoomGroup>.Enumerator o = this.DataClient.RoomGroups.GetEnumerator())
						{
							while (o.MoveNext())
							{
								VeldeLia.RoomGroup g = o.Current;
								if (GetRoomGroupId(g) != GetUserGroupId(b))
								{
									continue;
								}
								SetCellValue(GetCell(GetCells(c), 7), GetGroupName(g));
								e = true;
								break;
							}
						}
					}
					catch
					{
					}
					if (!e)
					{
						SetCellValue(GetCell(GetCells(c), 7),
						                     Resources3.StringTable.GetString(148728));
					}
					// The row keeps its UserPowerInfo in Tag. OnGridCellClick reads it back from
					// there to fill the editor, so the displayed cells are never parsed.
					SetRowTag(c, b);
					AddRow(GetRows(this.powerGrid), c);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// A new call to RoomCommandHandler.GetInstance is made on every access. Nothing is cached
		/// in this control.
		/// </summary>
		public RoomCommandHandler DataClient
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (RoomCommandHandler)CreateDataClient();
			}
		}

		/// <summary>
		/// The current user is read through DataClient on every access.
		/// </summary>
		public VeldeLia.TBUser CurrentUser
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (VeldeLia.TBUser)ReadUser(this.DataClient);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnSearchClick(object a, EventArgs b)
		{
			// A new search always restarts at page 1 with the current dates and key.
			this.pageIndex = 1;
			QueryPage(1, GetDateValue(this.startTimePicker), GetDateValue(this.endTimePicker),
			            (string)GetText(GetInnerTextBox(this.keyTextBox)));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnPreviousClick(object a, EventArgs b)
		{
			// Page 1 is the lowest page. A Previous click there never queries, and it disables the
			// button again in case it was left enabled.
			if (this.pageIndex > 1)
			{
				QueryPage(this.pageIndex - 1, GetDateValue(this.startTimePicker),
				            GetDateValue(this.endTimePicker),
				            (string)GetText(GetInnerTextBox(this.keyTextBox)));
				return;
			}
			this.pageIndex = 1;
			SetEnabled(this.previousButton, false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnNextClick(object a, EventArgs b)
		{
			QueryPage(this.pageIndex + 1, GetDateValue(this.startTimePicker),
			            GetDateValue(this.endTimePicker),
			            (string)GetText(GetInnerTextBox(this.keyTextBox)));
		}

		/// <summary>
		/// This builds a Lock-type page request from the page index, date range and key, then sends
		/// it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void QueryPage(int index, DateTime startTime, DateTime endTime, string key)
		{
			uint userId = 0u;
			// When the key does not parse as a uint, userId stays 0. This covers empty text,
			// letters, a minus sign, or anything above 4294967295. The full key text is always
			// sent as Key. For example, "1024" sends UserID 1024 and Key "1024", while "abc" sends
			// UserID 0 and Key "abc".
			uint.TryParse(key, out userId);
			VeldeLia.UserPowerInfoPage page = new VeldeLia.UserPowerInfoPage();
			SetPageIndex(page, index);
			SetStartTime(page, startTime);
			SetEndTime(page, endTime);
			SetUserId(page, userId);
			SetKey(page, key);
			SetSearchType(page, VeldeLia.UPISeachType.Lock);
			// The query goes out under information type 203, the same type OnInformationReceived
			// accepts. The grid changes only when that reply comes back and is bound, not when
			// this call returns.
			InvokeService(
				this.DataClient,
				GetTypeFromHandle(GetTypeHandle(33555386)),
				page,
				203);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnGridCellClick(object a, DataGridViewCellEventArgs b)
		{
			if (GetRows(this.powerGrid) == null)
			{
				return;
			}
			if (GetRowCount(GetRows(this.powerGrid)) == 0)
			{
				return;
			}
			// RowIndex is -1 for a header click. Both bounds are checked before the row is
			// indexed.
			if (GetRowIndex(b) < 0 || GetRowIndex(b) >= GetRowCount(GetRows(this.powerGrid)))
			{
				return;
			}
			// Index 6 is editColumn, the seventh column passed to AddColumns. The event reports
			// the column's Index, not its display position, so users reordering columns does not
			// change this test. Inserting a column before it in AddColumns would.
			if (GetColumnIndex(b) != 6)
			{
				return;
			}
			VeldeLia.UserPowerInfo c = GetRowTag(GetRow(GetRows(this.powerGrid), GetRowIndex(b))) as VeldeLia.UserPowerInfo;
			// When the row has no UserPowerInfo tag, or the handler's GetUserPowerInfo returns
			// null, a message is shown and no editor opens.
			if (c == null || GetRoomGroups(this.DataClient) == null)
			{
				ShowMessage(Resources3.StringTable.GetString(11088));
				return;
			}
			this.selectedPowerInfo = c;
			UserPowerForm e = new UserPowerForm();
			try
			{
				FillEditor(e, c);
				// ShowDialog is modal, and a form shown this way is not disposed when it closes.
				// The finally block disposes it even if filling or showing throws.
				ShowEditorDialog(e);
			}
			finally
			{
				if ((object)e != null)
				{
					DisposeObject(e);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool a)
		{
			// components is disposed only on an explicit Dispose call, not during finalization.
			if (a && this.components != null)
			{
				DisposeObject(this.components);
			}
			base.Dispose(a);
		}

		/// <summary>
		/// Layout is suspended, and the grid's initialization is held open, until every property is
		/// set. The grid is added to Controls before topPanel. Because docking runs from the
		/// last-added control backward, the Top panel claims its strip first and the Fill grid
		/// takes the rest. Adding them in the other order would put the grid under the panel.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			DataGridViewCellStyle alternatingStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
			this.startLabel = new SkinLabel();
			this.editColumn = new DataGridViewButtonColumn();
			this.powerColumn = new DataGridViewTextBoxColumn();
			this.toLabel = new SkinLabel();
			this.curNickColumn = new DataGridViewTextBoxColumn();
			this.roomNickColumn = new DataGridViewTextBoxColumn();
			this.userNoColumn = new DataGridViewTextBoxColumn();
			this.startTimePicker = new DateTimePicker();
			this.endTimePicker = new DateTimePicker();
			this.keyTextBox = new SkinTextBox();
			this.nextButton = new SkinButton();
			this.previousButton = new SkinButton();
			this.searchButton = new SkinButton();
			this.userIdColumn = new DataGridViewTextBoxColumn();
			this.powerGrid = new DataGridView();
			this.updateTimeColumn = new DataGridViewTextBoxColumn();
			this.groupColumn = new DataGridViewTextBoxColumn();
			this.topPanel = new SkinPanel();
			SuspendControlLayout(this.keyTextBox);
			BeginInitialize(this.powerGrid);
			SuspendControlLayout(this.topPanel);
			SuspendEditorLayout(this);

			SetArtTextStyle(this.startLabel, ArtTextStyle.None);
			SetAutoSize(this.startLabel, true);
			SetBackColor(this.startLabel, GetTransparentColor());
			SetBorderColor(this.startLabel, GetWhiteColor());
			SetFont(this.startLabel, new Font(Resources3.StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134));
			SetLocation(this.startLabel, new Point(189, 18));
			SetName(this.startLabel, Resources3.StringTable.GetString(1026));
			SetSize(this.startLabel, new Size(44, 17));
			SetTabIndex(this.startLabel, 19);
			SetText(this.startLabel, Resources3.StringTable.GetString(26208));

			SetHeaderText(this.editColumn, Resources3.StringTable.GetString(15128));
			SetColumnName(this.editColumn, Resources3.StringTable.GetString(128780));

			SetHeaderText(this.powerColumn, Resources3.StringTable.GetString(148738));
			SetColumnName(this.powerColumn, Resources3.StringTable.GetString(15470));

			SetArtTextStyle(this.toLabel, ArtTextStyle.None);
			SetAutoSize(this.toLabel, true);
			SetBackColor(this.toLabel, GetTransparentColor());
			SetBorderColor(this.toLabel, GetWhiteColor());
			SetFont(this.toLabel, new Font(Resources3.StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134));
			SetLocation(this.toLabel, new Point(367, 18));
			SetName(this.toLabel, Resources3.StringTable.GetString(1060));
			SetSize(this.toLabel, new Size(20, 17));
			SetTabIndex(this.toLabel, 20);
			SetText(this.toLabel, Resources3.StringTable.GetString(26218));

			SetHeaderText(this.curNickColumn, Resources3.StringTable.GetString(128740));
			SetColumnName(this.curNickColumn, Resources3.StringTable.GetString(15488));

			SetHeaderText(this.roomNickColumn, Resources3.StringTable.GetString(148750));
			SetColumnName(this.roomNickColumn, Resources3.StringTable.GetString(87364));
			SetReadOnly(this.roomNickColumn, true);

			SetHeaderText(this.userNoColumn, Resources3.StringTable.GetString(148762));
			SetColumnName(this.userNoColumn, Resources3.StringTable.GetString(15408));
			SetReadOnly(this.userNoColumn, true);

			SetLocation(this.startTimePicker, new Point(239, 18));
			SetName(this.startTimePicker, Resources3.StringTable.GetString(87492));
			SetSize(this.startTimePicker, new Size(122, 21));
			SetTabIndex(this.startTimePicker, 21);

			SetLocation(this.endTimePicker, new Point(393, 18));
			SetName(this.endTimePicker, Resources3.StringTable.GetString(87518));
			SetSize(this.endTimePicker, new Size(122, 21));
			SetTabIndex(this.endTimePicker, 22);

			SetBackColor(this.keyTextBox, GetTransparentColor());
			SetIcon(this.keyTextBox, null);
			SetIconIsButton(this.keyTextBox, false);
			SetIconMouseState(this.keyTextBox, ControlState.Normal);
			SetLocation(this.keyTextBox, new Point(3, 10));
			SetMargin(this.keyTextBox, new Padding(0));
			SetMinimumSize(this.keyTextBox, new Size(28, 28));
			SetMouseBackBitmap(this.keyTextBox, null);
			SetMouseState(this.keyTextBox, ControlState.Normal);
			SetName(this.keyTextBox, Resources3.StringTable.GetString(128842));
			SetNormalBackBitmap(this.keyTextBox, null);
			SetPadding(this.keyTextBox, new Padding(5));
			SetSize(this.keyTextBox, new Size(177, 32));
			SetTextBorderStyle(GetInnerTextBox(this.keyTextBox), BorderStyle.None);
			SetDock(GetInnerTextBox(this.keyTextBox), DockStyle.Fill);
			SetFont(GetInnerTextBox(this.keyTextBox), new Font(Resources3.StringTable.GetString(1276), 9.75f));
			SetLocation(GetInnerTextBox(this.keyTextBox), new Point(5, 5));
			SetName(GetInnerTextBox(this.keyTextBox), Resources3.StringTable.GetString(7378));
			SetSize(GetInnerTextBox(this.keyTextBox), new Size(167, 18));
			SetTabIndex(GetInnerTextBox(this.keyTextBox), 0);
			SetWaterColor(GetInnerTextBox(this.keyTextBox), ColorFromRgb(127, 127, 127));
			SetWaterText(GetInnerTextBox(this.keyTextBox), Resources3.StringTable.GetString(148774));
			SetTabIndex(this.keyTextBox, 18);

			SetBackColor(this.nextButton, GetTransparentColor());
			SetButtonState(this.nextButton, ControlState.Normal);
			SetButtonDownBack(this.nextButton, null);
			SetInheritColor(this.nextButton, false);
			SetLocation(this.nextButton, new Point(727, 19));
			SetButtonMouseBack(this.nextButton, null);
			SetName(this.nextButton, Resources3.StringTable.GetString(87442));
			SetButtonNormalBack(this.nextButton, null);
			SetSize(this.nextButton, new Size(75, 23));
			SetTabIndex(this.nextButton, 16);
			SetText(this.nextButton, Resources3.StringTable.GetString(13044));
			SetUseVisualStyleBackColor(this.nextButton, true);
			AddClickHandler(this.nextButton, new EventHandler(OnNextClick));

			SetBackColor(this.previousButton, GetTransparentColor());
			SetButtonState(this.previousButton, ControlState.Normal);
			SetButtonDownBack(this.previousButton, null);
			SetInheritColor(this.previousButton, false);
			SetLocation(this.previousButton, new Point(646, 19));
			SetButtonMouseBack(this.previousButton, null);
			SetName(this.previousButton, Resources3.StringTable.GetString(87468));
			SetButtonNormalBack(this.previousButton, null);
			SetSize(this.previousButton, new Size(75, 23));
			SetTabIndex(this.previousButton, 17);
			SetText(this.previousButton, Resources3.StringTable.GetString(13222));
			SetUseVisualStyleBackColor(this.previousButton, true);
			AddClickHandler(this.previousButton, new EventHandler(OnPreviousClick));

			SetBackColor(this.searchButton, GetTransparentColor());
			SetButtonState(this.searchButton, ControlState.Normal);
			SetButtonDownBack(this.searchButton, null);
			SetInheritColor(this.searchButton, false);
			SetLocation(this.searchButton, new Point(540, 19));
			SetButtonMouseBack(this.searchButton, null);
			SetName(this.searchButton, Resources3.StringTable.GetString(42732));
			SetButtonNormalBack(this.searchButton, null);
			SetSize(this.searchButton, new Size(75, 23));
			SetTabIndex(this.searchButton, 15);
			SetText(this.searchButton, Resources3.StringTable.GetString(26288));
			SetUseVisualStyleBackColor(this.searchButton, true);
			AddClickHandler(this.searchButton, new EventHandler(OnSearchClick));

			SetHeaderText(this.userIdColumn, Resources3.StringTable.GetString(128728));
			SetColumnName(this.userIdColumn, Resources3.StringTable.GetString(87316));
			SetReadOnly(this.userIdColumn, true);

			SetAllowUserToAddRows(this.powerGrid, false);
			SetAllowUserToDeleteRows(this.powerGrid, false);
			SetAllowUserToOrderColumns(this.powerGrid, true);
			SetCellBackColor(alternatingStyle, ColorFromRgb(231, 246, 253));
			SetAlternatingRowsStyle(this.powerGrid, alternatingStyle);
			SetAutoSizeColumnsMode(this.powerGrid, DataGridViewAutoSizeColumnsMode.Fill);
			SetAutoSizeRowsMode(this.powerGrid, DataGridViewAutoSizeRowsMode.AllCells);
			SetBackgroundColor(this.powerGrid, GetWindowColor());
			SetGridBorderStyle(this.powerGrid, BorderStyle.Fixed3D);
			SetColumnHeadersBorderStyle(this.powerGrid, DataGridViewHeaderBorderStyle.Single);
			SetAlignment(headerStyle, DataGridViewContentAlignment.MiddleCenter);
			SetCellBackColor(headerStyle, ColorFromRgb(247, 246, 239));
			SetCellFont(headerStyle, new Font(Resources3.StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134));
			SetForeColor(headerStyle, GetWindowTextColor());
			SetSelectionBackColor(headerStyle, GetHighlightColor());
			SetSelectionForeColor(headerStyle, GetHighlightTextColor());
			SetWrapMode(headerStyle, DataGridViewTriState.True);
			SetColumnHeadersStyle(this.powerGrid, headerStyle);
			SetColumnHeadersHeight(this.powerGrid, 26);
			SetColumnHeadersHeightMode(this.powerGrid, DataGridViewColumnHeadersHeightSizeMode.DisableResizing);
			AddColumns(GetColumns(this.powerGrid), new DataGridViewColumn[]
			{
				this.userIdColumn,
				this.userNoColumn,
				this.roomNickColumn,
				this.curNickColumn,
				this.updateTimeColumn,
				this.powerColumn,
				this.editColumn,
				this.groupColumn
			});
			SetAlignment(cellStyle, DataGridViewContentAlignment.MiddleLeft);
			SetCellBackColor(cellStyle, GetWhiteColor());
			SetCellFont(cellStyle, new Font(Resources3.StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134));
			SetForeColor(cellStyle, GetControlTextColor());
			SetSelectionBackColor(cellStyle, ColorFromRgb(59, 188, 240));
			SetSelectionForeColor(cellStyle, GetWhiteColor());
			SetWrapMode(cellStyle, DataGridViewTriState.False);
			SetDefaultCellStyle(this.powerGrid, cellStyle);
			SetDock(this.powerGrid, DockStyle.Fill);
			SetEnableHeadersVisualStyles(this.powerGrid, false);
			SetGridColor(this.powerGrid, GetGridColor());
			SetLocation(this.powerGrid, new Point(0, 53));
			SetName(this.powerGrid, Resources3.StringTable.GetString(15208));
			SetRowHeadersBorderStyle(this.powerGrid, DataGridViewHeaderBorderStyle.None);
			SetRowHeadersWidthMode(this.powerGrid, DataGridViewRowHeadersWidthSizeMode.DisableResizing);
			SetRowHeight(GetRowTemplate(this.powerGrid), 23);
			SetSize(this.powerGrid, new Size(948, 576));
			SetTabIndex(this.powerGrid, 17);
			AddCellClickHandler(this.powerGrid, new DataGridViewCellEventHandler(OnGridCellClick));

			SetHeaderText(this.updateTimeColumn, Resources3.StringTable.GetString(148802));
			SetColumnName(this.updateTimeColumn, Resources3.StringTable.GetString(15440));

			SetHeaderText(this.groupColumn, Resources3.StringTable.GetString(148814));
			SetColumnName(this.groupColumn, Resources3.StringTable.GetString(128806));

			SetBackColor(this.topPanel, GetTransparentColor());
			AddControl(GetControls(this.topPanel), this.startLabel);
			AddControl(GetControls(this.topPanel), this.toLabel);
			AddControl(GetControls(this.topPanel), this.startTimePicker);
			AddControl(GetControls(this.topPanel), this.endTimePicker);
			AddControl(GetControls(this.topPanel), this.keyTextBox);
			AddControl(GetControls(this.topPanel), this.nextButton);
			AddControl(GetControls(this.topPanel), this.previousButton);
			AddControl(GetControls(this.topPanel), this.searchButton);
			SetPanelState(this.topPanel, ControlState.Normal);
			SetDock(this.topPanel, DockStyle.Top);
			SetPanelDownBack(this.topPanel, null);
			SetLocation(this.topPanel, new Point(0, 0));
			SetPanelMouseBack(this.topPanel, null);
			SetName(this.topPanel, Resources3.StringTable.GetString(7272));
			SetPanelNormalBack(this.topPanel, null);
			SetSize(this.topPanel, new Size(948, 53));
			SetTabIndex(this.topPanel, 16);

			SetAutoScaleDimensions(this, new SizeF(6f, 12f));
			SetAutoScaleMode(this, AutoScaleMode.Font);
			AddControl(GetFormControls(this), this.powerGrid);
			AddControl(GetFormControls(this), this.topPanel);
			SetControlName(this, Resources3.StringTable.GetString(148824));
			SetFormSize(this, new Size(948, 629));
			ResumeControlLayout(this.keyTextBox, false);
			PerformControlLayout(this.keyTextBox);
			EndInitialize(this.powerGrid);
			ResumeControlLayout(this.topPanel, false);
			PerformControlLayout(this.topPanel);
			ResumeFormLayout(this, false);
		}

		/// <summary>
		/// Each static helper below casts its object argument to the type it needs. Passing the
		/// wrong kind of object throws InvalidCastException at that call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDefaultCellStyle(object a)
		{
			return ((DataGridView)a).DefaultCellStyle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWrapMode(object a, DataGridViewTriState b)
		{
			((DataGridViewCellStyle)a).WrapMode = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateDataClient()
		{
			return RoomCommandHandler.GetInstance();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetNow()
		{
			return DateTime.Now;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDateValue(object a, DateTime b)
		{
			((DateTimePicker)a).Value = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSerializer()
		{
			return ESPlus.Serialization.CompactPropertySerializer.Default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static VeldeLia.UPISeachType GetSearchType(object a)
		{
			return ((VeldeLia.UserPowerInfoPage)a).UPISeachType;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetPageIndex(object a)
		{
			return ((VeldeLia.UserPowerInfoPage)a).PageIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetPageSize(object a)
		{
			return ((VeldeLia.UserPowerInfoPage)a).PageSize;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetTotalCount(object a)
		{
			return ((VeldeLia.UserPowerInfoPage)a).TotalCount;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEnabled(object a, bool b)
		{
			((Control)a).Enabled = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRows(object a)
		{
			return ((DataGridView)a).Rows;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearRows(object a)
		{
			((DataGridViewRowCollection)a).Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CreateRowCells(object a, object b)
		{
			((DataGridViewRow)a).CreateCells((DataGridView)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCells(object a)
		{
			return ((DataGridViewRow)a).Cells;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCell(object a, int b)
		{
			return ((DataGridViewCellCollection)a)[b];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUserId(object a)
		{
			return ((VeldeLia.UserPowerInfo)a).UserID;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCellValue(object a, object b)
		{
			((DataGridViewCell)a).Value = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUserNoInRoom(object a)
		{
			return ((VeldeLia.UserPowerInfo)a).UserNoInRoom;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRoomNick(object a)
		{
			return ((VeldeLia.UserPowerInfo)a).RoomNick;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurNick(object a)
		{
			return ((VeldeLia.UserPowerInfo)a).CurNick;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetUpdateTime(object a)
		{
			return ((VeldeLia.UserPowerInfo)a).UpdateTime;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPowerString4(object a)
		{
			return ((VeldeLia.UserPowerInfo)a).GetPowerString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetRoomGroupId(object a)
		{
			return ((VeldeLia.RoomGroup)a).AutoID;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetUserGroupId(object a)
		{
			return ((VeldeLia.UserPowerInfo)a).GroupID;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGroupName(object a)
		{
			return ((VeldeLia.RoomGroup)a).Name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRowTag(object a, object b)
		{
			((DataGridViewBand)a).Tag = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddRow(object a, object b)
		{
			return ((DataGridViewRowCollection)a).Add((DataGridViewRow)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadUser(object a)
		{
			return ((RoomCommandHandler)a).GetCurrentUser();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetDateValue(object a)
		{
			return ((DateTimePicker)a).Value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetInnerTextBox(object a)
		{
			return ((SkinTextBox)a).SkinTxt;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetText(object a)
		{
			return ((Control)a).Text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPageIndex(object a, int b)
		{
			((VeldeLia.UserPowerInfoPage)a).PageIndex = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStartTime(object a, DateTime b)
		{
			((VeldeLia.UserPowerInfoPage)a).StartTime = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEndTime(object a, DateTime b)
		{
			((VeldeLia.UserPowerInfoPage)a).EndTime = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUserId(object a, uint b)
		{
			((VeldeLia.UserPowerInfoPage)a).UserID = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetKey(object a, object b)
		{
			((VeldeLia.UserPowerInfoPage)a).Key = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSearchType(object a, VeldeLia.UPISeachType b)
		{
			((VeldeLia.UserPowerInfoPage)a).UPISeachType = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle GetTypeHandle(int token)
		{
			return Reflection3.TypeHandleResolver.ResolveHandle(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromHandle(RuntimeTypeHandle a)
		{
			return Type.GetTypeFromHandle(a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InvokeService(object a, Type b, object c, int e)
		{
			((RoomCommandHandler)a).SendSerialized(b, c, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetRowCount(object a)
		{
			return ((DataGridViewRowCollection)a).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetRowIndex(object a)
		{
			return ((DataGridViewCellEventArgs)a).RowIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetColumnIndex(object a)
		{
			return ((DataGridViewCellEventArgs)a).ColumnIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRow(object a, int b)
		{
			return ((DataGridViewRowCollection)a)[b];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowTag(object a)
		{
			return ((DataGridViewBand)a).Tag;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRoomGroups(object a)
		{
			return ((RoomCommandHandler)a).GetUserPowerInfo();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessage(object a)
		{
			return MessageBox.Show((string)a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void FillEditor(object a, object b)
		{
			((UserPowerForm)a).SetUserInfo((VeldeLia.UserPowerInfo)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowEditorDialog(object a)
		{
			return ((Form)a).ShowDialog();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object a)
		{
			((IDisposable)a).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object a)
		{
			((Control)a).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BeginInitialize(object a)
		{
			((ISupportInitialize)a).BeginInit();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendEditorLayout(object a)
		{
			((Control)a).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetArtTextStyle(object a, ArtTextStyle b)
		{
			((SkinLabel)a).ArtTextStyle = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSize(object a, bool b)
		{
			((Control)a).AutoSize = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetTransparentColor()
		{
			return Color.Transparent;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object a, Color b)
		{
			((Control)a).BackColor = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetWhiteColor()
		{
			return Color.White;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBorderColor(object a, Color b)
		{
			((SkinLabel)a).BorderColor = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFont(object a, object b)
		{
			((Control)a).Font = (Font)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLocation(object a, Point b)
		{
			((Control)a).Location = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetName(object a, object b)
		{
			((Control)a).Name = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSize(object a, Size b)
		{
			((Control)a).Size = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object a, int b)
		{
			((Control)a).TabIndex = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetText(object a, object b)
		{
			((Control)a).Text = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHeaderText(object a, object b)
		{
			((DataGridViewColumn)a).HeaderText = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnName(object a, object b)
		{
			((DataGridViewColumn)a).Name = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetReadOnly(object a, bool b)
		{
			((DataGridViewBand)a).ReadOnly = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetIcon(object a, object b)
		{
			((SkinTextBox)a).Icon = (Image)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetIconIsButton(object a, bool b)
		{
			((SkinTextBox)a).IconIsButton = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetIconMouseState(object a, ControlState b)
		{
			((SkinTextBox)a).IconMouseState = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMargin(object a, Padding b)
		{
			((Control)a).Margin = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMinimumSize(object a, Size b)
		{
			((Control)a).MinimumSize = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMouseBackBitmap(object a, object b)
		{
			((SkinTextBox)a).MouseBack = (Bitmap)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMouseState(object a, ControlState b)
		{
			((SkinTextBox)a).MouseState = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNormalBackBitmap(object a, object b)
		{
			((SkinTextBox)a).NormlBack = (Bitmap)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPadding(object a, Padding b)
		{
			((Control)a).Padding = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextBorderStyle(object a, BorderStyle b)
		{
			((TextBoxBase)a).BorderStyle = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDock(object a, DockStyle b)
		{
			((Control)a).Dock = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color ColorFromRgb(int a, int b, int c)
		{
			return Color.FromArgb(a, b, c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWaterColor(object a, Color b)
		{
			((SkinWaterTextBox)a).WaterColor = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWaterText(object a, object b)
		{
			((SkinWaterTextBox)a).WaterText = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonState(object a, ControlState b)
		{
			((SkinButton)a).ControlState = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonDownBack(object a, object b)
		{
			((SkinButton)a).DownBack = (Image)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetInheritColor(object a, bool b)
		{
			((SkinButton)a).InheritColor = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonMouseBack(object a, object b)
		{
			((SkinButton)a).MouseBack = (Image)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonNormalBack(object a, object b)
		{
			((SkinButton)a).NormlBack = (Image)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseVisualStyleBackColor(object a, bool b)
		{
			((ButtonBase)a).UseVisualStyleBackColor = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddClickHandler(object a, object b)
		{
			((Control)a).Click += (EventHandler)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAllowUserToAddRows(object a, bool b)
		{
			((DataGridView)a).AllowUserToAddRows = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAllowUserToDeleteRows(object a, bool b)
		{
			((DataGridView)a).AllowUserToDeleteRows = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAllowUserToOrderColumns(object a, bool b)
		{
			((DataGridView)a).AllowUserToOrderColumns = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCellBackColor(object a, Color b)
		{
			((DataGridViewCellStyle)a).BackColor = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAlternatingRowsStyle(object a, object b)
		{
			((DataGridView)a).AlternatingRowsDefaultCellStyle = (DataGridViewCellStyle)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSizeColumnsMode(object a, DataGridViewAutoSizeColumnsMode b)
		{
			((DataGridView)a).AutoSizeColumnsMode = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSizeRowsMode(object a, DataGridViewAutoSizeRowsMode b)
		{
			((DataGridView)a).AutoSizeRowsMode = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetWindowColor()
		{
			return SystemColors.Window;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackgroundColor(object a, Color b)
		{
			((DataGridView)a).BackgroundColor = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGridBorderStyle(object a, BorderStyle b)
		{
			((DataGridView)a).BorderStyle = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnHeadersBorderStyle(object a, DataGridViewHeaderBorderStyle b)
		{
			((DataGridView)a).ColumnHeadersBorderStyle = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAlignment(object a, DataGridViewContentAlignment b)
		{
			((DataGridViewCellStyle)a).Alignment = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCellFont(object a, object b)
		{
			((DataGridViewCellStyle)a).Font = (Font)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetWindowTextColor()
		{
			return SystemColors.WindowText;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetForeColor(object a, Color b)
		{
			((DataGridViewCellStyle)a).ForeColor = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetHighlightColor()
		{
			return SystemColors.Highlight;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectionBackColor(object a, Color b)
		{
			((DataGridViewCellStyle)a).SelectionBackColor = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetHighlightTextColor()
		{
			return SystemColors.HighlightText;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectionForeColor(object a, Color b)
		{
			((DataGridViewCellStyle)a).SelectionForeColor = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnHeadersStyle(object a, object b)
		{
			((DataGridView)a).ColumnHeadersDefaultCellStyle = (DataGridViewCellStyle)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnHeadersHeight(object a, int b)
		{
			((DataGridView)a).ColumnHeadersHeight = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnHeadersHeightMode(object a, DataGridViewColumnHeadersHeightSizeMode b)
		{
			((DataGridView)a).ColumnHeadersHeightSizeMode = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumns(object a)
		{
			return ((DataGridView)a).Columns;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddColumns(object a, object b)
		{
			((DataGridViewColumnCollection)a).AddRange((DataGridViewColumn[])b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetControlTextColor()
		{
			return SystemColors.ControlText;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDefaultCellStyle(object a, object b)
		{
			((DataGridView)a).DefaultCellStyle = (DataGridViewCellStyle)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEnableHeadersVisualStyles(object a, bool b)
		{
			((DataGridView)a).EnableHeadersVisualStyles = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetGridColor()
		{
			return SystemColors.GradientActiveCaption;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGridColor(object a, Color b)
		{
			((DataGridView)a).GridColor = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRowHeadersBorderStyle(object a, DataGridViewHeaderBorderStyle b)
		{
			((DataGridView)a).RowHeadersBorderStyle = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRowHeadersWidthMode(object a, DataGridViewRowHeadersWidthSizeMode b)
		{
			((DataGridView)a).RowHeadersWidthSizeMode = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowTemplate(object a)
		{
			return ((DataGridView)a).RowTemplate;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRowHeight(object a, int b)
		{
			((DataGridViewRow)a).Height = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddCellClickHandler(object a, object b)
		{
			((DataGridView)a).CellClick += (DataGridViewCellEventHandler)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object a)
		{
			return ((Control)a).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControl(object a, object b)
		{
			((Control.ControlCollection)a).Add((Control)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPanelState(object a, ControlState b)
		{
			((SkinPanel)a).ControlState = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPanelDownBack(object a, object b)
		{
			((SkinPanel)a).DownBack = (Image)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPanelMouseBack(object a, object b)
		{
			((SkinPanel)a).MouseBack = (Image)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPanelNormalBack(object a, object b)
		{
			((SkinPanel)a).NormlBack = (Image)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object a, SizeF b)
		{
			((ContainerControl)a).AutoScaleDimensions = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object a, AutoScaleMode b)
		{
			((ContainerControl)a).AutoScaleMode = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFormControls(object a)
		{
			return ((Control)a).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object a, object b)
		{
			((Control)a).Name = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormSize(object a, Size b)
		{
			((Control)a).Size = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object a, bool b)
		{
			((Control)a).ResumeLayout(b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object a)
		{
			((Control)a).PerformLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EndInitialize(object a)
		{
			((ISupportInitialize)a).EndInit();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeFormLayout(object a, bool b)
		{
			((Control)a).ResumeLayout(b);
		}
	}
}
