// The panel that manages the "other" tasks in progress: the "other" page of the task dashboards'
// manage tabs, the sibling of App.Designer.ControlAccessors for platform tasks. IsBusy is the
// side the hosting designer sets: true on the receiving (buyer's) tab, false on the sending
// (seller's). The query asks the side's unfinished tasks (OtherTaskPage on 277, whose finished
// pages belong to TaskPages.TaskPageForm); a step or a cancel request goes out as the changed task
// (275), and each change comes back on 275.
using System;
using System.Windows.Forms;
using A73DIxdJFioPO0gsLrm;
using ChatClient4;
using ESPlus.Serialization;
using RoomCommands;
using TaskGrabber;
using VeldeLia;

namespace TaskBoard
{
    internal class TaskGridForm : VeldeLia.TaskCtrls.WorkSpace
    {
        private int currentPage;
        private DateTimePicker startDateBox;
        private DateTimePicker endDateBox;
        private Button refreshButton;
        private Button prevButton;
        private Button nextButton;
        private DataGridView taskGrid;
        private Button ActionButton;
        private Button DisputeButton;

        public bool IsBusy { get; set; }

        public OtherTask SelectedTask { get; set; }

        public TaskGridForm()
        {
            InitializeComponent();
            // Pages (277) and changes (275) come back through the room handler; Dispose removes
            // this listener.
            GetSession().AddPacketReceivedListener(new ESBasic.CbGeneric<string, int, byte[]>(ImportTaskPage));
        }

        // Laid out as the sibling: the query row (dates, first/previous/next page), the task grid
        // and the step buttons below it; each control is named after its field.
        private void InitializeComponent()
        {
            this.startDateBox = new DateTimePicker();
            this.endDateBox = new DateTimePicker();
            this.refreshButton = new Button();
            this.prevButton = new Button();
            this.nextButton = new Button();
            this.taskGrid = new DataGridView();
            this.ActionButton = new Button();
            this.DisputeButton = new Button();
            this.SuspendLayout();

            // The eight columns CreateTaskRow fills, named after the task members they show.
            LayOutTaskPanel(new Control[] { this.startDateBox, this.endDateBox, this.refreshButton, this.prevButton, this.nextButton },
                this.taskGrid, new string[] { "Name", "Money", "Remark", "Url", "CreateTime", "LastUpdateTime", "TaskState", "Action" },
                new Button[] { this.ActionButton, this.DisputeButton });

            this.refreshButton.Click += new EventHandler(this.ShowFirstPage);
            this.prevButton.Click += new EventHandler(this.ShowPreviousPage);
            this.nextButton.Click += new EventHandler(this.ShowNextPage);
            this.taskGrid.CellClick += new DataGridViewCellEventHandler(this.OnGridCellClick);
            this.ActionButton.Click += new EventHandler(this.HandleTaskStateChange);
            this.DisputeButton.Click += new EventHandler(this.HandleDisputeFlow);

            NameAfterFields(this);
            this.Name = "TaskGridForm";
            this.Size = new System.Drawing.Size(950, 462);
            this.ResumeLayout(false);
        }

        protected override void OnLoad(EventArgs a)
        {
            // The same default range as the sibling; paging stays off until the first page arrives.
            startDateBox.Value = DateTime.Now.AddYears(-2);
            endDateBox.Value = DateTime.Now.AddMonths(2);
            prevButton.Enabled = false;
            nextButton.Enabled = false;
            base.OnLoad(a);
        }

        protected override void Dispose(bool disposing)
        {
            GetSession().RemovePacketReceivedListener(new ESBasic.CbGeneric<string, int, byte[]>(ImportTaskPage));
            base.Dispose(disposing);
        }

        /// <summary>
        /// 277 carries a page, shown only when it is unfinished and of this panel's side; 275 carries
        /// one changed task. Any other command ID is ignored.
        /// </summary>
        private void ImportTaskPage(string tbUser, int nCmdID, byte[] abData)
        {
            ICompactSerializer serializer = CompactPropertySerializer.Default;
            if (nCmdID == 277)
            {
                OtherTaskPage page = serializer.Deserialize<OtherTaskPage>(abData, 0);
                if (page != null && !page.IsFinished && page.IsBuyser == IsBusy)
                {
                    FillTaskGrid(page);
                }
                return;
            }
            if (nCmdID != 275)
            {
                return;
            }
            try
            {
                OtherTask t = serializer.Deserialize<OtherTask>(abData, 0);
                bool finished = t.TaskState == TaskState.Success || t.TaskState == TaskState.SellerAgree || t.TaskState == TaskState.ForceCancel;
                for (int i = 0; i < taskGrid.Rows.Count; i++)
                {
                    if (((OtherTask)taskGrid.Rows[i].Tag).TaskID != t.TaskID)
                    {
                        continue;
                    }
                    // As in the sibling: a finished task leaves the grid, with a notice in the
                    // buyer's view only; any other change shows its state and raises a notice.
                    if (finished)
                    {
                        taskGrid.Rows.RemoveAt(i);
                    }
                    else
                    {
                        taskGrid.Rows[i].Cells[6].Value = t.GetTaskStateStr();
                        taskGrid.Rows[i].Tag = t;
                    }
                    if (!finished || IsBusy)
                    {
                        PrintServerNotifyForm notice = new PrintServerNotifyForm();
                        notice.SetSecondaryTask(t);
                        notice.AddSaveHandler(delegate { ActivateForm(); });
                        FormManager2.GetInstance().TrackForm(notice);
                    }
                    return;
                }
                // An unlisted task in progress joins at the top when the user is on this panel's
                // side of it.
                string me = GetCurrentUser().UserID;
                if (!finished && (IsBusy ? t.BuyerID == me : t.SelerID == me))
                {
                    taskGrid.Rows.Insert(0, CreateTaskRow(t));
                }
            }
            catch (Exception)
            {
            }
        }

