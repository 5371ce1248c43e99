using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VeldeLia;
using ESBasic;
using ESPlus.Serialization;
using Resources3;
using RoomCommands;
using PasswordDialogs2;
using TaskGrab.Ui;
using TaskGrabber;
using UserAccount;
namespace ReleaseTaskUi2
{
    /// <summary>
    /// 其他用户发布的任务列表
    /// </summary>
    internal partial class ReleaseTaskPanel : UserControl
    {      

        #region 构造和初始化
        /// <summary>
        /// The page number is 1-based.
        /// </summary>
        int curPageIndex = 1;


        /// <summary>
        /// Holds tasks that arrived while auto-show was off. Their count is shown on labNewTasks
        /// until it is clicked.
        /// </summary>
        private List<OtherReleaseTask> taskList = new List<OtherReleaseTask>();

        /// <summary>
        /// Set after the first successful password check.
        /// </summary>
        private bool passwordChecked;

        public ReleaseTaskPanel()
        {
            InitializeComponent();
            this.dataGridView1.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            RoomCommandHandler.GetInstance().AddPacketReceivedListener(new CbGeneric<string, int, byte[]>(this.OnMessageReceived));
            RoomCommandHandler.GetInstance().AddPacketListener(new CbGeneric<string, string, int, byte[]>(this.OnPacketReceived));
        }

        protected override void OnLoad(EventArgs e)
        {
            // Both paging buttons stay disabled until the first page arrives.
            this.btnPre.Enabled = false;
            this.btnNext.Enabled = false;
            base.OnLoad(e);
        }

        public RoomCommandHandler GetClient()
        {
            return RoomCommandHandler.GetInstance();
        }

        public TBUser GetCurrentUser()
        {
            return this.GetClient().GetCurrentUser();
        }
        #endregion

        #region 消息处理

        private void OnMessageReceived(string sourceUserId, int messageType, byte[] data)
        {
            if (messageType != 276)
            {
                return;
            }

            ICompactSerializer serializer = CompactPropertySerializer.Default;
            OtherReleasedTaskPage page = serializer.Deserialize<OtherReleasedTaskPage>(data, 0);
            // Pages flagged IsMy are ignored by this panel.
            if (page == null || page.IsMy)
            {
                return;
            }

            try
            {
                // A fresh page replaces the grid, so queued tasks are dropped and the count label
                // is hidden.
                this.taskList.Clear();
                this.labNewTasks.Visible = false;
                this.labNewTasks.Text = string.Format(StringTable.GetString(132146), this.taskList.Count);
            }
            catch
            { }

            this.ShowPage(page);
        }

