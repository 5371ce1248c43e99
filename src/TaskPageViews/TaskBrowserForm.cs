using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;


using ESBasic;
using VeldeLia;
using ESPlus.Serialization;


namespace TaskPageViews
{
    /// <summary>
    /// Grid of the user's trade orders for one platform and one side (buyer or seller), filled page
    /// by page from server replies and topped up by status pushes.
    /// </summary>
    internal class TaskBrowserForm : VeldeLia.TaskCtrls.WorkSpace
    {
        public TaskBrowserForm()
        {
            InitializeComponent();
            this.GetDataService().AddPacketReceivedListener(new CbGeneric<string, int, byte[]>(this.OnReceiveMsg));
        }

        /// <summary>
        /// Holds the 1-based page now shown. It is set from each reply in ShowTaskPage, so
        /// Previous/Next step from what is on screen, not from what was last requested.
        /// </summary>
        private int pageIndex;
        private VeldeLia.TaskPlatform platform;
        private VeldeLia.Task selectedTask = null;
        /// <summary>
        /// This one flag sets the side sent with each search, filters incoming pages, and decides
        /// which transitions NextStep and CancelTrade allow.
        /// </summary>
        private bool isBuyerView = false;//是否以请求方（买家）身份查看

        protected override void OnLoad(System.EventArgs e)
        {
            // Default range runs from one month back to two days ahead.
            this.dtpBegin.Value = DateTime.Now.AddMonths(-1);
            this.dtpEnd.Value = DateTime.Now.AddDays(2);
            // Both paging buttons stay off until the first reply arrives, because only
            // ShowTaskPage turns them on.
            this.btnLastPage.Enabled = false;
            this.btnNextPage.Enabled = false;//开始没有任何结果。

            base.OnLoad(e);
        }

        #region 接消息

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnReceiveMsg(string remote, int packetID, byte[] txData)
        {
            switch (packetID)
            {
                case 570://查询的返回
                    {
                        VeldeLia.TaskPage page = CompactPropertySerializer.Default.Deserialize<VeldeLia.TaskPage>(txData, 0);
                        // A reply is shown only if it is finished and matches this view's platform
                        // and side, so replies meant for another instance of this screen never
                        // overwrite this grid.
                        if (page == null) return;
                        if (page.TaskPlatform != this.GetPlatform()) return;
                        if (page.IsBuyser != this.GetIsBuyerView()) return;
                        if (!page.IsFinished) return;
                        this.ShowTaskPage(page);//把数据填充到表格中去.
                    }
                    break;
                case 571://收到服务器对任务状态的修改.
                    try
                    {
                        bool suc = false;
                        VeldeLia.Task task = CompactPropertySerializer.Default.Deserialize<VeldeLia.Task>(txData, 0);
                        // Updates are filtered by platform only; both sides' views react to the
                        // same push.
                        if (task.Platform != this.GetPlatform()) return;

                        if (task.TaskState == TaskState.ForceCancel || task.TaskState == TaskState.SellerAgree)//强制取消或卖家同意退款时，关闭双方的聊天窗口.
                        {
                            // A failure while closing chat windows is swallowed so the row
                            // handling below still runs.
                            try
                            {
                                ((App.ChatClient.MainForm)ClientCore.ClientState.LocalDataDir).CloseChatForm(task.BuyerID);
                                ((App.ChatClient.MainForm)ClientCore.ClientState.LocalDataDir).CloseChatForm(task.SelerID);
                            }
                            catch { }
                        }


                        // Only these three states touch the grid. A matching row already present
                        // takes the new state; an order not yet shown is inserted at the top.
                        if (task.TaskState == TaskState.Success || task.TaskState == TaskState.SellerAgree || task.TaskState == TaskState.ForceCancel)//成功/卖家同意退款/强制取消。
                        {
                            for (int i = 0; i < this.dgv.Rows.Count; i++)
                            {
                                VeldeLia.Task newTask = this.dgv.Rows[i].Tag as VeldeLia.Task;
                                // Matching is by TaskID against each row's Tag, which GetRow
                                // always sets to its Task.
                                if (task.TaskID == newTask.TaskID)
                                {
                                    this.dgv.Rows[i].Tag = task;
                                    this.dgv.Rows[i].Cells[4].Value = task.LastUpdateTime.ToString();
                                    this.dgv.Rows[i].Cells[5].Value = task.GetTaskStateStr();
                                    if (this.selectedTask != null && this.selectedTask.TaskID == task.TaskID) this.selectedTask = task;
                                    suc = true;
                                    break;
                                }
                            }

                            if (!suc)
                            {
                                DataGridViewRow row = this.GetRow(task);
                                this.dgv.Rows.Insert(0, row);
                                this.dgv.Invalidate();
                            }
                        }
                    }
                    catch (Exception) { }
                    break;

                default: break;
            }
        }

