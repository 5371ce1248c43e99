using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ESPlus.Serialization;
using VeldeLia;
using VeldeLia.TaskCtrls;
using RoomCommands;
using Resources3;
using Reflection3;
namespace DisputeManagement
{
	/// <summary>
	/// Lists disputes a page at a time, requests pages from the server and shows pages and
	/// single-task updates pushed back as messages 558 and 557.
	/// </summary>
	internal class DisputeListForm : WorkSpace
	{
		private int pageIndex;
		private IContainer components = null;
		private CCWin.SkinControl.SkinContextMenuStrip contextMenu;
		private ToolStripMenuItem agreeMenuItem;
		private ToolStripMenuItem refuseMenuItem;
		private CCWin.SkinControl.SkinLabel startLabel;
		private CCWin.SkinControl.SkinButton nextButton;
		private CCWin.SkinControl.SkinLabel toLabel;
		private CCWin.SkinControl.SkinButton previousButton;
		private DateTimePicker startDatePicker;
		private CCWin.SkinControl.SkinButton searchButton;
		private DateTimePicker endDatePicker;
		private DataGridView taskGrid;
		private CCWin.SkinControl.SkinPanel topPanel;
		private DataGridViewTextBoxColumn sellerIdColumn;
		private DataGridViewTextBoxColumn sellerStateColumn;
		private DataGridViewTextBoxColumn sellerRoomIdColumn;
		private DataGridViewTextBoxColumn sellerRoomStateColumn;
		private DataGridViewTextBoxColumn buyerIdColumn;
		private DataGridViewTextBoxColumn buyerStateColumn;
		private DataGridViewTextBoxColumn buyerRoomIdColumn;
		private DataGridViewTextBoxColumn buyerRoomStateColumn;
		private DataGridViewTextBoxColumn createTimeColumn;
		private DataGridViewButtonColumn operateColumn;
		public DisputeListForm()
		{
			InitializeComponent();
			this.Session.AddPacketReceivedListener(new ESBasic.CbGeneric<string, int, byte[]>(this.OnMessageReceived));
		}