        private void OnPacketReceived(string sourceUserId, string destUserId, int messageType, byte[] data)
        {
            ICompactSerializer serializer = CompactPropertySerializer.Default;
            if (messageType == BroadcastTypes.OtherReleaseTask)
            {
                try
                {
                    OtherReleaseTask task = serializer.Deserialize<OtherReleaseTask>(data, 0);
                    bool handled = false;

                    for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
                    {
                        OtherReleaseTask rowTask = this.dataGridView1.Rows[i].Tag as OtherReleaseTask;
                        if (rowTask.AutoID != task.AutoID)
                        {
                            continue;
                        }

                        // A filled task (TakeOver equal to BuyersCount) or one that is no longer
                        // Normal leaves the grid. The break right after the removal keeps the loop
                        // from using the shifted index.
                        this.dataGridView1.Rows[i].Tag = task;
                        this.dataGridView1.Rows[i].Cells[7].Value = task.GetTaskStateStr();
                        if (task.TakeOver == task.BuyersCount || task.TaskState != ReleaseTaskState.Normal)
                        {
                            this.dataGridView1.Rows.RemoveAt(i);
                        }
                        else
                        {
                            this.dataGridView1.Rows[i].Cells[8].Value = StringTable.GetString(132138);
                        }
                        handled = true;
                        break;
                    }

                    // The task is not on the grid, so it may still be waiting unshown in taskList.
                    // The same removal rule applies there.
                    if (!handled)
                    {
                        for (int t = 0; t < this.taskList.Count; t++)
                        {
                            if (this.taskList[t].AutoID != task.AutoID)
                            {
                                continue;
                            }

                            if (task.TakeOver == task.BuyersCount || task.TaskState != ReleaseTaskState.Normal)
                            {
                                this.taskList.RemoveAt(t);
                            }
                            else
                            {
                                this.taskList[t] = task;
                            }
                            handled = true;
                            this.labNewTasks.Text = string.Format(StringTable.GetString(132146), this.taskList.Count);
                            this.labNewTasks.Visible = true;
                            break;
                        }
                    }

                    // The task is new to this panel. With auto-show off it is queued behind the
                    // count label; otherwise it goes to the top of the grid.
                    if (!handled)
                    {
                        // A task with a region limit is kept only if it contains the first three
                        // characters of the user's LoginCountry. A country shorter than three
                        // characters throws here, and the outer catch drops the task.
                        if (string.IsNullOrEmpty(task.LimitAddress) || task.LimitAddress.Contains(this.GetCurrentUser().LoginCountry.Substring(0, 3)))
                        {
                            if (!this.chkAutoShow.Checked)
                            {
                                this.taskList.Add(task);
                                this.labNewTasks.Text = string.Format(StringTable.GetString(132146), this.taskList.Count);
                                this.labNewTasks.Visible = true;
                            }
                            else
                            {
                                DataGridViewRow row = this.CreateRow(task);
                                if (row != null)
                                {
                                    this.dataGridView1.Rows.Insert(0, row);
                                }
                                this.labNewTasks.Visible = false;
                            }
                        }
                    }

                    this.dataGridView1.Invalidate();
                }
                catch (Exception)
                { }
            }

            // An OtherReleaseTask message also reaches this check and returns here.
            if (messageType != BroadcastTypes.OtherReleaseTaskChanged)
            {
                return;
            }

            // Updates the task object held in the row's Tag in place. Tasks waiting in taskList
            // are not touched by this message.
            ReleaseTaskChanged changed = serializer.Deserialize<ReleaseTaskChanged>(data, 0);
            for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
            {
                OtherReleaseTask task = this.dataGridView1.Rows[i].Tag as OtherReleaseTask;
                if (task.AutoID != changed.TaskID)
                {
                    continue;
                }

                task.BuyersCount = changed.BuyerCount;
                task.TakeOver = changed.TakeOver;
                if (changed.IsCancel)
                {
                    task.TaskState = ReleaseTaskState.Cancel;
                }
                this.dataGridView1.Rows[i].Cells[7].Value = task.GetTaskStateStr();
                if (task.TakeOver == task.BuyersCount || task.TaskState != ReleaseTaskState.Normal)
                {
                    this.dataGridView1.Rows.RemoveAt(i);
                }
                else
                {
                    this.dataGridView1.Rows[i].Cells[8].Value = StringTable.GetString(132138);
                }
                // Only the first row with a matching TaskID is updated.
                return;
            }
        }

        #endregion

        #region 列表

        /// <summary>
        /// 显示一页任务。
        /// </summary>   
        public void ShowPage(OtherReleasedTaskPage page)
        {
            try
            {
                // Next stays enabled only while later items remain. With PageSize 20 and
                // TotalCount 45, page 2 gives 40 < 45 (enabled) and page 3 gives 60 >= 45
                // (disabled).
                if (page.PageIndex * page.PageSize >= page.TotalCount)
                {
                    this.btnNext.Enabled = false;
                }
                else
                {
                    this.btnNext.Enabled = true;
                }

                if (page.PageIndex <= 1)
                {
                    this.btnPre.Enabled = false;
                }
                else
                {
                    this.btnPre.Enabled = true;
                }
            
                // Clearing the items resets SelectedIndex to -1 and raises the change handler,
                // which returns early on -1.
                this.cbxPageIndex.Items.Clear();
                // Rounds up. For example, TotalCount 45 and PageSize 20 give 45/20 = 2, and the
                // remainder 5 makes it 3 pages. A PageSize of zero throws here, and the catch
                // below leaves the grid rows as they were.
                int pageCount = page.TotalCount / page.PageSize;
                if (page.TotalCount % page.PageSize != 0)
                {
                    pageCount++;
                }
                for (int i = 0; i < pageCount; i++)
                {
                    this.cbxPageIndex.Items.Add((i+1).ToString());
                }

                // Keeps PageIndex 1-based and no higher than pageCount, because SelectedIndex
                // below is PageIndex - 1.
                if (page.PageIndex == 0)
                {
                    page.PageIndex =1;
                }
                else if (page.PageIndex >= pageCount)
                {
                    page.PageIndex = pageCount;
                }
                this.curPageIndex = page.PageIndex;
                // curPageIndex is set on the line above before this. Changing SelectedIndex raises
                // cbxPageIndex_SelectedIndexChanged, which then sees the same page and sends no
                // new request.
                this.cbxPageIndex.SelectedIndex = page.PageIndex - 1;
                this.labPageInfo.Text = string.Format(StringTable.GetString(132182), pageCount);

                dataGridView1.Rows.Clear();//每次清空原有行

                foreach (OtherReleaseTask order in page.ReleaseTasks)
                {
                    DataGridViewRow row = this.CreateRow(order);
                    if (row != null)
                    {

                        this.dataGridView1.Rows.Add(row);
                    }

                }
                this.dataGridView1.Invalidate();
            }
            catch (Exception)
            { }

         
        }


