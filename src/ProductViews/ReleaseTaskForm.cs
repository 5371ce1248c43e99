using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ESBasic;
using VeldeLia;
using VeldeLia.TaskCtrls;
using Reflection3;
using Resources3;
using RoomCommands;
namespace ProductViews
{
    internal partial class ReleaseTaskForm : WorkSpace
    {
        private int currentPage;

        public ReleaseTaskForm()
        {
            InitializeComponent();
            this.GetClient().AddPacketReceivedListener(new ESBasic.CbGeneric<string, int, byte[]>(this.OnReceived));
        }

        protected override void OnLoad(EventArgs e)
        {
            this.dateStart.Value = DateTime.Now.AddYears(-2);
            this.dateEnd.Value = DateTime.Now.AddMonths(2);

            // Paging stays off until the first reply reaches FillGrid.
            this.btnPreviousPage.Enabled = false;
            this.btnNextPage.Enabled = false;

            base.OnLoad(e);
        }

        #region 要求得到的响应

        /// <summary>
        /// 判断实际要求是否包含期望的要求
        /// </summary>
        private bool HasRequireOk(TaskRequrie realRequire, TaskRequrie expectRequire)
        {
            // True only when every flag in expectRequire is also set in realRequire. With real =
            // A|B, expect A gives true, while expect A|B against real A gives false. An
            // expectation with no flags is always met.
            return (realRequire & expectRequire) == expectRequire;
        }

        #endregion 要求得到的响应

        #region 原始的过程
        public RoomCommandHandler GetClient()
        {
            return RoomCommandHandler.GetInstance();
        }
        public VeldeLia.TBUser CurrentUser()
        {
            return this.GetClient().GetCurrentUser();
        }
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // A new search always starts from the first page.
            this.currentPage = 1;
            this.QueryData(1, this.dateStart.Value, this.dateEnd.Value);
        }

        private void btnPreviousPage_Click(object sender, EventArgs e)
        {
            if (this.currentPage <= 1)
            {
                this.currentPage = 1;
                this.btnPreviousPage.Enabled = false;
            }
            else
            {
                this.QueryData(this.currentPage - 1, this.dateStart.Value, this.dateEnd.Value);
            }
        }

        private void btnNextPage_Click(object sender, EventArgs e)
        {
            this.QueryData(this.currentPage + 1, this.dateStart.Value, this.dateEnd.Value);
        }