		/// <summary>
		/// Set from the row whose operate cell was clicked; both menu actions act on this object.
		/// </summary>
		private DisputeTask selectedTask;
		protected override void OnLoad(EventArgs e)
		{
		    // Default range runs from one month back to two days ahead.
		    this.startDatePicker.Value = DateTime.Now.AddMonths(-1);
		    this.endDatePicker.Value = DateTime.Now.AddDays(2);
		    // Paging stays off until the first page reply sets both buttons.
		    this.previousButton.Enabled = false;
		    this.nextButton.Enabled = false;
		    base.OnLoad(e);
		}
		/// <summary>
		/// Type 558 replaces the whole page; type 557 carries one changed task, which replaces its
		/// old row (matched by TaskID) and is put at the top. Any other type is ignored, and a
		/// failed update is dropped.
		/// </summary>
		private void OnMessageReceived(string sourceUserId, int informationType, byte[] info)
		{
		    if(informationType == 558)
		    {
		        DisputeTaskPage page = CompactPropertySerializer.Default.Deserialize<DisputeTaskPage>(info, 0);
		        this.ShowPage(page);
		        return;
		    }
		    if(informationType != 557)
		    {
		        return;
		    }
		    try
		    {
		        DisputeTask task = CompactPropertySerializer.Default.Deserialize<DisputeTask>(info, 0);
		        for(int i = 0; i < this.taskGrid.Rows.Count; i++)
		        {
		            DisputeTask rowTask = this.taskGrid.Rows[i].Tag as DisputeTask;
		            if(task.TaskID == rowTask.TaskID)
		            {
		                this.taskGrid.Rows.RemoveAt(i);
		                break;
		            }
		        }
		        DataGridViewRow row = this.CreateRow(task);
		        this.taskGrid.Rows.Insert(0, row);
		        this.taskGrid.Invalidate();
		    }catch(Exception)
		    {
		    }
		}
		public void ShowPage(DisputeTaskPage page)
		{
		    try
		    {
		        // Next is enabled only while more rows remain past this page. With size 20 and 45
		        // rows, page 2 covers up to 40 (more remain), page 3 up to 60 (none remain).
		        if(page.PageIndex * page.PageSize >= page.TotalCount)
		        {
		            this.nextButton.Enabled = false;
		        }
		        else
		        {
		            this.nextButton.Enabled = true;
		        }
		        // Page numbers start at 1.
		        if(page.PageIndex <= 1)
		        {
		            this.previousButton.Enabled = false;
		        }
		        else
		        {
		            this.previousButton.Enabled = true;
		        }
		        // The current page is taken from the reply, so Next and Previous move only once
		        // the server has answered.
		        this.pageIndex = page.PageIndex;
		        this.taskGrid.Rows.Clear();
		        foreach(DisputeTask task in page.Tasks)
		        {
		            DataGridViewRow row = this.CreateRow(task);
		            this.taskGrid.Rows.Add(row);
		        }
		    }catch(Exception)
		    {
		    }
		}
		private DataGridViewRow CreateRow(DisputeTask task)
		{
		    DataGridViewRow row = new DataGridViewRow();
		    row.CreateCells(this.taskGrid);
		    // Cell order must match the column order built in InitializeComponent; index 9 is the
		    // operate column checked in TaskGrid_CellClick.
		    row.Cells[0].Value = task.SelerID;
		    row.Cells[1].Value = this.GetStateText(task.SelerState);
		    row.Cells[2].Value = task.SelerRoomID;
		    row.Cells[3].Value = this.GetStateText(task.SelerRoomState);
		    row.Cells[4].Value = task.BuyerID;
		    row.Cells[5].Value = this.GetStateText(task.BuyerState);
		    row.Cells[6].Value = task.BuyerRoomID;
		    row.Cells[7].Value = this.GetStateText(task.BuyerRoomState);
		    row.Cells[8].Value = task.CreateTime.ToString();
		    row.Cells[9].Value = StringTable.GetString(15128);
		    // The task is kept on the row so a click can recover it and updates can find it by
		    // TaskID.
		    row.Tag = task;
		    return row;
		}
		/// <summary>
		/// Unknown states show the same text as None.
		/// </summary>
		private string GetStateText(DisputeTaskState state)
		{
		    switch(state)
		    {
		    case DisputeTaskState.None:
		    {
		        return StringTable.GetString(129058);
		    }
		    case DisputeTaskState.AgreeCancel:
		    {
		        return StringTable.GetString(16812);
		    }
		    case DisputeTaskState.ApplyCancel:
		    {
		        return StringTable.GetString(129070);
		    }
		    case DisputeTaskState.Refuse:
		    {
		        return StringTable.GetString(508);
		    }
		    case DisputeTaskState.IsLookAutoAgree:
		    {
		        return StringTable.GetString(129082);
		    }
		    default:
		    {
		        return StringTable.GetString(129058);
		    }
		    }
		}
		public RoomCommandHandler Session
		{
		    get
		    {
		        return RoomCommandHandler.GetInstance();
		    }
		}
		public TBUser CurrentUser
		{
		    get
		    {
		        return this.Session.GetCurrentUser();
		    }
		}
		private void SearchButton_Click(object sender, EventArgs e)
		{
		    // A new search always restarts at page 1.
		    this.pageIndex = 1;
		    this.LoadPage(1, this.startDatePicker.Value, this.endDatePicker.Value);
		}
		private void PreviousButton_Click(object sender, EventArgs e)
		{
		    if(this.pageIndex > 1)
		    {
		        this.LoadPage(this.pageIndex - 1, this.startDatePicker.Value, this.endDatePicker.Value);
		        return;
		    }
		    this.pageIndex = 1;
		    this.previousButton.Enabled = false;
		}
		private void NextButton_Click(object sender, EventArgs e)
		{
		    this.LoadPage(this.pageIndex + 1, this.startDatePicker.Value, this.endDatePicker.Value);
		}
		private void LoadPage(int index, DateTime startTime, DateTime endTime)
		{
		    // No request is sent without a logged-in user.
		    if(this.CurrentUser == null)
		    {
		        return;
		    }
		    DisputeTaskPage page = new DisputeTaskPage();
		    page.StartTime = startTime;
		    page.EndTime = endTime;
		    page.PageIndex = index;
		    // Fixed page size; the reply's own PageSize drives the Next button.
		    page.PageSize = 20;
		    // Sent with the same type 558 that the page reply comes back on.
		    this.Session.SendSerialized(Type.GetTypeFromHandle(TypeHandleResolver.ResolveHandle(33555378)), page, 558);
		}
		public DisputeTask SelectedTask
		{
		    get
		    {
		        return this.selectedTask;
		    }
		    set
		    {
		        this.selectedTask = value;
		    }
		}
		private void TaskGrid_CellClick(object sender, DataGridViewCellEventArgs e)
		{
		    if(this.taskGrid.Rows == null)
		    {
		        return;
		    }
		    if(this.taskGrid.Rows.Count == 0)
		    {
		        return;
		    }
		    if(e.RowIndex < 0 || e.RowIndex >= this.taskGrid.Rows.Count)
		    {
		        return;
		    }
		    // Only the operate column opens the menu.
		    if(e.ColumnIndex != 9)
		    {
		        return;
		    }
		    this.SelectedTask = this.taskGrid.Rows[e.RowIndex].Tag as DisputeTask;
		    if(this.SelectedTask == null)
		    {
		        return;
		    }
		    this.contextMenu.Show(this.taskGrid, this.taskGrid.PointToClient(Control.MousePosition));
		}
		private void AgreeMenuItem_Click(object sender, EventArgs e)
		{
		    this.ApplyState(DisputeTaskState.AgreeCancel);
		}
		/// <summary>
		/// The caller's role is tried in order: buyer, seller, then room admin for the seller's
		/// room or the buyer's room. Each party may set its own state only once, while it is still
		/// None.
		/// </summary>
		private void ApplyState(DisputeTaskState state)
		{
		    if(this.SelectedTask == null)
		    {
		        return;
		    }
		    if(this.SelectedTask.BuyerID == (string)this.CurrentUser.UserID)
		    {
		        if(this.SelectedTask.BuyerState != DisputeTaskState.None)
		        {
		            MessageBox.Show(StringTable.GetString(129104));
		            return;
		        }
		        // This changes the task held in the row's Tag; the grid text changes only when the
		        // row is rebuilt.
		        this.SelectedTask.BuyerState = state;
		    }
		    else if(this.SelectedTask.SelerID == (string)this.CurrentUser.UserID)
		    {
		        if(this.SelectedTask.SelerState != DisputeTaskState.None)
		        {
		            MessageBox.Show(StringTable.GetString(129104));
		            return;
		        }
		        this.SelectedTask.SelerState = state;
		    }
		    else if(this.CurrentUser.CurrentBelongRoom.MemberVip == MemberVIP.Admin)
		    {
		        if(this.SelectedTask.SelerRoomID == (string)this.Session.GetRoom().RoomID)
		        {
		            if(this.SelectedTask.SelerRoomState != DisputeTaskState.None)
		            {
		                MessageBox.Show(StringTable.GetString(129104));
		                return;
		            }
		            this.SelectedTask.SelerRoomState = state;
		        }
		        else if(this.SelectedTask.BuyerRoomID == (string)this.Session.GetRoom().RoomID)
		        {
		            if(this.SelectedTask.BuyerRoomState != DisputeTaskState.None)
		            {
		                MessageBox.Show(StringTable.GetString(129104));
		                return;
		            }
		            this.SelectedTask.BuyerRoomState = state;
		        }
		    }
		    this.Session.SendSerialized(Type.GetTypeFromHandle(TypeHandleResolver.ResolveHandle(33555311)), this.SelectedTask, 559);
		}
		private void RefuseMenuItem_Click(object sender, EventArgs e)
		{
		    if(this.SelectedTask == null)
		    {
		        return;
		    }
		    this.ApplyState(DisputeTaskState.Refuse);
		}
		protected override void Dispose(bool disposing)
		{
		    if(disposing && this.components != null)
		    {
		        this.components.Dispose();
		    }
		    base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
		    DataGridViewCellStyle alternatingStyle = new DataGridViewCellStyle();
		    DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
		    DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
		    this.contextMenu = new CCWin.SkinControl.SkinContextMenuStrip();
		    this.agreeMenuItem = new ToolStripMenuItem();
		    this.refuseMenuItem = new ToolStripMenuItem();
		    this.startLabel = new CCWin.SkinControl.SkinLabel();
		    this.nextButton = new CCWin.SkinControl.SkinButton();
		    this.toLabel = new CCWin.SkinControl.SkinLabel();
		    this.previousButton = new CCWin.SkinControl.SkinButton();
		    this.startDatePicker = new DateTimePicker();
		    this.searchButton = new CCWin.SkinControl.SkinButton();
		    this.endDatePicker = new DateTimePicker();
		    this.taskGrid = new DataGridView();
		    this.topPanel = new CCWin.SkinControl.SkinPanel();
		    this.sellerIdColumn = new DataGridViewTextBoxColumn();
		    this.sellerStateColumn = new DataGridViewTextBoxColumn();
		    this.sellerRoomIdColumn = new DataGridViewTextBoxColumn();
		    this.sellerRoomStateColumn = new DataGridViewTextBoxColumn();
		    this.buyerIdColumn = new DataGridViewTextBoxColumn();
		    this.buyerStateColumn = new DataGridViewTextBoxColumn();
		    this.buyerRoomIdColumn = new DataGridViewTextBoxColumn();
		    this.buyerRoomStateColumn = new DataGridViewTextBoxColumn();
		    this.createTimeColumn = new DataGridViewTextBoxColumn();
		    this.operateColumn = new DataGridViewButtonColumn();
		    this.contextMenu.SuspendLayout();
		    ((ISupportInitialize)this.taskGrid).BeginInit();
		    this.topPanel.SuspendLayout();
		    this.SuspendLayout();
		    this.contextMenu.Arrow = Color.Black;
		    this.contextMenu.Back = Color.White;
		    this.contextMenu.BackRadius = 4;
		    this.contextMenu.Base = Color.FromArgb(105, 200, 254);
		    this.contextMenu.DropDownImageSeparator = Color.FromArgb(197, 197, 197);
		    this.contextMenu.Fore = Color.Black;
		    this.contextMenu.HoverFore = Color.White;
		    this.contextMenu.ItemAnamorphosis = true;
		    this.contextMenu.ItemBorder = Color.FromArgb(60, 148, 212);
		    this.contextMenu.ItemBorderShow = true;
		    this.contextMenu.ItemHover = Color.FromArgb(60, 148, 212);
		    this.contextMenu.ItemPressed = Color.FromArgb(60, 148, 212);
		    this.contextMenu.ItemRadius = 4;
		    this.contextMenu.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
		    this.contextMenu.Items.AddRange(new ToolStripItem[]{this.agreeMenuItem, this.refuseMenuItem});
		    this.contextMenu.ItemSplitter = Color.FromArgb(60, 148, 212);
		    this.contextMenu.Name = StringTable.GetString(87000);
		    this.contextMenu.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
		    this.contextMenu.Size = new Size(99, 48);
		    this.contextMenu.SkinAllColor = true;
		    this.contextMenu.TitleAnamorphosis = true;
		    this.contextMenu.TitleColor = Color.FromArgb(209, 228, 236);
		    this.contextMenu.TitleRadius = 4;
		    this.contextMenu.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
		    this.agreeMenuItem.Name = StringTable.GetString(129138);
		    this.agreeMenuItem.Size = new Size(98, 22);
		    this.agreeMenuItem.Text = StringTable.GetString(16812);
		    this.agreeMenuItem.Click += new EventHandler(this.AgreeMenuItem_Click);
		    this.refuseMenuItem.Name = StringTable.GetString(129156);
		    this.refuseMenuItem.Size = new Size(98, 22);
		    this.refuseMenuItem.Text = StringTable.GetString(508);
		    this.refuseMenuItem.Click += new EventHandler(this.RefuseMenuItem_Click);
		    this.startLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
		    this.startLabel.AutoSize = true;
		    this.startLabel.BackColor = Color.Transparent;
		    this.startLabel.BorderColor = Color.White;
		    this.startLabel.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
		    this.startLabel.Location = new Point(12, 15);
		    this.startLabel.Name = StringTable.GetString(1026);
		    this.startLabel.Size = new Size(44, 17);
		    this.startLabel.TabIndex = 1;
		    this.startLabel.Text = StringTable.GetString(26208);
		    this.nextButton.BackColor = Color.Transparent;
		    this.nextButton.ControlState = CCWin.SkinClass.ControlState.Normal;
		    this.nextButton.DownBack = null;
		    this.nextButton.InheritColor = false;
		    this.nextButton.Location = new Point(521, 15);
		    this.nextButton.MouseBack = null;
		    this.nextButton.Name = StringTable.GetString(87442);
		    this.nextButton.NormlBack = null;
		    this.nextButton.Size = new Size(75, 23);
		    this.nextButton.TabIndex = 5;
		    this.nextButton.Text = StringTable.GetString(13044);
		    this.nextButton.UseVisualStyleBackColor = true;
		    this.nextButton.Click += new EventHandler(this.NextButton_Click);
		    this.toLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
		    this.toLabel.AutoSize = true;
		    this.toLabel.BackColor = Color.Transparent;
		    this.toLabel.BorderColor = Color.White;
		    this.toLabel.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
		    this.toLabel.Location = new Point(190, 15);
		    this.toLabel.Name = StringTable.GetString(1060);
		    this.toLabel.Size = new Size(20, 17);
		    this.toLabel.TabIndex = 1;
		    this.toLabel.Text = StringTable.GetString(26218);
		    this.previousButton.BackColor = Color.Transparent;
		    this.previousButton.ControlState = CCWin.SkinClass.ControlState.Normal;
		    this.previousButton.DownBack = null;
		    this.previousButton.InheritColor = false;
		    this.previousButton.Location = new Point(440, 15);
		    this.previousButton.MouseBack = null;
		    this.previousButton.Name = StringTable.GetString(87468);
		    this.previousButton.NormlBack = null;
		    this.previousButton.Size = new Size(75, 23);
		    this.previousButton.TabIndex = 5;
		    this.previousButton.Text = StringTable.GetString(13222);
		    this.previousButton.UseVisualStyleBackColor = true;
		    this.previousButton.Click += new EventHandler(this.PreviousButton_Click);
		    this.startDatePicker.Location = new Point(62, 15);
		    this.startDatePicker.Name = StringTable.GetString(87492);
		    this.startDatePicker.Size = new Size(122, 21);
		    this.startDatePicker.TabIndex = 3;
		    this.searchButton.BackColor = Color.Transparent;
		    this.searchButton.ControlState = CCWin.SkinClass.ControlState.Normal;
		    this.searchButton.DownBack = null;
		    this.searchButton.InheritColor = false;
		    this.searchButton.Location = new Point(344, 15);
		    this.searchButton.MouseBack = null;
		    this.searchButton.Name = StringTable.GetString(42732);
		    this.searchButton.NormlBack = null;
		    this.searchButton.Size = new Size(75, 23);
		    this.searchButton.TabIndex = 4;
		    this.searchButton.Text = StringTable.GetString(26288);
		    this.searchButton.UseVisualStyleBackColor = true;
		    this.searchButton.Click += new EventHandler(this.SearchButton_Click);
		    this.endDatePicker.Location = new Point(216, 15);
		    this.endDatePicker.Name = StringTable.GetString(87518);
		    this.endDatePicker.Size = new Size(122, 21);
		    this.endDatePicker.TabIndex = 3;
		    this.taskGrid.AllowUserToAddRows = false;
		    this.taskGrid.AllowUserToDeleteRows = false;
		    this.taskGrid.AllowUserToOrderColumns = true;
		    alternatingStyle.BackColor = Color.FromArgb(231, 246, 253);
		    this.taskGrid.AlternatingRowsDefaultCellStyle = alternatingStyle;
		    this.taskGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
		    this.taskGrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
		    this.taskGrid.BackgroundColor = SystemColors.Window;
		    this.taskGrid.BorderStyle = BorderStyle.Fixed3D;
		    this.taskGrid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
		    headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
		    headerStyle.BackColor = Color.FromArgb(247, 246, 239);
		    headerStyle.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
		    headerStyle.ForeColor = SystemColors.WindowText;
		    headerStyle.SelectionBackColor = SystemColors.Highlight;
		    headerStyle.SelectionForeColor = SystemColors.HighlightText;
		    headerStyle.WrapMode = DataGridViewTriState.True;
		    this.taskGrid.ColumnHeadersDefaultCellStyle = headerStyle;
		    this.taskGrid.ColumnHeadersHeight = 26;
		    this.taskGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
		    this.taskGrid.Columns.AddRange(new DataGridViewColumn[]{
		        this.sellerIdColumn,
		        this.sellerStateColumn,
		        this.sellerRoomIdColumn,
		        this.sellerRoomStateColumn,
		        this.buyerIdColumn,
		        this.buyerStateColumn,
		        this.buyerRoomIdColumn,
		        this.buyerRoomStateColumn,
		        this.createTimeColumn,
		        this.operateColumn
		    });
		    cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
		    cellStyle.BackColor = Color.White;
		    cellStyle.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
		    cellStyle.ForeColor = SystemColors.ControlText;
		    cellStyle.SelectionBackColor = Color.FromArgb(59, 188, 240);
		    cellStyle.SelectionForeColor = Color.White;
		    cellStyle.WrapMode = DataGridViewTriState.False;
		    this.taskGrid.DefaultCellStyle = cellStyle;
		    this.taskGrid.Dock = DockStyle.Fill;
		    this.taskGrid.EnableHeadersVisualStyles = false;
		    this.taskGrid.GridColor = SystemColors.GradientActiveCaption;
		    this.taskGrid.Location = new Point(0, 53);
		    this.taskGrid.Name = StringTable.GetString(15208);
		    this.taskGrid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
		    this.taskGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
		    this.taskGrid.RowTemplate.Height = 23;
		    this.taskGrid.Size = new Size(858, 506);
		    this.taskGrid.TabIndex = 13;
		    this.taskGrid.CellClick += new DataGridViewCellEventHandler(this.TaskGrid_CellClick);
		    this.topPanel.BackColor = Color.Transparent;
		    this.topPanel.Controls.Add(this.startLabel);
		    this.topPanel.Controls.Add(this.nextButton);
		    this.topPanel.Controls.Add(this.toLabel);
		    this.topPanel.Controls.Add(this.previousButton);
		    this.topPanel.Controls.Add(this.startDatePicker);
		    this.topPanel.Controls.Add(this.searchButton);
		    this.topPanel.Controls.Add(this.endDatePicker);
		    this.topPanel.ControlState = CCWin.SkinClass.ControlState.Normal;
		    this.topPanel.Dock = DockStyle.Top;
		    this.topPanel.DownBack = null;
		    this.topPanel.Location = new Point(0, 0);
		    this.topPanel.MouseBack = null;
		    this.topPanel.Name = StringTable.GetString(7272);
		    this.topPanel.NormlBack = null;
		    this.topPanel.Size = new Size(858, 53);
		    this.topPanel.TabIndex = 14;
		    this.sellerIdColumn.HeaderText = StringTable.GetString(129176);
		    this.sellerIdColumn.Name = StringTable.GetString(128780);
		    this.sellerStateColumn.HeaderText = StringTable.GetString(129188);
		    this.sellerStateColumn.Name = StringTable.GetString(15440);
		    this.sellerStateColumn.ReadOnly = true;
		    this.sellerRoomIdColumn.HeaderText = StringTable.GetString(129200);
		    this.sellerRoomIdColumn.Name = StringTable.GetString(128824);
		    this.sellerRoomStateColumn.HeaderText = StringTable.GetString(129216);
		    this.sellerRoomStateColumn.Name = StringTable.GetString(87316);
		    this.sellerRoomStateColumn.ReadOnly = true;
		    this.buyerIdColumn.HeaderText = StringTable.GetString(129232);
		    this.buyerIdColumn.Name = StringTable.GetString(128806);
		    this.buyerStateColumn.HeaderText = StringTable.GetString(129244);
		    this.buyerStateColumn.Name = StringTable.GetString(87396);
		    this.buyerStateColumn.ReadOnly = true;
		    this.buyerRoomIdColumn.HeaderText = StringTable.GetString(129256);
		    this.buyerRoomIdColumn.Name = StringTable.GetString(129272);
		    this.buyerRoomStateColumn.HeaderText = StringTable.GetString(129290);
		    this.buyerRoomStateColumn.Name = StringTable.GetString(15408);
		    this.buyerRoomStateColumn.ReadOnly = true;
		    this.createTimeColumn.HeaderText = StringTable.GetString(87352);
		    this.createTimeColumn.Name = StringTable.GetString(15470);
		    this.createTimeColumn.ReadOnly = true;
		    this.operateColumn.ContextMenuStrip = this.contextMenu;
		    this.operateColumn.HeaderText = StringTable.GetString(15128);
		    this.operateColumn.Name = StringTable.GetString(15488);
		    this.operateColumn.ReadOnly = true;
		    this.AutoScaleDimensions = new SizeF(6f, 12f);
		    this.AutoScaleMode = AutoScaleMode.Font;
		    this.Controls.Add(this.taskGrid);
		    this.Controls.Add(this.topPanel);
		    this.Name = StringTable.GetString(129306);
		    this.Size = new Size(858, 559);
		    this.contextMenu.ResumeLayout(false);
		    ((ISupportInitialize)this.taskGrid).EndInit();
		    this.topPanel.ResumeLayout(false);
		    this.topPanel.PerformLayout();
		    this.ResumeLayout(false);
		}
	}
}
