namespace TaskPages
{
    using App.ChatClient;
    using CCWin.SkinControl;
    using Chat.Forms;
    using ClientCore;
    using ESPlus.Serialization;
    using VeldeLia;
    using VeldeLia.TaskCtrls;
    using Resources3;
    using RoomCommands;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal class TaskPageForm : WorkSpace
    {
        private int currentPageIndex;
        private IContainer components;
        private DataGridViewButtonColumn operationColumn;
        private SkinContextMenuStrip operationMenu;
        private ToolStripSeparator menuSeparator;
        private ToolStripMenuItem openChatMenuItem;
        private DataGridViewTextBoxColumn lastUpdateTimeColumn;
        private DataGridViewTextBoxColumn createTimeColumn;
        private DataGridViewTextBoxColumn urlColumn;
        private DataGridViewTextBoxColumn remarkColumn;
        private DataGridViewTextBoxColumn moneyColumn;
        private DataGridViewTextBoxColumn nameColumn;
        private SkinLabel startLabel;
        private SkinButton nextPageButton;
        private SkinLabel toLabel;
        private SkinButton prevPageButton;
        private SkinPanel topPanel;
        private DateTimePicker startDatePicker;
        private SkinButton queryButton;
        private DateTimePicker endDatePicker;
        private DataGridViewTextBoxColumn stateColumn;
        private DataGridView taskGrid;
        private OtherTask selectedTask;
        private bool isBuyerView;

        public TaskPageForm()
        {
            InitializeComponent();
            this.GetTaskHost().AddPacketReceivedListener(new ESBasic.CbGeneric<string, int, byte[]>(this.HandleInformation));
        }

        protected override void OnLoad(EventArgs e)
        {
            // The default range runs from two years back to two months ahead; the pager stays
            // disabled until a page loads.
            this.startDatePicker.Value = DateTime.Now.AddYears(-2);
            this.endDatePicker.Value = DateTime.Now.AddMonths(2);
            this.prevPageButton.Enabled = false;
            this.nextPageButton.Enabled = false;
            base.OnLoad(e);
        }

        private void HandleInformation(string sourceUserId, int informationType, byte[] info)
        {
            if (informationType == 0x115)
            {
                OtherTaskPage page = CompactPropertySerializer.Default.Deserialize<OtherTaskPage>(info, 0);
                // A pushed page is applied only when its buyer or seller side matches this view;
                // pages for the other side are dropped.
                if (page.IsBuyser != this.IsBuyerView())
                {
                    return;
                }
                // Only pages marked finished replace the grid.
                if (page != null && page.IsFinished)
                {
                    this.LoadTaskPage(page);
                }
                return;
            }
            if (informationType != 0x113)
            {
                return;
            }
            try
            {
                OtherTask task = CompactPropertySerializer.Default.Deserialize<OtherTask>(info, 0);
                // A force-cancelled or seller-agreed task closes the chat windows for both the
                // buyer and the seller.
                if (task.TaskState == TaskState.ForceCancel || task.TaskState == TaskState.SellerAgree)
                {
                    MainForm mainForm = (MainForm) ClientState.LocalDataDir;
                    mainForm.CloseChatForm(task.BuyerID);
                    mainForm.CloseChatForm(task.SelerID);
                }
                // Only Success, SellerAgree and ForceCancel updates go on to the grid; other
                // states stop after the chat check.
                if (task.TaskState != TaskState.Success && task.TaskState != TaskState.SellerAgree && task.TaskState != TaskState.ForceCancel)
                {
                    return;
                }
                // A task already in the grid takes the new state; only an unseen task ID adds a row.
                bool found = false;
                for (int i = 0; i < this.taskGrid.Rows.Count; i++)
                {
                    OtherTask existing = this.taskGrid.Rows[i].Tag as OtherTask;
                    if (task.TaskID == existing.TaskID)
                    {
                        this.taskGrid.Rows[i].Tag = task;
                        this.taskGrid.Rows[i].Cells[5].Value = task.LastUpdateTime.ToString();
                        this.taskGrid.Rows[i].Cells[6].Value = task.GetTaskStateStr();
                        if (this.selectedTask != null && this.selectedTask.TaskID == task.TaskID) this.selectedTask = task;
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    DataGridViewRow row = this.CreateTaskRow(task);
                    // New rows go in at index 0, so the latest change shows first, whatever the
                    // current page.
                    this.taskGrid.Rows.Insert(0, row);
                    this.taskGrid.Invalidate();
                }
            }
            catch (Exception)
            {
            }
        }

        public void LoadTaskPage(OtherTaskPage page)
        {
            try
            {
                // Pages are 1-based. For example, with page 2, size 20 and total 45, 40 < 45 keeps
                // Next enabled; on page 3, 60 >= 45 disables it.
                if (page.PageIndex * page.PageSize >= page.TotalCount)
                {
                    this.nextPageButton.Enabled = false;
                }
                else
                {
                    this.nextPageButton.Enabled = true;
                }
                if (page.PageIndex <= 1)
                {
                    this.prevPageButton.Enabled = false;
                }
                else
                {
                    this.prevPageButton.Enabled = true;
                }
                // The index changes only when a page arrives, so Prev and Next step from the page
                // on screen, not from the last request.
                this.currentPageIndex = page.PageIndex;
                this.taskGrid.Rows.Clear();
                foreach (OtherTask task in page.Tasks)
                {
                    DataGridViewRow row = this.CreateTaskRow(task);
                    this.taskGrid.Rows.Add(row);
                }
            }
            catch (Exception)
            {
            }
        }

        private DataGridViewRow CreateTaskRow(OtherTask task)
        {
            DataGridViewRow row = new DataGridViewRow();
            // The cell order must match the column order in InitializeComponent; index 7 is the
            // operation column that TaskGrid_CellClick checks for.
            row.CreateCells(this.taskGrid);
            row.Cells[0].Value = task.Name;
            row.Cells[1].Value = task.Money.ToString();
            row.Cells[2].Value = task.Remark;
            row.Cells[3].Value = task.Url;
            row.Cells[4].Value = task.CreateTime.ToString();
            row.Cells[5].Value = task.LastUpdateTime.ToString();
            row.Cells[6].Value = task.GetTaskStateStr();
            row.Cells[7].Value = StringTable.GetString(15128);
            // The task is kept in Tag so clicks and pushed updates can find it from the row.
            row.Tag = task;
            return row;
        }

        public RoomCommandHandler GetTaskHost()
        {
            return (RoomCommandHandler) RoomCommandHandler.GetInstance();
        }

        public TBUser GetCurrentUser()
        {
            return (TBUser) this.GetTaskHost().GetCurrentUser();
        }

        private void QueryButton_Click(object sender, EventArgs e)
        {
            // A new query always starts again from page 1.
            this.currentPageIndex = 1;
            this.RequestTaskPage(1, this.startDatePicker.Value, this.endDatePicker.Value);
        }

        private void PrevPageButton_Click(object sender, EventArgs e)
        {
            if (this.currentPageIndex > 1)
            {
                this.RequestTaskPage(this.currentPageIndex - 1, this.startDatePicker.Value, this.endDatePicker.Value);
                return;
            }
            // Already on page 1, so the button is only disabled and no request is sent.
            this.currentPageIndex = 1;
            this.prevPageButton.Enabled = false;
        }

        private void NextPageButton_Click(object sender, EventArgs e)
        {
            // There is no upper bound here; the button's Enabled state, set in LoadTaskPage, is
            // the only limit.
            this.RequestTaskPage(this.currentPageIndex + 1, this.startDatePicker.Value, this.endDatePicker.Value);
        }

        private void RequestTaskPage(int pageIndex, DateTime startTime, DateTime endTime)
        {
            // With no current user, no request is sent and the grid keeps its rows.
            if (this.GetCurrentUser() == null)
            {
                return;
            }
            this.GetTaskHost().ScheduleOtherTaskPageAlt(this.IsBuyerView(), pageIndex, startTime, endTime);
        }

        private void OpenChatMenuItem_Click(object sender, EventArgs e)
        {
            if (this.SelectedTask() == null)
            {
                return;
            }
            ChatClient4.ChatForm chatForm = this.GetTaskHost().GetRoomRights().GetChatForm(this.SelectedTask());
            chatForm.Show();
            chatForm.Focus();
        }

        public OtherTask SelectedTask()
        {
            return this.selectedTask;
        }

        public void SetSelectedTask(OtherTask task)
        {
            this.selectedTask = task;
        }

        public bool IsBuyerView()
        {
            return this.isBuyerView;
        }

        public void SetBuyerView(bool value)
        {
            this.isBuyerView = value;
        }

        private void TaskGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.taskGrid.Rows == null)
            {
                return;
            }
            if (this.taskGrid.Rows.Count == 0)
            {
                return;
            }
            if (e.RowIndex < 0 || e.RowIndex >= this.taskGrid.Rows.Count)
            {
                return;
            }
            // Only clicks on the operation column open the menu; other columns do nothing.
            if (e.ColumnIndex != 7)
            {
                return;
            }
            this.SetSelectedTask(this.taskGrid.Rows[e.RowIndex].Tag as OtherTask);
            if (this.SelectedTask() == null)
            {
                return;
            }
            // The menu opens at the cursor, converted to grid coordinates.
            this.operationMenu.Show(this.taskGrid, this.taskGrid.PointToClient(Control.MousePosition));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingRowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            this.operationColumn = new DataGridViewButtonColumn();
            this.operationMenu = new SkinContextMenuStrip();
            this.menuSeparator = new ToolStripSeparator();
            this.openChatMenuItem = new ToolStripMenuItem();
            this.lastUpdateTimeColumn = new DataGridViewTextBoxColumn();
            this.createTimeColumn = new DataGridViewTextBoxColumn();
            this.urlColumn = new DataGridViewTextBoxColumn();
            this.remarkColumn = new DataGridViewTextBoxColumn();
            this.moneyColumn = new DataGridViewTextBoxColumn();
            this.nameColumn = new DataGridViewTextBoxColumn();
            this.startLabel = new SkinLabel();
            this.nextPageButton = new SkinButton();
            this.toLabel = new SkinLabel();
            this.prevPageButton = new SkinButton();
            this.topPanel = new SkinPanel();
            this.startDatePicker = new DateTimePicker();
            this.queryButton = new SkinButton();
            this.endDatePicker = new DateTimePicker();
            this.stateColumn = new DataGridViewTextBoxColumn();
            this.taskGrid = new DataGridView();
            this.operationMenu.SuspendLayout();
            this.topPanel.SuspendLayout();
            ((ISupportInitialize) this.taskGrid).BeginInit();
            this.SuspendLayout();
            // operationColumn
            this.operationColumn.ContextMenuStrip = this.operationMenu;
            this.operationColumn.HeaderText = StringTable.GetString(15128);
            this.operationColumn.Name = StringTable.GetString(15488);
            this.operationColumn.ReadOnly = true;
            // operationMenu
            this.operationMenu.Arrow = Color.Black;
            this.operationMenu.Back = Color.White;
            this.operationMenu.BackRadius = 4;
            this.operationMenu.Base = Color.FromArgb(105, 200, 254);
            this.operationMenu.DropDownImageSeparator = Color.FromArgb(197, 197, 197);
            this.operationMenu.Fore = Color.Black;
            this.operationMenu.HoverFore = Color.White;
            this.operationMenu.ItemAnamorphosis = true;
            this.operationMenu.ItemBorder = Color.FromArgb(60, 148, 212);
            this.operationMenu.ItemBorderShow = true;
            this.operationMenu.ItemHover = Color.FromArgb(60, 148, 212);
            this.operationMenu.ItemPressed = Color.FromArgb(60, 148, 212);
            this.operationMenu.ItemRadius = 4;
            this.operationMenu.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.operationMenu.Items.AddRange(new ToolStripItem[] { this.menuSeparator, this.openChatMenuItem });
            this.operationMenu.ItemSplitter = Color.FromArgb(60, 148, 212);
            this.operationMenu.Name = StringTable.GetString(87000);
            this.operationMenu.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.operationMenu.Size = new Size(123, 32);
            this.operationMenu.SkinAllColor = true;
            this.operationMenu.TitleAnamorphosis = true;
            this.operationMenu.TitleColor = Color.FromArgb(209, 228, 236);
            this.operationMenu.TitleRadius = 4;
            this.operationMenu.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            // menuSeparator
            this.menuSeparator.Name = StringTable.GetString(4326);
            this.menuSeparator.Size = new Size(119, 6);
            // openChatMenuItem
            this.openChatMenuItem.Name = StringTable.GetString(87582);
            this.openChatMenuItem.Size = new Size(122, 22);
            this.openChatMenuItem.Text = StringTable.GetString(87610);
            this.openChatMenuItem.Click += new EventHandler(this.OpenChatMenuItem_Click);
            // lastUpdateTimeColumn
            this.lastUpdateTimeColumn.HeaderText = StringTable.GetString(140510);
            this.lastUpdateTimeColumn.Name = StringTable.GetString(15470);
            this.lastUpdateTimeColumn.ReadOnly = true;
            // createTimeColumn
            this.createTimeColumn.HeaderText = StringTable.GetString(87352);
            this.createTimeColumn.Name = StringTable.GetString(15408);
            this.createTimeColumn.ReadOnly = true;
            // urlColumn
            this.urlColumn.HeaderText = StringTable.GetString(140526);
            this.urlColumn.Name = StringTable.GetString(128824);
            // remarkColumn
            this.remarkColumn.HeaderText = StringTable.GetString(131468);
            this.remarkColumn.Name = StringTable.GetString(128806);
            // moneyColumn
            this.moneyColumn.HeaderText = StringTable.GetString(131496);
            this.moneyColumn.Name = StringTable.GetString(87396);
            this.moneyColumn.ReadOnly = true;
            // nameColumn
            this.nameColumn.HeaderText = StringTable.GetString(132700);
            this.nameColumn.Name = StringTable.GetString(15440);
            this.nameColumn.ReadOnly = true;
            // startLabel
            this.startLabel.ArtTextStyle = ArtTextStyle.None;
            this.startLabel.AutoSize = true;
            this.startLabel.BackColor = Color.Transparent;
            this.startLabel.BorderColor = Color.White;
            this.startLabel.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 134);
            this.startLabel.Location = new Point(12, 15);
            this.startLabel.Name = StringTable.GetString(1026);
            this.startLabel.Size = new Size(41, 12);
            this.startLabel.TabIndex = 1;
            this.startLabel.Text = StringTable.GetString(26208);
            // nextPageButton
            this.nextPageButton.BackColor = Color.Transparent;
            this.nextPageButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.nextPageButton.DownBack = null;
            this.nextPageButton.InheritColor = false;
            this.nextPageButton.Location = new Point(521, 15);
            this.nextPageButton.MouseBack = null;
            this.nextPageButton.Name = StringTable.GetString(87442);
            this.nextPageButton.NormlBack = null;
            this.nextPageButton.Size = new Size(75, 23);
            this.nextPageButton.TabIndex = 5;
            this.nextPageButton.Text = StringTable.GetString(13044);
            this.nextPageButton.UseVisualStyleBackColor = true;
            this.nextPageButton.Click += new EventHandler(this.NextPageButton_Click);
            // toLabel
            this.toLabel.ArtTextStyle = ArtTextStyle.None;
            this.toLabel.AutoSize = true;
            this.toLabel.BackColor = Color.Transparent;
            this.toLabel.BorderColor = Color.White;
            this.toLabel.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 134);
            this.toLabel.Location = new Point(190, 15);
            this.toLabel.Name = StringTable.GetString(1060);
            this.toLabel.Size = new Size(17, 12);
            this.toLabel.TabIndex = 1;
            this.toLabel.Text = StringTable.GetString(26218);
            // prevPageButton
            this.prevPageButton.BackColor = Color.Transparent;
            this.prevPageButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.prevPageButton.DownBack = null;
            this.prevPageButton.InheritColor = false;
            this.prevPageButton.Location = new Point(440, 15);
            this.prevPageButton.MouseBack = null;
            this.prevPageButton.Name = StringTable.GetString(87468);
            this.prevPageButton.NormlBack = null;
            this.prevPageButton.Size = new Size(75, 23);
            this.prevPageButton.TabIndex = 5;
            this.prevPageButton.Text = StringTable.GetString(13222);
            this.prevPageButton.UseVisualStyleBackColor = true;
            this.prevPageButton.Click += new EventHandler(this.PrevPageButton_Click);
            // topPanel
            this.topPanel.BackColor = Color.Transparent;
            this.topPanel.Controls.Add(this.startLabel);
            this.topPanel.Controls.Add(this.nextPageButton);
            this.topPanel.Controls.Add(this.toLabel);
            this.topPanel.Controls.Add(this.prevPageButton);
            this.topPanel.Controls.Add(this.startDatePicker);
            this.topPanel.Controls.Add(this.queryButton);
            this.topPanel.Controls.Add(this.endDatePicker);
            this.topPanel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.topPanel.Dock = DockStyle.Top;
            this.topPanel.DownBack = null;
            this.topPanel.Location = new Point(0, 0);
            this.topPanel.MouseBack = null;
            this.topPanel.Name = StringTable.GetString(7272);
            this.topPanel.NormlBack = null;
            this.topPanel.Size = new Size(824, 53);
            this.topPanel.TabIndex = 16;
            // startDatePicker
            this.startDatePicker.Location = new Point(62, 15);
            this.startDatePicker.Name = StringTable.GetString(87492);
            this.startDatePicker.Size = new Size(122, 21);
            this.startDatePicker.TabIndex = 3;
            // queryButton
            this.queryButton.BackColor = Color.Transparent;
            this.queryButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.queryButton.DownBack = null;
            this.queryButton.InheritColor = false;
            this.queryButton.Location = new Point(344, 15);
            this.queryButton.MouseBack = null;
            this.queryButton.Name = StringTable.GetString(42732);
            this.queryButton.NormlBack = null;
            this.queryButton.Size = new Size(75, 23);
            this.queryButton.TabIndex = 4;
            this.queryButton.Text = StringTable.GetString(26288);
            this.queryButton.UseVisualStyleBackColor = true;
            this.queryButton.Click += new EventHandler(this.QueryButton_Click);
            // endDatePicker
            this.endDatePicker.Location = new Point(216, 15);
            this.endDatePicker.Name = StringTable.GetString(87518);
            this.endDatePicker.Size = new Size(122, 21);
            this.endDatePicker.TabIndex = 3;
            // stateColumn
            this.stateColumn.HeaderText = StringTable.GetString(131444);
            this.stateColumn.Name = StringTable.GetString(87420);
            this.stateColumn.ReadOnly = true;
            // taskGrid
            this.taskGrid.AllowUserToAddRows = false;
            this.taskGrid.AllowUserToDeleteRows = false;
            this.taskGrid.AllowUserToOrderColumns = true;
            alternatingRowsStyle.BackColor = Color.FromArgb(231, 246, 253);
            this.taskGrid.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            this.taskGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.taskGrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.taskGrid.BackgroundColor = SystemColors.Window;
            this.taskGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.taskGrid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            columnHeadersStyle.BackColor = Color.FromArgb(247, 246, 239);
            columnHeadersStyle.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 134);
            columnHeadersStyle.ForeColor = SystemColors.WindowText;
            columnHeadersStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.taskGrid.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.taskGrid.ColumnHeadersHeight = 26;
            this.taskGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.taskGrid.Columns.AddRange(new DataGridViewColumn[] { this.nameColumn, this.moneyColumn, this.remarkColumn, this.urlColumn, this.createTimeColumn, this.lastUpdateTimeColumn, this.stateColumn, this.operationColumn });
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = Color.White;
            defaultCellStyle.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 134);
            defaultCellStyle.ForeColor = SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = Color.FromArgb(59, 188, 240);
            defaultCellStyle.SelectionForeColor = Color.White;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.taskGrid.DefaultCellStyle = defaultCellStyle;
            this.taskGrid.Dock = DockStyle.Fill;
            this.taskGrid.EnableHeadersVisualStyles = false;
            this.taskGrid.GridColor = SystemColors.GradientActiveCaption;
            this.taskGrid.Location = new Point(0, 53);
            this.taskGrid.Name = StringTable.GetString(15208);
            this.taskGrid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.taskGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.taskGrid.RowTemplate.Height = 23;
            this.taskGrid.Size = new Size(824, 490);
            this.taskGrid.TabIndex = 15;
            this.taskGrid.CellClick += new DataGridViewCellEventHandler(this.TaskGrid_CellClick);
            // TaskPageForm
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.taskGrid);
            this.Controls.Add(this.topPanel);
            this.Name = StringTable.GetString(140538);
            this.Size = new Size(824, 543);
            this.operationMenu.ResumeLayout(false);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            ((ISupportInitialize) this.taskGrid).EndInit();
            this.ResumeLayout(false);
        }
    }
}