        private void QueryData(int pageIndex, DateTime start, DateTime end)
        {
            // With no logged-in user nothing is sent and the grid keeps its rows.
            if (this.CurrentUser() == null)
            {
                return;
            }
            ReleasedTaskTempPage page = new ReleasedTaskTempPage();
            page.PageIndex = pageIndex;
            page.StartTime = start;
            page.EndTime = end;
            page.UserID = this.CurrentUser().UserID;
            this.GetClient().SendSerialized(Type.GetTypeFromHandle(TypeHandleResolver.ResolveHandle(33555374)), page, 568);
        }
        private void OnReceived(string msg, int cmd, byte[] content)
        {
            // 568 is the page query and 567 is the invalidate request sent from the grid. Both
            // replies redraw the grid from the page the client currently holds.
            if (cmd == 568)
            {
                this.FillGrid(this.GetClient().GetReleasedTaskTempPage());
            }
            else if (cmd == 567)
            {
                this.FillGrid(this.GetClient().GetReleasedTaskTempPage());
            }
        }
        public void FillGrid(ReleasedTaskTempPage page)
        {
            // Any exception stops the filling silently, and rows added before it stay in the grid.
            try
            {
                // Next stays enabled only while rows remain beyond this page. With PageSize 20 on
                // page 2, TotalCount 40 disables it and 41 enables it.
                if (page.PageIndex * page.PageSize >= page.TotalCount)
                {
                    btnNextPage.Enabled = false;
                }
                else
                {
                    btnNextPage.Enabled = true;
                }
                if (page.PageIndex <= 1)
                {
                    btnPreviousPage.Enabled = false;
                }
                else
                {
                    btnPreviousPage.Enabled = true;
                }
                // Paging steps from the page the reply reports, not the one requested.
                this.currentPage = page.PageIndex;
                //显示数据
                gridTasks.Rows.Clear();
                foreach (ReleaseTaskTemp task in page.ReleaseTasks)
                {
                    DataGridViewRow row = new DataGridViewRow();
                    row.CreateCells(this.gridTasks);
                    row.Cells[0].Value = task.GoodsCount.ToString();
                    row.Cells[1].Value = task.ShopPrice.ToString();
                    row.Cells[2].Value = task.TaskEquipment == VeldeLia.TaskEquipment.PC ? "常规单" : "冲销单";
                    row.Cells[3].Value = task.TaskPayMethods == VeldeLia.TaskPayMethods.Advance ? "当日返" : "当月返";
                    task.GroupPrice = this.GetClient().FindShareGroupPrice(task.PeiceGroupID);
                    if (task.AddedMoney > 0)
                    {
                        // With Money 10 and AddedMoney 5 the cell shows "15" followed by the
                        // suffix string.
                        row.Cells[4].Value = (task.Money + task.AddedMoney).ToString() + StringTable.GetString(132798);
                    }
                    else
                    {
                        row.Cells[4].Value = task.Money.ToString();
                    }
                    string reqStr = string.Empty;
                    reqStr = reqStr + task.GetAccountLevel() + System.Environment.NewLine;
                    reqStr = reqStr + task.GetTaskRequrie();
                    string taskLevel = string.Empty;
                    #region 1
                    // A limit of zero or less is left out of the text.
                    if (task.MaxTasksOfDay > 0)
                    {
                        taskLevel += string.Format(@"最大每日任务：{0}", task.MaxTasksOfDay);
                    }
                    if (task.MaxTasksOfWeek > 0)
                    {
                        taskLevel += string.Format(@"最大每周任务：{0}", task.MaxTasksOfWeek);
                    }
                    if (task.MaxTasksOfMonth > 0)
                    {
                        // Only the monthly entry ends with a line break, so the daily and weekly
                        // entries run on without a separator.
                        taskLevel += string.Format(@"最大每月任务：{0}", task.MaxTasksOfMonth) + System.Environment.NewLine;
                    }
                    reqStr += taskLevel;
                    if (task.Scroe > 0)
                    {
                        reqStr += string.Format(@"任务单数：{0}", task.Scroe);
                    }
                    if (task.Complaint > 0)
                    {
                        reqStr += string.Format(@"投诉次数：{0}", task.Complaint);
                    }
                    if (task.Satisfaction > 0)
                    {
                        reqStr += string.Format(@"满意度：{0}", task.Satisfaction) + System.Environment.NewLine;
                    }
                    #endregion
                    row.Cells[5].Value = reqStr;
                    row.Cells[6].Value = task.Remark;
                    row.Cells[7].Value = task.CreateTime.ToString();
                    row.Cells[8].Value = "①保证金";
                    // The click handler reads the task back from here.
                    row.Tag = task;
                    gridTasks.Rows.Add(row);
                }
            }
            catch (System.Exception)
            {
            }
        }
        #endregion

        private void gridTasks_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.gridTasks.Rows == null || this.gridTasks.Rows.Count == 0)
            {
                return;
            }
            if (e.RowIndex < 0 || e.RowIndex >= this.gridTasks.Rows.Count)
            {
                return;
            }
            // Index 8 is colAction. Users may drag columns, but that changes only DisplayIndex, so
            // ColumnIndex still matches the AddRange order.
            if (e.ColumnIndex == 8)
            {
                if (MessageBox.Show("确认该任务无效吗？", "提示", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    ReleaseTaskTemp task = this.gridTasks.Rows[e.RowIndex].Tag as ReleaseTaskTemp;
                    // The flag is set on the object stored in the row's Tag, and the grid redraws
                    // when the 567 reply arrives.
                    task.IsDelete = true;
                    this.GetClient().SendSerialized(Type.GetTypeFromHandle(TypeHandleResolver.ResolveHandle(33555418)), task, 567);
                }
            }
        }
    }
}
