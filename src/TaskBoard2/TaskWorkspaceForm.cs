using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;
using CCWin.SkinControl;
using ESBasic;
using ESPlus.Serialization;
using VeldeLia;
using Chat.Forms;
using ChatClient4;
using Reflection3;
using Resources3;
using RoomCommands;

namespace TaskBoard2
{
    internal class TaskWorkspaceForm : VeldeLia.TaskCtrls.WorkSpace
    {
        //**********************************
        //***** 变量
        int curPage = 0;// 保存跳转页面
        private System.ComponentModel.IContainer components = null;
        private DataGridView dgvTasks;
        private DataGridViewTextBoxColumn ColTBAccount;
        private DataGridViewTextBoxColumn ColWorkName;
        private DataGridViewTextBoxColumn ColPubTime;
        private DataGridViewTextBoxColumn ColeTaskState;
        private DataGridViewButtonColumn ColSubmit;
        private SkinLabel lblStartTime;
        private SkinButton btnNextPage;
        private SkinLabel lblTo;
        private SkinButton btnPreviousPage;
        private DateTimePicker dtpStartTime;
        private SkinButton btnQueryTask;
        private DateTimePicker dtpEndTime;
        private SkinPanel pnlQuery;
        private SkinContextMenuStrip dgcMenu;
        private ToolStripMenuItem releaseTaskToolStripMenuItem;
        private ToolStripMenuItem chatToolStripMenuItem;
        private ToolStripMenuItem operateTaskToolStripMenuItem;
        private IMPTask selectedTask;
        private bool isBuyer;

        #region Load、关闭
        public TaskWorkspaceForm()
        {
            InitializeComponent();
            this.ServiceHost.AddPacketReceivedListener(new ESBasic.CbGeneric<string, int, byte[]>(ProcessPacket));
        }

        public RoomCommandHandler ServiceHost
        {
            // Read from the singleton on every access and never cached in this control.
            get { return RoomCommandHandler.GetInstance(); }
        }

        public TBUser CurrentUser
        {
            // Can be null. QueryTaskPage checks for this; FillTask does not.
            get { return this.ServiceHost.GetCurrentUser(); }
        }

        public IMPTask SelectedTask
        {
            get { return this.selectedTask; }
            set { this.selectedTask = value; }
        }

        public bool IsBuyer
        {
            get { return this.isBuyer; }
            set { this.isBuyer = value; }
        }