        DataGridViewRow CreateRow(OtherReleaseTask oreleaseTask)
        {
            // Filled or non-Normal tasks get no row. Every caller must check for null.
            if (oreleaseTask.TakeOver == oreleaseTask.BuyersCount)
            {
                return null;
            }
            if (oreleaseTask.TaskState != ReleaseTaskState.Normal)
            {
                return null;
            }

            DataGridViewRow row = new DataGridViewRow();
            row.CreateCells(this.dataGridView1);
            try
            {
                if (oreleaseTask.TaskEquipment == TaskEquipment.Phone)
                {
                    row.DefaultCellStyle.BackColor = Color.FromArgb(117, 158, 212);
                }
                // Only enum value 0 shows the phone label; any other value shows the web label.
                row.Cells[0].Value = oreleaseTask.TaskEquipment == 0 ? "手机" : "网页";
                row.Cells[1].Value = oreleaseTask.Money.ToString();

                string info = string.Empty;
                if (oreleaseTask.Scroe > 0)
                {
                    info = info + string.Format(StringTable.GetString(45630), oreleaseTask.Scroe);
                }
                if (oreleaseTask.Complaint > 0)
                {
                    info = info + string.Format(StringTable.GetString(45652), oreleaseTask.Complaint);
                }
                if (oreleaseTask.Satisfaction > 0)
                {
                    // The line break follows only the satisfaction part.
                    info = info + string.Format(StringTable.GetString(45678), oreleaseTask.Satisfaction) + Environment.NewLine;
                }
                row.Cells[2].Value = info;
                row.Cells[3].Value = oreleaseTask.Remark;
                row.Cells[4].Value = oreleaseTask.GetStrTaskPlatform();
                row.Cells[5].Value = oreleaseTask.Url;
                row.Cells[6].Value = oreleaseTask.CreateTime.ToString();
                row.Cells[7].Value = oreleaseTask.GetTaskStateStr();

                if (oreleaseTask.TakeOver == oreleaseTask.BuyersCount || oreleaseTask.TaskState != ReleaseTaskState.Normal)
                {
                    row.Cells[8].Value = StringTable.GetString(132196);
                }
                else
                {
                    row.Cells[8].Value = StringTable.GetString(132138);
                }

                // The click and update handlers read the task back from Tag.
                row.Tag = oreleaseTask;
            }
            catch
            { }

            return row;
        }

        /// <summary>
        /// Returns true only when every bit of flag is set in value. A zero flag always gives true.
        /// </summary>
        private bool HasRequirement(TaskRequrie value, TaskRequrie flag)
        {
            return (value & flag) == flag;
        }

        private void RequestPage(int pageIndex)
        {
            if (this.GetCurrentUser() == null)
            {
                return;
            }
            // SelectedIndex is cast straight to TaskEquipment, so the combo's item order must
            // match the enum's values.
            this.GetClient().PublishOtherTask(pageIndex, (TaskEquipment)this.cbxEquipment.SelectedIndex);
        }

        #endregion

        #region  变化事件

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Refresh always goes back to the first page.
            this.curPageIndex = 1;
            this.RequestPage(1);
        }

        /// <summary>
        /// curPageIndex is not lowered here. It changes when the requested page arrives in
        /// ShowPage.
        /// </summary>
        private void btnPre_Click(object sender, EventArgs e)
        {
            if (this.curPageIndex > 1)
            {
                this.RequestPage(this.curPageIndex - 1);
                return;
            }
            this.curPageIndex = 1;
            this.btnPre.Enabled = false;
        }

