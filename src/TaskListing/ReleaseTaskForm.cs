using ClientCore;
using VeldeLia;
using VeldeLia.TaskCtrls;
using Resources3;
using RoomCommands;
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace TaskListing
{
    internal partial class ReleaseTaskForm : WorkSpace
    {
        private int pageIndex;

        TaskPlatform m_TaskPlatform;

        public TaskPlatform GetPlatform()
        {
            return m_TaskPlatform;
        }

        public void SetPlatform(TaskPlatform value)
        {
            m_TaskPlatform = value;
        }

        public RoomCommandHandler GetTaskClient()
        {
            return RoomCommandHandler.GetInstance();
        }

        public TBUser GetCurrentUser()
        {
            return this.GetTaskClient().GetCurrentUser();
        }

        /// <summary>
        /// Handles pushes about single tasks. ReleaseTask carries a full task and ReleaseTaskChanged carries only
        /// a change to one. Cells 8 and 9 are the state and operate columns, in the order the
        /// designer adds them.
        /// </summary>
        void API_Event(string to, string from, int cmdCode, byte[] bsContent)
        {
            switch (cmdCode)
            {
                case BroadcastTypes.ReleaseTask:
                    try
                    {
                        // Pushes for another platform or another user's task are dropped, so the
                        // grid only ever holds the current user's tasks for this platform.
                        ReleaseTask rt = ESPlus.Serialization.CompactPropertySerializer.Default.Deserialize<ReleaseTask>(bsContent, 0);
                        if (rt.TaskPlatform != this.GetPlatform())
                        {
                            return;
                        }
                        rt.GroupPrice = this.GetTaskClient().FindShareGroupPrice(rt.PeiceGroupID);
                        if (rt.CreatorID != this.GetCurrentUser().UserID)
                        {
                            return;
                        }
                        // An existing row takes the new object as its Tag but refreshes only cells
                        // 8 and 9, so its other cells keep their old text. A task not on screen
                        // goes to the top of whatever page is shown, beyond the page size.
                        for (int i = 0; i < this.dgvPurchase.Rows.Count; i++)
                        {
                            ReleaseTask crt = this.dgvPurchase.Rows[i].Tag as ReleaseTask;
                            if (crt.TaskID == rt.TaskID)
                            {
                                this.dgvPurchase.Rows[i].Tag = rt;
                                this.dgvPurchase.Rows[i].Cells[8].Value = rt.GetTaskStateStr();
                                // Cell 9 gets string 38994 once the task has left Release or every
                                // buyer slot is taken (TakeOver 3 with BuyersCount 3). Otherwise
                                // it gets string 4516.
                                if (rt.TaskState != ReleaseTaskState.Release || rt.TakeOver >= rt.BuyersCount)
                                {
                                    this.dgvPurchase.Rows[i].Cells[9].Value = StringTable.GetString(38994);
                                }
                                else
                                {
                                    this.dgvPurchase.Rows[i].Cells[9].Value = StringTable.GetString(4516);
                                }
                                this.dgvPurchase.Invalidate();
                                return;
                            }
                        }
                        this.dgvPurchase.Rows.Insert(0, this.CreateReleaseTaskRow(rt));
                        this.dgvPurchase.Invalidate();
                    }
                    catch (Exception)
                    {
                    }
                    break;
                case BroadcastTypes.ReleaseTaskChanged:
                    {
                        // The change is written into the ReleaseTask held in the row Tag, so a
                        // later click reads the new state. IsCancel false leaves the state as it
                        // was, and an unknown TaskID adds no row.
                        ReleaseTaskChanged rtc = ESPlus.Serialization.CompactPropertySerializer.Default.Deserialize<ReleaseTaskChanged>(bsContent, 0);

                        for (int i = 0; i < this.dgvPurchase.Rows.Count; i++)
                        {
                            ReleaseTask rt = (ReleaseTask)(this.dgvPurchase.Rows[i].Tag);
                            if (rt.TaskID != rtc.TaskID)
                            {
                                continue;
                            }
                            rt.TakeOver = rtc.TakeOver;
                            rt.BuyersCount = rtc.BuyerCount;
                            if (rtc.IsCancel)
                            {
                                rt.TaskState = ReleaseTaskState.Cancel;
                            }
                            this.dgvPurchase.Rows[i].Cells[8].Value = rt.GetTaskStateStr();
                            if (rt.TaskState != ReleaseTaskState.Release || rt.TakeOver >= rt.BuyersCount)
                            {
                                this.dgvPurchase.Rows[i].Cells[9].Value = StringTable.GetString(38994);
                            }
                            else
                            {
                                this.dgvPurchase.Rows[i].Cells[9].Value = StringTable.GetString(4516);
                            }
                            return;
                        }
                    }
                    break;
            }
        }

        void API_Event1(string to, int cmdCode, byte[] bsContent)
        {
            ReleasedTaskPage rp = null;
            switch (cmdCode)
            {
                case 566:
                    rp = ESPlus.Serialization.CompactPropertySerializer.Default.Deserialize<ReleasedTaskPage>(bsContent, 0);
                    // A null reply, a reply not marked IsMy, or a reply for another platform
                    // changes nothing.
                    if (rp == null || !rp.IsMy) return;
                    if (rp.TaskPlatform == this.GetPlatform())
                    {
                        this.ShowTaskPage(rp);
                    }
                    break;
                case 560:
                    // Only an instance set to Taobao shows the cancel result, whatever platform
                    // the cancelled task was on.
                    if (this.GetPlatform() != TaskPlatform.Taobao) return;
                    try
                    {
                        // Empty content throws and is swallowed, so no message appears.
                        bool ok = BitConverter.ToBoolean(bsContent, 0);
                        if (ok)
                        {
                            CCWin.MessageBoxEx.Show(StringTable.GetString(141308), ClientState.GetAppTitle());
                        }
                        else
                        {
                            CCWin.MessageBoxEx.Show(StringTable.GetString(141326), ClientState.GetAppTitle());
                        }
                    }
                    catch (Exception)
                    {
                    }
                    break;
            }
        }

        /// <summary>
        /// Pages count from 1. With PageSize 20, page 2 disables Next when TotalCount is 40 and
        /// enables it when TotalCount is 41. A zero TotalCount disables Next.
        /// </summary>
        public void ShowTaskPage(ReleasedTaskPage rp)
        {
            try
            {
                if (rp.PageIndex * rp.PageSize >= rp.TotalCount)
                {
                    this.btnNextPage.Enabled = false;
                }
                else
                {
                    this.btnNextPage.Enabled = true;
                }
                if (rp.PageIndex <= 1)
                {
                    this.btnPreviosPage.Enabled = false;
                }
                else
                {
                    this.btnPreviosPage.Enabled = true;
                }
                // The page index is set only from a reply, so Previous and Next step from the page
                // shown, not the page last requested.
                this.pageIndex = rp.PageIndex;
                this.dgvPurchase.Rows.Clear();

                foreach (ReleaseTask rt in rp.ReleaseTasks)
                {
                    rt.GroupPrice = this.GetTaskClient().FindShareGroupPrice(rt.PeiceGroupID);
                    DataGridViewRow row = this.CreateReleaseTaskRow(rt);
                    this.dgvPurchase.Rows.Add(row);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Cell indexes follow the designer's column order, and the push handlers and the click
        /// handler depend on columns 8 and 9.
        /// </summary>
        private DataGridViewRow CreateReleaseTaskRow(ReleaseTask rt)
        { 
            DataGridViewRow row = new DataGridViewRow();
            row.CreateCells(this.dgvPurchase);
            row.Cells[0].Value = rt.GoodsCount.ToString();
            row.Cells[1].Value = rt.ShopPrice.ToString();
            switch (rt.TaskPlatform)
            {
                case TaskPlatform.Taobao:
                    row.Cells[2].Value = StringTable.GetString(26476);
                    break;
                case TaskPlatform.JingDong:
                    row.Cells[2].Value = StringTable.GetString(26486);
                    break;
                case TaskPlatform.TBLiuLiang:
                    row.Cells[2].Value = StringTable.GetString(26496);
                    break;
                case TaskPlatform.JDLiuLiang:
                    row.Cells[2].Value = StringTable.GetString(26510);
                    break;
            }
            // A platform outside the switch leaves the cell null, so it shows only the newline and
            // the equipment text.
            row.Cells[2].Value = row.Cells[2].Value + Environment.NewLine;
            row.Cells[2].Value = row.Cells[2].Value + (rt.TaskEquipment == TaskEquipment.PC ? "PC" : "无线");
            row.Cells[3].Value = rt.GetTaskPayMethods();
            if (rt.AddedMoney > 0)
            {
                // Money 10 with AddedMoney 2 shows "12" followed by string 132798.
                row.Cells[4].Value = (rt.Money + rt.AddedMoney).ToString() + StringTable.GetString(132798);
            }
            else
            {
                row.Cells[4].Value = rt.Money.ToString();
            }

            string payState = string.Empty;
            payState += rt.GetAccountLevel() + Environment.NewLine;
            payState += rt.GetTaskRequrie();

            string limits = string.Empty;
            // Limits of zero or less are left out. Day 2 and week 5 give "-每天2单-每周5单" with no line
            // break, because only the month limit ends its line.
            if (rt.MaxTasksOfDay > 0)
            {
                limits += string.Format("-每天{0}单", rt.MaxTasksOfDay);
            }
            if (rt.MaxTasksOfWeek > 0)
            {
                limits += string.Format("-每周{0}单", rt.MaxTasksOfWeek);
            }
            if (rt.MaxTasksOfMonth > 0)
            {
                limits += string.Format("-每月{0}单", rt.MaxTasksOfMonth) + Environment.NewLine;
            }
            payState += limits;

            if (rt.Scroe > 0)
            {
                payState += string.Format(StringTable.GetString(45630), rt.Scroe);
            }
            if (rt.Complaint > 0)
            {
                payState += string.Format(StringTable.GetString(45652), rt.Complaint);
            }
            if (rt.Satisfaction > 0)
            {
                payState += string.Format(StringTable.GetString(45678), rt.Satisfaction) + Environment.NewLine;
            }

            row.Cells[5].Value = payState;
            row.Cells[6].Value = rt.Remark;
            row.Cells[7].Value = rt.CreateTime.ToString();
            row.Cells[8].Value = rt.GetTaskStateStr();
            // Here cell 9 depends only on TakeOver equalling BuyersCount and ignores TaskState.
            if (rt.TakeOver != rt.BuyersCount)
            {
                row.Cells[9].Value = StringTable.GetString(4516);
            }
            else
            {
                row.Cells[9].Value = StringTable.GetString(38994);
            }
            row.Tag = rt;
            return row;
        }

        public ReleaseTaskForm()
        {
            InitializeComponent();
            this.GetTaskClient().AddPacketReceivedListener(new ESBasic.CbGeneric<string, int, byte[]>(this.API_Event1));
            this.GetTaskClient().AddPacketListener(new ESBasic.CbGeneric<string, string, int, byte[]>(this.API_Event));
        }

        protected override void OnLoad(EventArgs e)
        {
            // The default range runs from one month back to two days ahead. Paging stays off until
            // the first page reply arrives.
            this.dtpbgtime.Value = DateTime.Now.AddMonths(-1);
            this.dtpendtime.Value = DateTime.Now.AddDays(2);
            this.btnNextPage.Enabled = false;
            this.btnPreviosPage.Enabled = false;
            base.OnLoad(e);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            this.pageIndex = 1;
            this.LoadReleaseTask(this.pageIndex, dtpbgtime.Value, dtpendtime.Value);
        }

        private void btnPreviosPage_Click(object sender, EventArgs e)
        {
            // This requests the page before the current one. The page index itself changes only
            // when the reply arrives.
            if (this.pageIndex > 1)
            {
                this.LoadReleaseTask(this.pageIndex - 1, dtpbgtime.Value, dtpendtime.Value);
                return;
            }
            this.pageIndex = 1;
            this.btnPreviosPage.Enabled = false;
        }

        private void btnNextPage_Click(object sender, EventArgs e)
        {
            this.LoadReleaseTask(this.pageIndex + 1, dtpbgtime.Value, dtpendtime.Value);
        }

        private bool And(TaskRequrie t1, TaskRequrie t2)
        {
            // True when t1 holds every flag of t2, and so always true when t2 is zero.
            return (t1 & t2) == t2;
        }

        /// <summary>
        /// The page comes back later as code 566 in API_Event1. Without a current user nothing is
        /// requested.
        /// </summary>
        private void LoadReleaseTask(int pageIndex, DateTime dtpbgtime, DateTime dtpendtime)
        {
            if (this.GetCurrentUser() == null)
            {
                return;
            }
            this.GetTaskClient().SetReleaseWindow(pageIndex, dtpbgtime, dtpendtime);
        }

        private void dgvPurchase_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dgvPurchase.Rows.Count == 0)
            {
                return;
            }
            // A click on the header row gives RowIndex -1.
            if (e.RowIndex < 0 || e.RowIndex >= this.dgvPurchase.Rows.Count)
            {
                return;
            }
            if (e.ColumnIndex == 9)
            {
                ReleaseTask rt = this.dgvPurchase.Rows[e.RowIndex].Tag as ReleaseTask;

                // Only a task still in Release can be cancelled, however many buyers have taken
                // it. The result arrives as code 560 in API_Event1.
                if (rt == null || rt.TaskState != ReleaseTaskState.Release)
                {
                    return;
                }
                if (MessageBox.Show("确认要取消任务单吗？","提示", MessageBoxButtons.YesNo) == DialogResult.Yes )
                {
                    this.GetTaskClient().SendSerialized(typeof(ReleaseTask), rt, 560);
                }
            }
        }
    }
}