        /// <summary>
        /// Walks up the parent chain and selects every enclosing TabPage in its TabControl, so
        /// nested tabs all bring this control into view. After a match, the TabControl itself is
        /// skipped.
        /// </summary>
        public void SelectParentTabPage()
        {
            Control parent = this.Parent;
            while (parent != null)
            {
                if (parent is TabPage)
                {
                    TabControl tab = parent.Parent as TabControl;
                    if (tab != null)
                    {
                        tab.SelectedTab = parent as TabPage;
                        parent = parent.Parent;
                    }
                }
                parent = parent.Parent;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // The default range runs from one month back to two days ahead. Both paging buttons
            // stay off until the first page reply sets them.
            this.dtpStartTime.Value = DateTime.Now.AddMonths(-1);
            this.dtpEndTime.Value = DateTime.Now.AddDays(2);

            this.btnPreviousPage.Enabled = false;
            this.btnNextPage.Enabled = false;

            base.OnLoad(e);
        }

        void ProcessPacket(string name, int subCode, byte[] packet)
        {
            ICompactSerializer serializer = CompactPropertySerializer.Default;
            // Code 192 carries a full page reply to QueryTaskPage. Code 199 carries one task, the
            // same code SendTaskState sends with.
            if (subCode == 192)
            {
                HSTaskPage page = serializer.Deserialize<HSTaskPage>(packet, 0);
                if (page != null)
                {
                    this.LoadPageTasks(page);
                }
            }
            else if (subCode == 199)
            {
                try
                {
                    HSTask task = serializer.Deserialize<HSTask>(packet, 0);
                    bool found = false;
                    // Matches on TaskID. A known task is refreshed in place, and its button cell
                    // is left alone. An unknown one is inserted at row 0, above the current page,
                    // with no re-sorting.
                    for (int i = 0; i < this.dgvTasks.Rows.Count; i++)
                    {
                        IMPTask impTask = this.dgvTasks.Rows[i].Tag as IMPTask;
                        if (task.TaskID == impTask.TaskID)
                        {
                            found = true;
                            this.FillTask(impTask, task);
                            this.FillToDGV(this.dgvTasks.Rows[i], impTask);
                            break;
                        }
                    }
                    if (!found)
                    {
                        IMPTask impTask = new IMPTask();
                        impTask.TaskID = task.TaskID;
                        impTask.CreateTime = task.CreateTime;
                        this.FillTask(impTask, task);
                        DataGridViewRow row = this.GetDGVTaskRow(impTask);
                        this.dgvTasks.Rows.Insert(0, row);
                    }
                    // Any exception while applying a single-task update drops that update
                    // silently.
                    this.dgvTasks.Invalidate();
                }
                catch (Exception)
                {
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The delegate is built from this instance and ProcessPacket. Delegates over the same
            // target and method compare equal in .NET.
            this.ServiceHost.RemovePacketReceivedListener(new ESBasic.CbGeneric<string, int, byte[]>(ProcessPacket));

            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// 获取任务,显示任务
        /// </summary>
        /// <param name="page"></param>
        public void LoadPageTasks(HSTaskPage page)
        {
            try
            {
                // Pages are 1-based. Next is enabled while earlier pages hold fewer rows than
                // TotalCount. For example, with PageSize 20 and TotalCount 45, page 2 gives 40 <
                // 45, so Next is on; page 3 gives 60 >= 45, so Next is off.
                if (page.PageIndex * page.PageSize >= page.TotalCount)
                {
                    this.btnNextPage.Enabled = false;
                }
                else
                {
                    this.btnNextPage.Enabled = true;
                }
                if (page.PageIndex <= 1)
                {
                    this.btnPreviousPage.Enabled = false;
                }
                else
                {
                    this.btnPreviousPage.Enabled = true;
                }
                // curPage follows the page index in the reply, not the request, so the paging
                // buttons move only once a reply arrives.
                this.curPage = page.PageIndex;

                // The grid is emptied before filling. A task that throws while being added is
                // skipped, and the rest of the page is still shown.
                this.dgvTasks.Rows.Clear();
                IMPTask impTask;
                foreach (HSTask task in page.Tasks)
                {
                    try
                    {
                        impTask = new IMPTask();
                        impTask.TaskID = task.TaskID;
                        this.FillTask(impTask, task);
                        DataGridViewRow row = this.GetDGVTaskRow(impTask);
                        this.dgvTasks.Rows.Add(row);
                    }
                    catch
                    { }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Maps the four seller slots of a task onto this user's view. As buyer, the matched slot
        /// supplies its own state, account and title, and the friend is the next slot: 1 to 2, 2 to
        /// 3, 3 to 4, and 4 back to 1. A task with slot 4 empty closes the ring at 3, going back to
        /// 1. As seller, the matched slot shows the previous slot's state, account and title, and
        /// that slot's user is the friend; slot 1 looks back to slot 4, or to slot 3 when slot 4 is
        /// empty. If no slot matches, only CreateTime is filled here.
        /// </summary>
        private void FillTask(IMPTask impTask, HSTask task)
        {
            impTask.CreateTime = task.CreateTime;
            string myUserID = this.CurrentUser.UserID;
            if (this.IsBuyer)
            {
                if (task.SelerID1 == myUserID)
                {
                    impTask.MyUserID = task.SelerID1;
                    impTask.TaskState = task.Seler1State;
                    impTask.TBAccount = task.TBAccount1;
                    impTask.Title = task.Title1;
                    impTask.FriendUserID = task.SelerID2;
                }
                else if (task.SelerID2 == myUserID)
                {
                    impTask.MyUserID = task.SelerID2;
                    impTask.TaskState = task.Seler2State;
                    impTask.TBAccount = task.TBAccount2;
                    impTask.Title = task.Title2;
                    impTask.FriendUserID = task.SelerID3;
                }
                else if (task.SelerID3 == myUserID)
                {
                    impTask.MyUserID = task.SelerID3;
                    impTask.TaskState = task.Seler3State;
                    impTask.TBAccount = task.TBAccount3;
                    impTask.Title = task.Title3;
                    if (string.IsNullOrEmpty(task.SelerID4))
                    {
                        impTask.FriendUserID = task.SelerID1;
                    }
                    else
                    {
                        impTask.FriendUserID = task.SelerID4;
                    }
                }
                else if (task.SelerID4 == myUserID)
                {
                    impTask.MyUserID = task.SelerID4;
                    impTask.TaskState = task.Seler4State;
                    impTask.TBAccount = task.TBAccount4;
                    impTask.Title = task.Title4;
                    impTask.FriendUserID = task.SelerID1;
                }
            }
            else
            {
                // Seller side. For slot 1, the slot looked back to depends on whether slot 4 is in
                // use, the mirror of the buyer case for slot 3.
                if (task.SelerID1 == myUserID)
                {
                    impTask.MyUserID = task.SelerID1;
                    if (string.IsNullOrEmpty(task.SelerID4))
                    {
                        impTask.FriendUserID = task.SelerID3;
                        impTask.TaskState = task.Seler3State;
                        impTask.TBAccount = task.TBAccount3;
                        impTask.Title = task.Title3;
                    }
                    else
                    {
                        impTask.FriendUserID = task.SelerID4;
                        impTask.TaskState = task.Seler4State;
                        impTask.TBAccount = task.TBAccount4;
                        impTask.Title = task.Title4;
                    }
                }
                else if (task.SelerID2 == myUserID)
                {
                    impTask.MyUserID = task.SelerID2;
                    impTask.TaskState = task.Seler1State;
                    impTask.TBAccount = task.TBAccount1;
                    impTask.Title = task.Title1;
                    impTask.FriendUserID = task.SelerID1;
                }
                else if (task.SelerID3 == myUserID)
                {
                    impTask.MyUserID = task.SelerID3;
                    impTask.TaskState = task.Seler2State;
                    impTask.TBAccount = task.TBAccount2;
                    impTask.Title = task.Title2;
                    impTask.FriendUserID = task.SelerID2;
                }
                else if (task.SelerID4 == myUserID)
                {
                    impTask.MyUserID = task.SelerID4;
                    impTask.TaskState = task.Seler3State;
                    impTask.TBAccount = task.TBAccount3;
                    impTask.Title = task.Title3;
                    impTask.FriendUserID = task.SelerID3;
                }
            }
        }

        private DataGridViewRow GetDGVTaskRow(IMPTask task)
        {
            DataGridViewRow row = new DataGridViewRow();
            row.CreateCells(this.dgvTasks);
            FillToDGV(row, task);
            // Column 4 is the button column, per the AddRange order in InitializeComponent.
            // FillToDGV writes only cells 0 to 3, so the button text set here survives later
            // refreshes.
            row.Cells[4].Value = StringTable.GetString(15128);
            row.Tag = task;
            return row;
        }

        private void FillToDGV(DataGridViewRow row, IMPTask task)
        {
            row.Cells[0].Value = task.TBAccount;
            row.Cells[1].Value = task.Title;
            row.Cells[2].Value = task.CreateTime.ToString();
            row.Cells[3].Value = Task.GetTaskStateStr(task.TaskState);
        }

        private void dgvTasks_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= this.dgvTasks.Rows.Count)
            {
                return;
            }
            if (e.RowIndex < 0)
            {
                return;
            }
            // Only a click on the button column (index 4) opens the menu. Header clicks arrive
            // with RowIndex -1 and are ignored.
            if (e.ColumnIndex != 4)
            {
                return;
            }
            this.SelectedTask = this.dgvTasks.Rows[e.RowIndex].Tag as IMPTask;
            if (this.SelectedTask == null)
            {
                return;
            }
            // MousePosition is in screen coordinates and is converted to grid coordinates for
            // Show.
            this.dgcMenu.Show(this.dgvTasks, this.dgvTasks.PointToClient(Control.MousePosition));
        }

        private void btnQueryTask_Click(object sender, EventArgs e)
        {
            this.curPage = 1;
            this.QueryTaskPage(1, this.dtpStartTime.Value, this.dtpEndTime.Value);
        }

        private void btnPreviousPage_Click(object sender, EventArgs e)
        {
            // curPage is not lowered here. Two clicks before a reply both request the same page.
            if (this.curPage > 1)
            {
                this.QueryTaskPage(this.curPage - 1, this.dtpStartTime.Value, this.dtpEndTime.Value);
                return;
            }
            this.curPage = 1;
            this.btnPreviousPage.Enabled = false;
        }

        private void btnNextPage_Click(object sender, EventArgs e)
        {
            // There is no upper bound here. Only the Enabled state set by LoadPageTasks keeps this
            // from running past the last page.
            this.QueryTaskPage(this.curPage + 1, this.dtpStartTime.Value, this.dtpEndTime.Value);
        }

        private void QueryTaskPage(int pageIndex, DateTime startTime, DateTime endTime)
        {
            // With no logged-in user, no request is sent and the grid stays as it is.
            if (this.CurrentUser == null)
            {
                return;
            }
            HSTaskPage page = new HSTaskPage();
            page.UserID = this.CurrentUser.UserID;
            page.PageIndex = pageIndex;
            page.StartTime = startTime;
            page.EndTime = endTime;
            // PageSize is not set here. Code 192 matches the reply branch in ProcessPacket.
            this.ServiceHost.SendSerialized(Type.GetTypeFromHandle(TypeHandleResolver.ResolveHandle(33555379)), page, 192);
        }

        #region 快捷菜单
        private void releaseTaskToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void chatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.SelectedTask == null)
            {
                return;
            }
            IChatFormManager chatFormManager = this.ServiceHost.GetRoomRights();
            // The chat partner is the FriendUserID that FillTask chose for this user's side.
            ChatForm chatForm = chatFormManager.GetChatForm(this.SelectedTask.FriendUserID);
            chatForm.Show();
            chatForm.Focus();
        }

        private void operateTaskToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.SelectedTask == null)
            {
                return;
            }
            // Only these transitions are sent. Buyer: Working to BuyerPayed, SelerSended to
            // BuyerSign. Seller: BuyerPayed to SelerSended, BuyerSign to Success, BuyerApplyCancel
            // to SellerAgree. Any other state returns without sending. The enabled cases in
            // dgcMenu_Opening must stay in step with this switch.
            if (this.IsBuyer)
            {
                switch (this.SelectedTask.TaskState)
                {
                    case TaskState.Working:
                        this.SelectedTask.TaskState = TaskState.BuyerPayed;
                        break;
                    case TaskState.SelerSended:
                        this.SelectedTask.TaskState = TaskState.BuyerSign;
                        break;
                    default:
                        return;
                }
            }
            else
            {
                switch (this.SelectedTask.TaskState)
                {
                    case TaskState.BuyerPayed:
                        this.SelectedTask.TaskState = TaskState.SelerSended;
                        break;
                    case TaskState.BuyerSign:
                        this.SelectedTask.TaskState = TaskState.Success;
                        break;
                    case TaskState.BuyerApplyCancel:
                        this.SelectedTask.TaskState = TaskState.SellerAgree;
                        break;
                    default:
                        return;
                }
            }
            // SelectedTask is the same object as the row's Tag, so its state is already changed
            // locally. The visible cells are redrawn only when a 199 update runs FillToDGV.
            this.SendTaskState(this.SelectedTask);
        }

        private void SendTaskState(IMPTask task)
        {
            // The side is written onto the task object itself before sending.
            task.IsBuyer = this.IsBuyer;
            this.ServiceHost.SendSerialized(Type.GetTypeFromHandle(TypeHandleResolver.ResolveHandle(33555350)), task, 199);
        }

        private void dgcMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.SelectedTask == null)
            {
                return;
            }
            // Sets the action item's text and enabled flag for the selected task's state. A state
            // not listed here, or a null SelectedTask, leaves the item as it was at the previous
            // opening.
            if (this.IsBuyer)
            {
                switch (this.SelectedTask.TaskState)
                {
                    case TaskState.Working:
                        this.operateTaskToolStripMenuItem.Enabled = true;
                        this.operateTaskToolStripMenuItem.Text = StringTable.GetString(87232);
                        break;
                    case TaskState.BuyerApplyCancel:
                        this.operateTaskToolStripMenuItem.Enabled = false;
                        this.operateTaskToolStripMenuItem.Text = StringTable.GetString(87168);
                        break;
                    case TaskState.SellerAgree:
                        this.operateTaskToolStripMenuItem.Enabled = false;
                        this.operateTaskToolStripMenuItem.Text = StringTable.GetString(87216);
                        break;
                    case TaskState.BuyerPayed:
                        this.operateTaskToolStripMenuItem.Enabled = false;
                        this.operateTaskToolStripMenuItem.Text = StringTable.GetString(87184);
                        break;
                    case TaskState.SelerSended:
                        this.operateTaskToolStripMenuItem.Enabled = true;
                        this.operateTaskToolStripMenuItem.Text = StringTable.GetString(87208);
                        break;
                    case TaskState.BuyerSign:
                        this.operateTaskToolStripMenuItem.Enabled = false;
                        this.operateTaskToolStripMenuItem.Text = StringTable.GetString(87196);
                        break;
                    case TaskState.Success:
                    case TaskState.ForceCancel:
                        this.operateTaskToolStripMenuItem.Enabled = false;
                        this.operateTaskToolStripMenuItem.Text = StringTable.GetString(38994);
                        break;
                }
            }
            else
            {
                switch (this.SelectedTask.TaskState)
                {
                    case TaskState.Working:
                        this.operateTaskToolStripMenuItem.Enabled = false;
                        this.operateTaskToolStripMenuItem.Text = StringTable.GetString(87304);
                        break;
                    case TaskState.BuyerApplyCancel:
                        this.operateTaskToolStripMenuItem.Enabled = true;
                        this.operateTaskToolStripMenuItem.Text = StringTable.GetString(87244);
                        break;
                    case TaskState.SellerAgree:
                        this.operateTaskToolStripMenuItem.Enabled = false;
                        this.operateTaskToolStripMenuItem.Text = StringTable.GetString(87288);
                        break;
                    case TaskState.BuyerPayed:
                        this.operateTaskToolStripMenuItem.Enabled = true;
                        this.operateTaskToolStripMenuItem.Text = StringTable.GetString(87256);
                        break;
                    case TaskState.SelerSended:
                        this.operateTaskToolStripMenuItem.Enabled = false;
                        this.operateTaskToolStripMenuItem.Text = StringTable.GetString(87276);
                        break;
                    case TaskState.BuyerSign:
                        this.operateTaskToolStripMenuItem.Enabled = true;
                        this.operateTaskToolStripMenuItem.Text = StringTable.GetString(87264);
                        break;
                    case TaskState.Success:
                    case TaskState.ForceCancel:
                        this.operateTaskToolStripMenuItem.Enabled = false;
                        this.operateTaskToolStripMenuItem.Text = StringTable.GetString(38994);
                        break;
                }
            }
        }
        #endregion

        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.dgvTasks = new DataGridView();
            this.ColTBAccount = new DataGridViewTextBoxColumn();
            this.ColWorkName = new DataGridViewTextBoxColumn();
            this.ColPubTime = new DataGridViewTextBoxColumn();
            this.ColeTaskState = new DataGridViewTextBoxColumn();
            this.ColSubmit = new DataGridViewButtonColumn();
            this.lblStartTime = new SkinLabel();
            this.btnNextPage = new SkinButton();
            this.lblTo = new SkinLabel();
            this.btnPreviousPage = new SkinButton();
            this.dtpStartTime = new DateTimePicker();
            this.btnQueryTask = new SkinButton();
            this.dtpEndTime = new DateTimePicker();
            this.pnlQuery = new SkinPanel();
            this.dgcMenu = new SkinContextMenuStrip();
            this.releaseTaskToolStripMenuItem = new ToolStripMenuItem();
            this.chatToolStripMenuItem = new ToolStripMenuItem();
            this.operateTaskToolStripMenuItem = new ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTasks)).BeginInit();
            this.pnlQuery.SuspendLayout();
            this.dgcMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvTasks
            // 
            this.dgvTasks.AllowUserToAddRows = false;
            this.dgvTasks.AllowUserToDeleteRows = false;
            this.dgvTasks.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(231, 246, 253);
            this.dgvTasks.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTasks.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTasks.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvTasks.BackgroundColor = SystemColors.Window;
            this.dgvTasks.BorderStyle = BorderStyle.Fixed3D;
            this.dgvTasks.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(247, 246, 239);
            dataGridViewCellStyle2.Font = new Font(StringTable.GetString(1276), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dgvTasks.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvTasks.ColumnHeadersHeight = 26;
            this.dgvTasks.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvTasks.Columns.AddRange(new DataGridViewColumn[] {
            this.ColTBAccount,
            this.ColWorkName,
            this.ColPubTime,
            this.ColeTaskState,
            this.ColSubmit});
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.White;
            dataGridViewCellStyle3.Font = new Font(StringTable.GetString(1276), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(59, 188, 240);
            dataGridViewCellStyle3.SelectionForeColor = Color.White;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.dgvTasks.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvTasks.Dock = DockStyle.Fill;
            this.dgvTasks.EnableHeadersVisualStyles = false;
            this.dgvTasks.GridColor = SystemColors.GradientActiveCaption;
            this.dgvTasks.Location = new Point(0, 53);
            this.dgvTasks.Name = StringTable.GetString(15208);
            this.dgvTasks.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dgvTasks.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvTasks.RowTemplate.Height = 23;
            this.dgvTasks.Size = new Size(825, 592);
            this.dgvTasks.TabIndex = 7;
            this.dgvTasks.CellClick += new DataGridViewCellEventHandler(this.dgvTasks_CellClick);
            // 
            // ColTBAccount
            // 
            this.ColTBAccount.HeaderText = StringTable.GetString(39066);
            this.ColTBAccount.Name = StringTable.GetString(87316);
            this.ColTBAccount.ReadOnly = true;
            // 
            // ColWorkName
            // 
            this.ColWorkName.HeaderText = StringTable.GetString(87340);
            this.ColWorkName.Name = StringTable.GetString(15408);
            this.ColWorkName.ReadOnly = true;
            // 
            // ColPubTime
            // 
            this.ColPubTime.HeaderText = StringTable.GetString(87352);
            this.ColPubTime.Name = StringTable.GetString(87364);
            this.ColPubTime.ReadOnly = true;
            // 
            // ColeTaskState
            // 
            this.ColeTaskState.HeaderText = StringTable.GetString(87388);
            this.ColeTaskState.Name = StringTable.GetString(87396);
            this.ColeTaskState.ReadOnly = true;
            // 
            // ColSubmit
            // 
            this.ColSubmit.HeaderText = StringTable.GetString(15128);
            this.ColSubmit.Name = StringTable.GetString(87420);
            this.ColSubmit.ReadOnly = true;
            this.ColSubmit.Resizable = DataGridViewTriState.True;
            this.ColSubmit.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // lblStartTime
            // 
            this.lblStartTime.ArtTextStyle = ArtTextStyle.None;
            this.lblStartTime.AutoSize = true;
            this.lblStartTime.BackColor = Color.Transparent;
            this.lblStartTime.BorderColor = Color.White;
            this.lblStartTime.Font = new Font(StringTable.GetString(1276), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblStartTime.Location = new Point(12, 15);
            this.lblStartTime.Name = StringTable.GetString(1026);
            this.lblStartTime.Size = new Size(44, 17);
            this.lblStartTime.TabIndex = 1;
            this.lblStartTime.Text = StringTable.GetString(26208);
            // 
            // btnNextPage
            // 
            this.btnNextPage.BackColor = Color.Transparent;
            this.btnNextPage.ControlState = ControlState.Normal;
            this.btnNextPage.DownBack = null;
            this.btnNextPage.InheritColor = false;
            this.btnNextPage.Location = new Point(521, 15);
            this.btnNextPage.MouseBack = null;
            this.btnNextPage.Name = StringTable.GetString(87442);
            this.btnNextPage.NormlBack = null;
            this.btnNextPage.Size = new Size(75, 23);
            this.btnNextPage.TabIndex = 5;
            this.btnNextPage.Text = StringTable.GetString(13044);
            this.btnNextPage.UseVisualStyleBackColor = true;
            this.btnNextPage.Click += new EventHandler(this.btnNextPage_Click);
            // 
            // lblTo
            // 
            this.lblTo.ArtTextStyle = ArtTextStyle.None;
            this.lblTo.AutoSize = true;
            this.lblTo.BackColor = Color.Transparent;
            this.lblTo.BorderColor = Color.White;
            this.lblTo.Font = new Font(StringTable.GetString(1276), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblTo.Location = new Point(190, 15);
            this.lblTo.Name = StringTable.GetString(1060);
            this.lblTo.Size = new Size(20, 17);
            this.lblTo.TabIndex = 1;
            this.lblTo.Text = StringTable.GetString(26218);
            // 
            // btnPreviousPage
            // 
            this.btnPreviousPage.BackColor = Color.Transparent;
            this.btnPreviousPage.ControlState = ControlState.Normal;
            this.btnPreviousPage.DownBack = null;
            this.btnPreviousPage.InheritColor = false;
            this.btnPreviousPage.Location = new Point(440, 15);
            this.btnPreviousPage.MouseBack = null;
            this.btnPreviousPage.Name = StringTable.GetString(87468);
            this.btnPreviousPage.NormlBack = null;
            this.btnPreviousPage.Size = new Size(75, 23);
            this.btnPreviousPage.TabIndex = 5;
            this.btnPreviousPage.Text = StringTable.GetString(13222);
            this.btnPreviousPage.UseVisualStyleBackColor = true;
            this.btnPreviousPage.Click += new EventHandler(this.btnPreviousPage_Click);
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.Location = new Point(62, 15);
            this.dtpStartTime.Name = StringTable.GetString(87492);
            this.dtpStartTime.Size = new Size(122, 21);
            this.dtpStartTime.TabIndex = 3;
            // 
            // btnQueryTask
            // 
            this.btnQueryTask.BackColor = Color.Transparent;
            this.btnQueryTask.ControlState = ControlState.Normal;
            this.btnQueryTask.DownBack = null;
            this.btnQueryTask.InheritColor = false;
            this.btnQueryTask.Location = new Point(344, 15);
            this.btnQueryTask.MouseBack = null;
            this.btnQueryTask.Name = StringTable.GetString(42732);
            this.btnQueryTask.NormlBack = null;
            this.btnQueryTask.Size = new Size(75, 23);
            this.btnQueryTask.TabIndex = 4;
            this.btnQueryTask.Text = StringTable.GetString(26288);
            this.btnQueryTask.UseVisualStyleBackColor = true;
            this.btnQueryTask.Click += new EventHandler(this.btnQueryTask_Click);
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.Location = new Point(216, 15);
            this.dtpEndTime.Name = StringTable.GetString(87518);
            this.dtpEndTime.Size = new Size(122, 21);
            this.dtpEndTime.TabIndex = 3;
            // 
            // pnlQuery
            // 
            this.pnlQuery.BackColor = Color.Transparent;
            this.pnlQuery.Controls.Add(this.lblStartTime);
            this.pnlQuery.Controls.Add(this.btnNextPage);
            this.pnlQuery.Controls.Add(this.lblTo);
            this.pnlQuery.Controls.Add(this.btnPreviousPage);
            this.pnlQuery.Controls.Add(this.dtpStartTime);
            this.pnlQuery.Controls.Add(this.btnQueryTask);
            this.pnlQuery.Controls.Add(this.dtpEndTime);
            this.pnlQuery.ControlState = ControlState.Normal;
            this.pnlQuery.Dock = DockStyle.Top;
            this.pnlQuery.DownBack = null;
            this.pnlQuery.Location = new Point(0, 0);
            this.pnlQuery.MouseBack = null;
            this.pnlQuery.Name = StringTable.GetString(7272);
            this.pnlQuery.NormlBack = null;
            this.pnlQuery.Size = new Size(825, 53);
            this.pnlQuery.TabIndex = 8;
            // 
            // dgcMenu
            // 
            this.dgcMenu.Arrow = Color.Black;
            this.dgcMenu.Back = Color.White;
            this.dgcMenu.BackRadius = 4;
            this.dgcMenu.Base = Color.FromArgb(105, 200, 254);
            this.dgcMenu.DropDownImageSeparator = Color.FromArgb(197, 197, 197);
            this.dgcMenu.Fore = Color.Black;
            this.dgcMenu.HoverFore = Color.White;
            this.dgcMenu.ItemAnamorphosis = true;
            this.dgcMenu.ItemBorder = Color.FromArgb(60, 148, 212);
            this.dgcMenu.ItemBorderShow = true;
            this.dgcMenu.ItemHover = Color.FromArgb(60, 148, 212);
            this.dgcMenu.ItemPressed = Color.FromArgb(60, 148, 212);
            this.dgcMenu.ItemRadius = 4;
            this.dgcMenu.ItemRadiusStyle = RoundStyle.All;
            this.dgcMenu.Items.AddRange(new ToolStripItem[] {
            this.releaseTaskToolStripMenuItem,
            this.chatToolStripMenuItem,
            this.operateTaskToolStripMenuItem});
            this.dgcMenu.ItemSplitter = Color.FromArgb(60, 148, 212);
            this.dgcMenu.Name = StringTable.GetString(87000);
            this.dgcMenu.RadiusStyle = RoundStyle.All;
            this.dgcMenu.Size = new Size(159, 70);
            this.dgcMenu.SkinAllColor = true;
            this.dgcMenu.TitleAnamorphosis = true;
            this.dgcMenu.TitleColor = Color.FromArgb(209, 228, 236);
            this.dgcMenu.TitleRadius = 4;
            this.dgcMenu.TitleRadiusStyle = RoundStyle.All;
            this.dgcMenu.Opening += new CancelEventHandler(this.dgcMenu_Opening);
            // 
            // releaseTaskToolStripMenuItem
            // 
            this.releaseTaskToolStripMenuItem.Name = StringTable.GetString(87540);
            this.releaseTaskToolStripMenuItem.Size = new Size(158, 22);
            this.releaseTaskToolStripMenuItem.Text = StringTable.GetString(87564);
            this.releaseTaskToolStripMenuItem.Click += new EventHandler(this.releaseTaskToolStripMenuItem_Click);
            // 
            // chatToolStripMenuItem
            // 
            this.chatToolStripMenuItem.Name = StringTable.GetString(87582);
            this.chatToolStripMenuItem.Size = new Size(158, 22);
            this.chatToolStripMenuItem.Text = StringTable.GetString(87610);
            this.chatToolStripMenuItem.Click += new EventHandler(this.chatToolStripMenuItem_Click);
            // 
            // operateTaskToolStripMenuItem
            // 
            this.operateTaskToolStripMenuItem.Name = StringTable.GetString(87622);
            this.operateTaskToolStripMenuItem.Size = new Size(158, 22);
            this.operateTaskToolStripMenuItem.Text = StringTable.GetString(87646);
            this.operateTaskToolStripMenuItem.Click += new EventHandler(this.operateTaskToolStripMenuItem_Click);
            // 
            // TaskWorkspaceForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dgvTasks);
            this.Controls.Add(this.pnlQuery);
            this.Name = StringTable.GetString(87658);
            this.Size = new Size(825, 645);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTasks)).EndInit();
            this.pnlQuery.ResumeLayout(false);
            this.pnlQuery.PerformLayout();
            this.dgcMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