        public void FillTaskGrid(OtherTaskPage page)
        {
            // PageIndex starts at 1; the current page is set only when a page arrives.
            nextButton.Enabled = page.PageIndex * page.PageSize < page.TotalCount;
            prevButton.Enabled = page.PageIndex > 1;
            currentPage = page.PageIndex;
            taskGrid.Rows.Clear();
            foreach (OtherTask task in page.Tasks)
            {
                taskGrid.Rows.Add(CreateTaskRow(task));
            }
        }

        private DataGridViewRow CreateTaskRow(OtherTask task)
        {
            DataGridViewRow row = new DataGridViewRow();
            row.CreateCells(taskGrid, task.Name, task.Money.ToString(), task.Remark, task.Url, task.CreateTime.ToString(), task.LastUpdateTime.ToString(), task.GetTaskStateStr(), Resources3.StringTable.GetString(15128));
            row.Tag = task;
            return row;
        }

        public RoomCommandHandler GetSession()
        {
            return RoomCommandHandler.GetInstance();
        }

        public TBUser GetCurrentUser()
        {
            return GetSession().GetCurrentUser();
        }

        private void ShowFirstPage(object sender, EventArgs e)
        {
            RunTaskQuery(1);
        }

        private void ShowPreviousPage(object sender, EventArgs e)
        {
            if (currentPage > 1)
            {
                RunTaskQuery(currentPage - 1);
            }
        }

        private void ShowNextPage(object sender, EventArgs e)
        {
            RunTaskQuery(currentPage + 1);
        }

        private void RunTaskQuery(int page)
        {
            if (GetCurrentUser() == null)
            {
                return;
            }
            GetSession().ScheduleOtherTaskPage(IsBusy, page, startDateBox.Value, endDateBox.Value);
        }

        // A click on a row makes its task the one the buttons act on; column 0 also opens the chat
        // with the other side of the task.
        private void OnGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= taskGrid.Rows.Count)
            {
                return;
            }
            SelectedTask = taskGrid.Rows[e.RowIndex].Tag as OtherTask;
            if (SelectedTask == null || e.ColumnIndex != 0)
            {
                return;
            }
            ChatForm chat = GetSession().GetRoomRights().GetChatForm(SelectedTask);
            chat.Show();
            chat.Activate();
        }

        /// <summary>
        /// Moves the selected task one step by the sibling's rules: the buyer pays and signs; the
        /// seller agrees to a cancel, sends and closes a signed task. Any other state sends nothing.
        /// </summary>
        private void HandleTaskStateChange(object sender, EventArgs e)
        {
            if (SelectedTask == null) return;
            TaskState state = SelectedTask.TaskState;
            if (IsBusy && state == TaskState.Working) state = TaskState.BuyerPayed;
            else if (IsBusy && state == TaskState.SelerSended) state = TaskState.BuyerSign;
            else if (!IsBusy && state == TaskState.BuyerApplyCancel) state = TaskState.SellerAgree;
            else if (!IsBusy && state == TaskState.BuyerPayed) state = TaskState.SelerSended;
            else if (!IsBusy && state == TaskState.BuyerSign) state = TaskState.Success;
            else return;
            SelectedTask.TaskState = state;
            GetSession().LogOtherTask(SelectedTask);
        }

        /// <summary>
        /// The other-task messages carry no dispute record (559 names platform tasks), so a dispute
        /// here is the buyer's cancel request, sent as the changed task; the seller's step answers
        /// it. A task already cancelling or finished is left alone.
        /// </summary>
        private void HandleDisputeFlow(object sender, EventArgs e)
        {
            if (SelectedTask == null || !IsBusy) return;
            TaskState state = SelectedTask.TaskState;
            if (state == TaskState.BuyerApplyCancel || state == TaskState.SellerAgree || state == TaskState.Success || state == TaskState.ForceCancel) return;
            if (MessageBox.Show("确定申请异议吗？", "提醒", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            SelectedTask.TaskState = TaskState.BuyerApplyCancel;
            GetSession().LogOtherTask(SelectedTask);
        }
    }
}