        /// <summary>
        /// 填充到表格界面上.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowTaskPage(VeldeLia.TaskPage taskPage)
        {
            try
            {
                // With PageSize 20 and TotalCount 45, page 2 gives 40 < 45 and Next stays on; page
                // 3 gives 60 >= 45 and Next turns off. If TotalCount is 0, Next is off on page 1.
                if (taskPage.PageIndex * taskPage.PageSize >= taskPage.TotalCount)//说明已经是最后一页
                {
                    this.btnNextPage.Enabled = false;
                }
                else
                {
                    this.btnNextPage.Enabled = true;
                }
                if (taskPage.PageIndex <= 1)//说明是第一页
                {
                    this.btnLastPage.Enabled = false;
                }
                else
                {
                    this.btnLastPage.Enabled = true;
                }

                this.pageIndex = taskPage.PageIndex;

                // The grid is rebuilt for every page, so rows inserted by status pushes are
                // dropped here.
                this.dgv.Rows.Clear();

                foreach (VeldeLia.Task task in taskPage.Tasks)
                {
                    DataGridViewRow row = this.GetRow(task);
                    this.dgv.Rows.Add(row);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 把任务转化为界面上的一行.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private DataGridViewRow GetRow(VeldeLia.Task task)
        {
            // Cells are filled by column index in the order of Columns.AddRange. Reordering them
            // breaks the layout and the detail-column check in dgv_CellClick. User drag-reordering
            // changes only the display order, not the index.
            DataGridViewRow row = new DataGridViewRow();
            row.CreateCells(this.dgv);
            int col = 0;
            row.Cells[col++].Value = task.TBAccount;
            row.Cells[col++].Value = task.ShopPrice.ToString();
            // The amount column shows the sum, e.g. Money 100 + AddedMoney 5 shows 105.
            decimal totalMoney = task.Money + task.AddedMoney;
            row.Cells[col++].Value = totalMoney.ToString();
            row.Cells[col++].Value = task.CreateTime.ToString();
            row.Cells[col++].Value = task.LastUpdateTime.ToString();
            row.Cells[col++].Value = task.GetTaskStateStr();
            row.Cells[col++].Value = "详细";
            row.Tag = task;

            return row;
        }
        #endregion 

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RoomCommands.RoomCommandHandler GetDataService()
        {
            return RoomCommands.RoomCommandHandler.GetInstance();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TBUser GetCurrentUser()
        {
            return this.GetDataService().GetCurrentUser();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public VeldeLia.TaskPlatform GetPlatform()
        {
            return this.platform;
        }

        public void SetPlatform(VeldeLia.TaskPlatform value)
        {
            this.platform = value;
        }


        #region 搜索结果.


        #region UI响应

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnSearch_Click(object sender, EventArgs e)//搜索
        {
            // A new search always restarts at page 1.
            this.pageIndex = 1;
            this.Search(1, this.dtpBegin.Value, this.dtpEnd.Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnLastPage_Click(object sender, EventArgs e)//上一页
        {
            // The button can still be clicked before its state is refreshed, so a stale page 1 is
            // caught here and no request is sent.
            if (this.pageIndex <= 1)//说明已经是最前面一页
            {
                this.pageIndex = 1;
                this.btnLastPage.Enabled = false;
                return;
            }

            // pageIndex is not changed here; it is updated when the reply arrives.
            this.Search(this.pageIndex - 1, this.dtpBegin.Value, this.dtpEnd.Value);

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnNextPage_Click(object sender, EventArgs e)//下一页
        {
            this.Search(this.pageIndex + 1, this.dtpBegin.Value, this.dtpEnd.Value);
        }

        /// <summary>
        /// 查询.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Search(int pageIndex, DateTime begin, DateTime end)
        {
            // No request is sent until a current user exists.
            if (this.GetCurrentUser() == null) return;
            this.GetDataService().ScheduleTaskPageAlt(this.GetIsBuyerView(), pageIndex, begin, end, string.Empty, this.GetPlatform());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void miSendAddMoneySeller_Click(object sender, EventArgs e)//强制取消订单：打开交易的聊天窗口
        {
            if (this.selectedTask == null) return;
            // These are the states in which OnReceiveMsg closes both parties' chat windows, so no
            // chat is opened for them.
            if (this.selectedTask.TaskState == TaskState.SellerAgree) return;
            if (this.selectedTask.TaskState == TaskState.ForceCancel) return;

            ChatClient4.ChatForm chat = this.GetDataService().GetRoomRights().GetChatForm(this.selectedTask);
            chat.Show();
            chat.Focus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void NextStep(object sender, EventArgs e)//下一步
        {
            if (this.selectedTask == null)
            {
                return;
            }

            if (!this.GetIsBuyerView())//发起方
            {
                TaskState myTaskState = this.selectedTask.TaskState;
                switch (myTaskState)
                {
                    case TaskState.BuyerApplyCancel:
                        {
                            this.selectedTask.TaskState = TaskState.SellerAgree;
                        }
                        break;
                    case TaskState.BuyerPayed:
                        {
                            this.selectedTask.TaskState = TaskState.SelerSended;
                        }
                        break;
                    case TaskState.BuyerSign:
                        {
                            this.selectedTask.TaskState = TaskState.Success;
                        }
                        break;
                    case TaskState.SellerAgree:
                    case TaskState.SelerSended:
                    case TaskState.Success:
                    case TaskState.ForceCancel:
                        {
                            return;
                        }
                    default://Working
                        {
                            return;
                        }
                }
            }
            else//交易的请求方
            {
                TaskState myTaskState = this.selectedTask.TaskState;
                switch (myTaskState)
                {
                    case TaskState.Working:
                        {
                            this.selectedTask.TaskState = TaskState.BuyerPayed;
                        }
                        break;
                    case TaskState.SelerSended:
                        {
                            this.selectedTask.TaskState = TaskState.BuyerSign;
                        }
                        break;
                    case TaskState.SellerAgree:
                    case TaskState.Success:
                    case TaskState.ForceCancel:
                    case TaskState.BuyerApplyCancel:
                    case TaskState.BuyerPayed:
                    case TaskState.BuyerSign:
                        {
                            return;
                        }
                    default:
                        {
                            return;
                        }
                }
            }

            this.GetDataService().LogTask(this.selectedTask);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void miSendChat_Click(object sender, EventArgs e)//交易互动
        {
            if (this.selectedTask == null) return;

            NotificationHost.TaskReleaseForm chat = new NotificationHost.TaskReleaseForm();
            try
            {
                chat.SessionId = this.selectedTask.ReleaseTaskID;
                chat.ShowDialog();
            }
            finally
            {
                // The modal dialog is disposed even if SessionId or ShowDialog throws.
                if (chat != null)
                {
                    chat.Dispose();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CancelTrade(object sender, EventArgs e)//取消交易订单
        {
            if (this.selectedTask == null) return;

            // Only the buyer side can cancel, and only from Working. The seller side answers a
            // cancel request through NextStep.
            if (this.GetIsBuyerView())//请求方
            {
                TaskState state = this.selectedTask.TaskState;
                if (state != TaskState.Working)
                {
                    return;
                }

                this.selectedTask.TaskState = TaskState.BuyerApplyCancel;
                this.GetDataService().LogTask(this.selectedTask);
            }
        }

        public VeldeLia.Task GetSelectedTask()
        {
            return this.selectedTask;
        }

        public void SetSelectedTask(VeldeLia.Task task)
        {
            this.selectedTask = task;
        }

        public bool GetIsBuyerView()
        {
            return this.isBuyerView;
        }

        public void SetIsBuyerView(bool value)
        {
            this.isBuyerView = value;
        }
        #endregion

        private void dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dgv.Rows == null) return;
            if (this.dgv.Rows.Count == 0 || e.RowIndex < 0 || e.RowIndex >= this.dgv.Rows.Count) return;
            // Index 6 is the detail button column, the last one added. Clicking it both selects
            // the order and opens the menu, so every menu action works on the row clicked last.
            if (e.ColumnIndex == 6)
            {
                this.selectedTask = this.dgv.Rows[e.RowIndex].Tag as VeldeLia.Task;
                if (this.selectedTask == null) return;
                Point p = Control.MousePosition;
                // The menu is shown relative to the grid, so the screen position is converted to
                // grid coordinates.
                p = this.dgv.PointToClient(p);
                this.contextMenuStrip1.Show(this.dgv, p);
            }

        }
        #endregion



        #region 评价信息

        private void miVeryGood_Click(object sender, EventArgs e)
        {
            this.SendScorePacket(ScoreType.VerySatisfied);
        }

        private void miGood_Click(object sender, EventArgs e)
        {
            this.SendScorePacket(ScoreType.Satisfied);
        }

        private void miCommon_Click(object sender, EventArgs e)
        {
            this.SendScorePacket(ScoreType.General);
        }

        private void miBad_Click(object sender, EventArgs e)
        {
            this.SendScorePacket(ScoreType.VeryPoor);
        }

        private void miChenge_Click(object sender, EventArgs e)
        {
            // A cheat rating is sent only after the user confirms the warning.
            DialogResult rslt = MessageBox.Show("警告！恶意差评将危害其他的好卖家，我们一经查出即进行封号处理。确认进行恶意差评？", "确认", MessageBoxButtons.YesNo);
            if (rslt == DialogResult.Yes)
            {
                this.SendScorePacket(ScoreType.Cheat);
            }
        }

        private void SendScorePacket(ScoreType scoreType)
        {
            try
            {
                ScorePacket packet = new ScorePacket();
                packet.SelerID = this.selectedTask.SelerID;
                packet.BuyerID = this.selectedTask.BuyerID;
                packet.ScoreType = scoreType;
                packet.TaskID = this.selectedTask.TaskID;

                Type packetType = Type.GetTypeFromHandle(Reflection3.TypeHandleResolver.ResolveHandle(33555393));
                this.GetDataService().SendSerialized(packetType, packet, 578);
                // The cheat rating gets its own confirmation message; every other rating shares
                // the thank-you text.
                if (scoreType == ScoreType.Cheat)
                {
                    MessageBox.Show(Resources3.StringTable.GetString(140690));
                }
                else
                {
                    MessageBox.Show("您的评价已发出，感谢您对淘易协交易大厅提出的宝贵意见！");
                }
            }
            catch { }

        }

        #endregion

        #region 自动生成代码

        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            this.GetDataService().RemovePacketReceivedListener(new CbGeneric<string, int, byte[]>(this.OnReceiveMsg));
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码


        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            this.colLastUpdateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel0 = new CCWin.SkinControl.SkinPanel();
            this.lblShow = new CCWin.SkinControl.SkinLabel();
            this.btnNextPage = new CCWin.SkinControl.SkinButton();
            this.lblTo = new CCWin.SkinControl.SkinLabel();
            this.btnLastPage = new CCWin.SkinControl.SkinButton();
            this.dtpBegin = new System.Windows.Forms.DateTimePicker();
            this.btnSearch = new CCWin.SkinControl.SkinButton();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.colMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTaskState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.colTbAccount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colShopPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCreateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDetail = new System.Windows.Forms.DataGridViewButtonColumn();
            this.contextMenuStrip1 = new CCWin.SkinControl.SkinContextMenuStrip();
            this.miSendAddMoneySeller = new System.Windows.Forms.ToolStripMenuItem();
            this.miSendChat = new System.Windows.Forms.ToolStripMenuItem();
            this.miOverL = new System.Windows.Forms.ToolStripMenuItem();
            this.miVeryGood = new System.Windows.Forms.ToolStripMenuItem();
            this.miGood = new System.Windows.Forms.ToolStripMenuItem();
            this.miCommon = new System.Windows.Forms.ToolStripMenuItem();
            this.miBad = new System.Windows.Forms.ToolStripMenuItem();
            this.miChenge = new System.Windows.Forms.ToolStripMenuItem();
            this.panel0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // colLastUpdateTime
            // 
            this.colLastUpdateTime.HeaderText = "完成时间";
            this.colLastUpdateTime.Name = "TradeLastUpdateTime";
            this.colLastUpdateTime.ReadOnly = true;
            // 
            // skinPanel1
            // 
            this.panel0.BackColor = System.Drawing.Color.Transparent;
            this.panel0.Controls.Add(this.lblShow);
            this.panel0.Controls.Add(this.btnNextPage);
            this.panel0.Controls.Add(this.lblTo);
            this.panel0.Controls.Add(this.btnLastPage);
            this.panel0.Controls.Add(this.dtpBegin);
            this.panel0.Controls.Add(this.btnSearch);
            this.panel0.Controls.Add(this.dtpEnd);
            this.panel0.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.panel0.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel0.DownBack = null;
            this.panel0.Location = new System.Drawing.Point(0, 0);
            this.panel0.MouseBack = null;
            this.panel0.Name = "skinPanel1";
            this.panel0.NormlBack = null;
            this.panel0.Size = new System.Drawing.Size(794, 53);
            this.panel0.TabIndex = 14;
            // 
            // lblShow
            // 
            this.lblShow.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lblShow.AutoSize = true;
            this.lblShow.BackColor = System.Drawing.Color.Transparent;
            this.lblShow.BorderColor = System.Drawing.Color.White;
            this.lblShow.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblShow.Location = new System.Drawing.Point(12, 15);
            this.lblShow.Name = "lblShow";
            this.lblShow.Size = new System.Drawing.Size(44, 17);
            this.lblShow.TabIndex = 1;
            this.lblShow.Text = "搜索：";
            // 
            // btnNextPage
            // 
            this.btnNextPage.BackColor = System.Drawing.Color.Transparent;
            this.btnNextPage.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnNextPage.DownBack = null;
            this.btnNextPage.InheritColor = false;
            this.btnNextPage.Location = new System.Drawing.Point(521, 15);
            this.btnNextPage.MouseBack = null;
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.NormlBack = null;
            this.btnNextPage.Size = new System.Drawing.Size(75, 23);
            this.btnNextPage.TabIndex = 5;
            this.btnNextPage.Text = "下一页";
            this.btnNextPage.UseVisualStyleBackColor = true;
            this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
            // 
            // lblTo
            // 
            this.lblTo.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lblTo.AutoSize = true;
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.BorderColor = System.Drawing.Color.White;
            this.lblTo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTo.Location = new System.Drawing.Point(190, 15);
            this.lblTo.Name = Resources3.StringTable.GetString(1060);
            this.lblTo.Size = new System.Drawing.Size(20, 17);
            this.lblTo.TabIndex = 1;
            this.lblTo.Text = Resources3.StringTable.GetString(26218);
            // 
            // btnLastPage
            // 
            this.btnLastPage.BackColor = System.Drawing.Color.Transparent;
            this.btnLastPage.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnLastPage.DownBack = null;
            this.btnLastPage.InheritColor = false;
            this.btnLastPage.Location = new System.Drawing.Point(440, 15);
            this.btnLastPage.MouseBack = null;
            this.btnLastPage.Name = "btnLastPage";
            this.btnLastPage.NormlBack = null;
            this.btnLastPage.Size = new System.Drawing.Size(75, 23);
            this.btnLastPage.TabIndex = 5;
            this.btnLastPage.Text = "上一页";
            this.btnLastPage.UseVisualStyleBackColor = true;
            this.btnLastPage.Click += new System.EventHandler(this.btnLastPage_Click);
            // 
            // dateTimePicker1
            // 
            this.dtpBegin.Location = new System.Drawing.Point(62, 15);
            this.dtpBegin.Name = "dateTimePicker1";
            this.dtpBegin.Size = new System.Drawing.Size(122, 21);
            this.dtpBegin.TabIndex = 3;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSearch.DownBack = null;
            this.btnSearch.InheritColor = false;
            this.btnSearch.Location = new System.Drawing.Point(344, 15);
            this.btnSearch.MouseBack = null;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.NormlBack = null;
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = "搜索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dateTimePicker2
            // 
            this.dtpEnd.Location = new System.Drawing.Point(216, 15);
            this.dtpEnd.Name = "dateTimePicker2";
            this.dtpEnd.Size = new System.Drawing.Size(122, 21);
            this.dtpEnd.TabIndex = 3;
            // 
            // colMoney
            // 
            this.colMoney.HeaderText = "预订余额";
            this.colMoney.Name = "urtyzj";
            this.colMoney.ReadOnly = true;
            // 
            // colTaskState
            // 
            this.colTaskState.HeaderText = "状态";
            this.colTaskState.Name = "TradeTaskState";
            this.colTaskState.ReadOnly = true;
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToOrderColumns = true;
            dataGridViewCellStyle22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.dgv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle22;
            this.dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgv.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgv.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgv.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(246)))), ((int)(((byte)(239)))));
            dataGridViewCellStyle23.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle23.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle23;
            this.dgv.ColumnHeadersHeight = 26;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTbAccount,
            this.colShopPrice,
            this.colMoney,
            this.colCreateTime,
            this.colLastUpdateTime,
            this.colTaskState,
            this.colDetail});
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle24.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle24.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle24.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(188)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle24.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv.DefaultCellStyle = dataGridViewCellStyle24;
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.EnableHeadersVisualStyles = false;
            this.dgv.GridColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.dgv.Location = new System.Drawing.Point(0, 53);
            this.dgv.Name = "方式";
            this.dgv.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgv.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgv.RowTemplate.Height = 23;
            this.dgv.Size = new System.Drawing.Size(794, 406);
            this.dgv.TabIndex = 13;
            this.dgv.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellClick);
            // 
            // colTbAccount
            // 
            this.colTbAccount.HeaderText = "淘宝账户";
            this.colTbAccount.Name = "TradeTbAccount";
            this.colTbAccount.ReadOnly = true;
            // 
            // colShopPrice
            // 
            this.colShopPrice.HeaderText = "交易金额";
            this.colShopPrice.Name = "fariqixu";
            this.colShopPrice.ReadOnly = true;
            // 
            // colCreateTime
            // 
            this.colCreateTime.HeaderText = "开始时间";
            this.colCreateTime.Name = "TradeCreateTime";
            this.colCreateTime.ReadOnly = true;
            // 
            // colDetail
            // 
            this.colDetail.ContextMenuStrip = this.contextMenuStrip1;
            this.colDetail.HeaderText = "详细";
            this.colDetail.Name = "TradeDetail";
            this.colDetail.ReadOnly = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Arrow = System.Drawing.Color.Black;
            this.contextMenuStrip1.Back = System.Drawing.Color.White;
            this.contextMenuStrip1.BackRadius = 4;
            this.contextMenuStrip1.Base = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(200)))), ((int)(((byte)(254)))));
            this.contextMenuStrip1.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.contextMenuStrip1.Fore = System.Drawing.Color.Black;
            this.contextMenuStrip1.HoverFore = System.Drawing.Color.White;
            this.contextMenuStrip1.ItemAnamorphosis = true;
            this.contextMenuStrip1.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.contextMenuStrip1.ItemBorderShow = true;
            this.contextMenuStrip1.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.contextMenuStrip1.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.contextMenuStrip1.ItemRadius = 4;
            this.contextMenuStrip1.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miSendAddMoneySeller,
            this.miSendChat,
            this.miOverL,
            this.miChenge});
            this.contextMenuStrip1.ItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.contextMenuStrip1.Name = Resources3.StringTable.GetString(87000);
            this.contextMenuStrip1.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.contextMenuStrip1.Size = new System.Drawing.Size(123, 92);
            this.contextMenuStrip1.SkinAllColor = true;
            this.contextMenuStrip1.TitleAnamorphosis = true;
            this.contextMenuStrip1.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
            this.contextMenuStrip1.TitleRadius = 4;
            this.contextMenuStrip1.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // miSendAddMoneySeller
            // 
            this.miSendAddMoneySeller.Name = "miSendAddMoneySeller";
            this.miSendAddMoneySeller.Size = new System.Drawing.Size(122, 22);
            this.miSendAddMoneySeller.Text = "强制取消订单";
            this.miSendAddMoneySeller.Click += new System.EventHandler(this.miSendAddMoneySeller_Click);
            // 
            // miSendChat
            // 
            this.miSendChat.Name = "miSendChat";
            this.miSendChat.Size = new System.Drawing.Size(122, 22);
            this.miSendChat.Text = "交易互动";
            this.miSendChat.Click += new System.EventHandler(this.miSendChat_Click);
            // 
            // miOverL
            // 
            this.miOverL.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miVeryGood,
            this.miGood,
            this.miCommon,
            this.miBad});
            this.miOverL.Name = "miOverL";
            this.miOverL.Size = new System.Drawing.Size(122, 22);
            this.miOverL.Text = "交易评价";
            // 
            // miVeryGood
            // 
            this.miVeryGood.Name = "miVeryGood";
            this.miVeryGood.Size = new System.Drawing.Size(122, 22);
            this.miVeryGood.Text = "非常满意";
            this.miVeryGood.Click += new System.EventHandler(this.miVeryGood_Click);
            // 
            // miGood
            // 
            this.miGood.Name = "miGood";
            this.miGood.Size = new System.Drawing.Size(122, 22);
            this.miGood.Text = "满意";
            this.miGood.Click += new System.EventHandler(this.miGood_Click);
            // 
            // miCommon
            // 
            this.miCommon.Name = "miCommon";
            this.miCommon.Size = new System.Drawing.Size(122, 22);
            this.miCommon.Text = "一般";
            this.miCommon.Click += new System.EventHandler(this.miCommon_Click);
            // 
            // miBad
            // 
            this.miBad.Name = "miBad";
            this.miBad.Size = new System.Drawing.Size(122, 22);
            this.miBad.Text = "非常失望";
            this.miBad.Click += new System.EventHandler(this.miBad_Click);
            // 
            // miChenge
            // 
            this.miChenge.Name = "miChenge";
            this.miChenge.Size = new System.Drawing.Size(122, 22);
            this.miChenge.Text = "恶意差评";
            this.miChenge.Click += new System.EventHandler(this.miChenge_Click);
            // 
            // TradeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.panel0);
            this.Name = "交易记录";
            this.Size = new System.Drawing.Size(794, 459);
            this.panel0.ResumeLayout(false);
            this.panel0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CCWin.SkinControl.SkinPanel panel0;
        private CCWin.SkinControl.SkinButton btnNextPage;
        private CCWin.SkinControl.SkinButton btnLastPage;
        private CCWin.SkinControl.SkinButton btnSearch;
        private CCWin.SkinControl.SkinContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem miSendAddMoneySeller;
        private System.Windows.Forms.ToolStripMenuItem miSendChat;
        private System.Windows.Forms.ToolStripMenuItem miOverL;
        private System.Windows.Forms.ToolStripMenuItem miVeryGood;
        private System.Windows.Forms.ToolStripMenuItem miGood;
        private System.Windows.Forms.ToolStripMenuItem miCommon;
        private System.Windows.Forms.ToolStripMenuItem miBad;
        private System.Windows.Forms.ToolStripMenuItem miChenge;
        private System.Windows.Forms.DataGridView dgv;
        private CCWin.SkinControl.SkinLabel lblShow;
        private CCWin.SkinControl.SkinLabel lblTo;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.DateTimePicker dtpBegin;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTbAccount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colShopPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMoney;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCreateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLastUpdateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTaskState;
        private System.Windows.Forms.DataGridViewButtonColumn colDetail;

        #endregion
    }
}