        /// <summary>
        /// There is no upper bound check here. Only btnNext's enabled state, set in ShowPage,
        /// limits it.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            this.RequestPage(this.curPageIndex + 1);
        }

        private void cbxPageIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbxPageIndex.SelectedIndex == -1) return;
            if (this.cbxPageIndex.SelectedIndex + 1 == this.curPageIndex) return;
            else
            {
                this.RequestPage(this.cbxPageIndex.SelectedIndex + 1);
            }
        }

        private void labNewTasks_Click(object sender, EventArgs e)
        {
            // Each queued task is inserted at row 0, so the last one queued ends up topmost.
            for (int i = 0; i < this.taskList.Count; i++)
            {
                DataGridViewRow row = this.CreateRow(this.taskList[i]);
                if (row != null)
                {
                    this.dataGridView1.Rows.Insert(0, row);
                }
            }
            this.taskList.Clear();
            this.labNewTasks.Visible = false;
            this.labNewTasks.Text = string.Format(StringTable.GetString(132146), this.taskList.Count);
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dataGridView1.Rows == null || this.dataGridView1.Rows.Count == 0)
            {
                return;
            }
            if (e.RowIndex < 0 || e.RowIndex >= this.dataGridView1.Rows.Count)
            {
                return;
            }
            // Column 8 is ColumnGrab, the claim button.
            if (e.ColumnIndex != 8)
            {
                return;
            }

            OtherReleaseTask task = this.dataGridView1.Rows[e.RowIndex].Tag as OtherReleaseTask;
            if (task == null)
            {
                MessageBox.Show(StringTable.GetString(132204));
                return;
            }

            try
            {
                // If no password is set, the change-password dialog opens. The check is then
                // repeated because the user may close it without setting one.
                if (string.IsNullOrEmpty(this.GetCurrentUser().PasswordMD5))
                {
                    ChangePasswordForm form = new ChangePasswordForm(this.GetClient().GetRapidEngine());
                    form.Text = StringTable.GetString(132240);
                    form.UserNameVisible = false;
                    form.ShowDialog();
                }
                if (string.IsNullOrEmpty(this.GetCurrentUser().PasswordMD5))
                {
                    MessageBox.Show(StringTable.GetString(132258));
                    return;
                }

                // Once the password matches, the panel does not ask again for as long as it lives,
                // because passwordChecked is never reset.
                if (!this.passwordChecked)
                {
                    PasswordDialog dialog = new PasswordDialog();
                    // The dialog's Password is compared as-is with PasswordMD5, so it has to
                    // return the value in that same form.
                    if (dialog.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(dialog.Password) && this.GetCurrentUser().PasswordMD5 == dialog.Password)
                    {
                        this.passwordChecked = true;
                    }
                }
                if (!this.passwordChecked)
                {
                    MessageBox.Show(StringTable.GetString(132300));
                    return;
                }

                // Any task of the user's own still in the Doing state blocks a new claim.
                if (this.GetClient().GetTaskList() != null)
                {
                    foreach (Task myTask in this.GetClient().GetTaskList())
                    {
                        if (myTask.TaskState != TaskState.Working)
                        {
                            continue;
                        }
                        MessageBox.Show(StringTable.GetString(132334));
                        return;
                    }
                }

                if (task.TaskState != ReleaseTaskState.Normal || task.TakeOver == task.BuyersCount)
                {
                    MessageBox.Show(StringTable.GetString(132404));
                    return;
                }
                if (this.GetClient().AccountInfo == null)
                {
                    MessageBox.Show(StringTable.GetString(132432));
                    return;
                }
                if (this.GetCurrentUser().CurrentBelongRoom == null || this.GetCurrentUser().CurrentBelongRoom.MemberVip == MemberVIP.None)
                {
                    MessageBox.Show(StringTable.GetString(132474));
                    return;
                }
                // The account needs at least 10 FabuPoint to claim.
                if (this.GetClient().AccountInfo.FabuPoint < 10)
                {
                    MessageBox.Show(StringTable.GetString(132508));
                    return;
                }
                // Either of the two receive powers is enough.
                if (!this.GetClient().HasPower(UserPower.RecvAdvanceTask) && !this.GetClient().HasPower(UserPower.RecvTask))
                {
                    MessageBox.Show(StringTable.GetString(132532));
                    return;
                }
                if (task.AutoID == 0L || string.IsNullOrEmpty(task.CreatorID))
                {
                    MessageBox.Show(StringTable.GetString(132558));
                    return;
                }
                // CurrentBelongRoom cannot be null here, because the VIP check above returns
                // first.
                if (this.GetCurrentUser().CurrentBelongRoom.IsLook)
                {
                    MessageBox.Show(StringTable.GetString(31216));
                    return;
                }
                if (task.CreatorID == this.GetCurrentUser().UserID)
                {
                    MessageBox.Show(StringTable.GetString(132650));
                    return;
                }
                string country = this.GetCurrentUser().LoginCountry;
                // Unlike the live-update filter, this check is skipped when the country is empty
                // or has three characters or fewer.
                if (!string.IsNullOrEmpty(task.LimitAddress) && !string.IsNullOrEmpty(country) && country.Length > 3 && !task.LimitAddress.Contains(country.Substring(0, 3)))
                {
                    MessageBox.Show(StringTable.GetString(132672));
                    return;
                }

                // The request is sent before the claim window opens, and the window is given the
                // same packet.
                GrabOtherTaskPacket packet = new GrabOtherTaskPacket();
                packet.SelerID = task.CreatorID;
                packet.State = GrabTaskState.Request;
                packet.TaskID = task.AutoID;
                packet.BuyerID = RoomCommandHandler.GetInstance().GetCurrentUser().UserID;
                RoomCommandHandler.GetInstance().SendSerialized(typeof(GrabOtherTaskPacket), packet, 274);

                GrabTaskForm grabForm = new GrabTaskForm();
                grabForm.SetCurrentOtherPacket(packet);
                FormManager2.GetInstance().TrackForm(grabForm);
            }
            catch (Exception ex)
            {
                // Any failure in the checks or the send is shown with its full exception text.
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion
    }
}
