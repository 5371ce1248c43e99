using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using A73DIxdJFioPO0gsLrm;
using ChatClient4;
using ClientCore;
using ESPlus.Serialization;
using VeldeLia;
using Resources3;
using RoomCommands;

namespace App.Designer
{
    internal partial class ControlAccessors : VeldeLia.TaskCtrls.WorkSpace
    {
        private int currentPage;
        private Label pageLabel;
        private object ownedResource;
        private TextBox searchBox;
        private DataGridView taskGrid;
        private Label totalLabel;
        private Button nextButton;
        private Label pageInfoLabel;
        private Button prevButton;
        private DateTimePicker startDateBox;
        private Button refreshButton;
        private DateTimePicker endDateBox;
        private Button PayButton;
        private Label statusLabel;
        private ProgressBar progressBar;
        private TextBox sellerBox;
        private TextBox buyerBox;
        private TextBox amountBox;
        private TextBox timeBox;
        private Panel detailsPanel;
        private object sourceOwner;
        private DataGridView gridDataSource;
        private object auxiliaryControl;
        private Label footerLabel;
        private Label countLabel;
        private Label titleLabel;
        private Button ConfirmButton;
        private Button ActionButton;
        private ComboBox reportTitle;
        private Button SignButton;
        private Button ReleaseButton;
        private TextBox logBox;
        private Button DisputeButton;
        private Button RefreshButton;
        private TaskPlatform platform;
        private Task selectedTask;
        private bool isDisputed;

        public ControlAccessors()
        {
            InitializeComponent();
            // Task pages (570) and task changes (571) come back through the room handler; Dispose
            // removes this listener.
            GetSession().AddPacketReceivedListener(new ESBasic.CbGeneric<string, int, byte[]>(ImportTaskPage));
        }

        // The designer part is lost: the query row (dates, key, first/previous/next page), the task
        // grid whose action column opens the task menu, and a row of task-step buttons.
        private void InitializeComponent()
        {
            System.ComponentModel.Container container = new System.ComponentModel.Container();
            this.ownedResource = container;
            this.startDateBox = new DateTimePicker();
            this.endDateBox = new DateTimePicker();
            this.reportTitle = new ComboBox();
            this.refreshButton = new Button();
            this.prevButton = new Button();
            this.nextButton = new Button();
            this.gridDataSource = new DataGridView();
            this.PayButton = new Button();
            this.ConfirmButton = new Button();
            this.ActionButton = new Button();
            this.SignButton = new Button();
            this.ReleaseButton = new Button();
            this.DisputeButton = new Button();
            this.RefreshButton = new Button();
            ContextMenuStrip menu = new ContextMenuStrip(container);
            this.sourceOwner = menu;
            this.SuspendLayout();

            // The grid's seven columns are the ones CreateTaskRow fills, named after the task members
            // they show.
            LayOutTaskPanel(new Control[] { this.startDateBox, this.endDateBox, this.reportTitle, this.refreshButton, this.prevButton, this.nextButton },
                this.gridDataSource, new string[] { "TBAccount", "ShopPrice", "Money", "CreateTime", "LastUpdateTime", "TaskState", "Action" },
                new Button[] { this.PayButton, this.ConfirmButton, this.ActionButton, this.SignButton, this.ReleaseButton, this.DisputeButton, this.RefreshButton });

            // The task menu of a row: its handlers named after what they do.
            menu.Items.Add("ExportSelectedTask", null, new EventHandler(this.ExportSelectedTask));
            menu.Items.Add("NotifyHandshake", null, new EventHandler(this.OnNotifyHandshake));
            menu.Items.Add("EditChatContent", null, new EventHandler(this.OnEditChatContent));
            menu.Items.Add("RefreshStatusRetry", null, new EventHandler(this.OnRefreshStatusRetry));
            // The step buttons follow the current task's state each time its menu opens.
            menu.Opening += new System.ComponentModel.CancelEventHandler(this.OnWorkspaceClosing);

            this.refreshButton.Click += new EventHandler(this.ShowFirstPage);
            this.prevButton.Click += new EventHandler(this.ShowPreviousPage);
            this.nextButton.Click += new EventHandler(this.ShowNextPage);
            this.gridDataSource.CellClick += new DataGridViewCellEventHandler(this.OnGridCellClick);
            this.PayButton.Click += new EventHandler(this.OnPlatformChanged);
            this.ConfirmButton.Click += new EventHandler(this.OnTaskStateChanged);
            this.ActionButton.Click += new EventHandler(this.HandleTaskStateChange);
            this.SignButton.Click += new EventHandler(this.OnSendChatMessage);
            this.ReleaseButton.Click += new EventHandler(this.SendTaskNotification);
            this.DisputeButton.Click += new EventHandler(this.HandleDisputeFlow);
            this.RefreshButton.Click += new EventHandler(this.OnRefreshStatus);

            NameAfterFields(this);
            this.Name = "ControlAccessors";
            this.Size = new System.Drawing.Size(950, 462);
            this.ResumeLayout(false);
        }

        protected override void OnLoad(EventArgs a)
        {
            // The default range runs from two years back to two months ahead. Paging stays off
            // until the first page arrives.
            startDateBox.Value = DateTime.Now.AddYears(-2);
            endDateBox.Value = DateTime.Now.AddMonths(2);
            prevButton.Enabled = false;
            nextButton.Enabled = false;

            base.OnLoad(a);
        }


        #region Method

        /// <summary>
        /// Handles two pushed commands: 570 carries a whole task page and 571 a single changed
        /// task. Any other command ID is ignored.
        /// </summary>
        private void ImportTaskPage(string tbUser, int nCmdID, byte[] abData)
        {
            ICompactSerializer serializer = CompactPropertySerializer.Default;

            if (nCmdID == 570)
            {
                TaskPage tasks = serializer.Deserialize<TaskPage>(abData, 0);
                // Pages for a platform other than this panel's are dropped before they touch the
                // session.
                if (tasks.TaskPlatform != GetPlatform())
                {
                    return;
                }
                // The session list is replaced before the side check, so it updates even when
                // the page is for the other view (buyer or seller).
                GetSession().SetTaskList(tasks.Tasks);
                if (tasks.IsBuyser != IsDisputed())
                {
                    return;
                }
                // Pages from a timer refresh update the session lists but leave the grid and
                // paging untouched.
                if (tasks != null && !tasks.IsTimerRefresh)
                {
                    FillTaskGrid(tasks);
                }
                GetSession().GetSecondaryTaskList().AddRange(tasks.Tasks);
                return;
            }

            if (nCmdID != 571)
            {
                return;
            }

            try
            {
                bool bAlreadyComplete = false;
                Task t = serializer.Deserialize<Task>(abData, 0);
                if (t.Platform != GetPlatform())
                {
                    return;
                }

                // A force-cancelled or seller-agreed task drops the local entries for both its
                // seller and buyer nicks.
                if (t.TaskState == TaskState.ForceCancel || t.TaskState == TaskState.SellerAgree)
                {
                    ((App.ChatClient.MainForm)ClientState.LocalDataDir).CloseChatForm(t.SelerID);
                    ((App.ChatClient.MainForm)ClientState.LocalDataDir).CloseChatForm(t.BuyerID);
                }
                GetSession().GetSecondaryTaskList().Add(t);

                // Rows are matched by TaskID. Only the first match is handled, and the break also
                // keeps the loop from reading rows after a removal.
                for (int i = 0; i < gridDataSource.Rows.Count; i++)
                {
                    Task old = gridDataSource.Rows[i].Tag as Task;
                    if (t.TaskID != old.TaskID)
                    {
                        continue;
                    }

                    // Finished tasks leave the grid. A notice for them is raised only in the
                    // dispute view.
                    if (t.TaskState == TaskState.Success
                        || t.TaskState == TaskState.SellerAgree
                        || t.TaskState == TaskState.ForceCancel)
                    {
                        bAlreadyComplete = true;
                        gridDataSource.Rows.RemoveAt(i);
                        if (IsDisputed())
                        {
                            PrintServerNotifyForm finishedNotice = new PrintServerNotifyForm();
                            SetMemoTask(finishedNotice, t);
                            AddMemoSaveHandler(finishedNotice, new EventHandler(OnActivateRequested));
                            TrackForm(GetFormManager(), finishedNotice);
                        }
                    }
                    else
                    {
                        // Column 5 is the state column, the same one CreateTaskRow fills. The Tag
                        // is replaced so later reads see the new task.
                        gridDataSource.Rows[i].Cells[5].Value = t.GetTaskStateStr();
                        gridDataSource.Rows[i].Tag = t;
                        bAlreadyComplete = true;
                        PrintServerNotifyForm updatedNotice = new PrintServerNotifyForm();
                        SetMemoTask(updatedNotice, t);
                        AddMemoSaveHandler(updatedNotice, new EventHandler(OnActivateRequested2));
                        TrackForm(GetFormManager(), updatedNotice);
                    }
                    break;
                }

                // Here the flag means a matching row was found. An unmatched task is added at the
                // top only if the user is its buyer in the buyer's view (IsDisputed) or its seller
                // in the seller's view.
                if (!bAlreadyComplete)
                {
                    string nick = GetCurrentUser().UserID;
                    bool showAsSeller = t.SelerID == nick && !IsDisputed();
                    bool showAsBuyer = t.BuyerID == nick && IsDisputed();
                    if (showAsSeller || showAsBuyer)
                    {
                        DataGridViewRow row = CreateTaskRow(t);
                        gridDataSource.Rows.Insert(0, row);
                    }
                }

                gridDataSource.Refresh();
            }
            catch (Exception)
            {

            }

        }

        public void FillTaskGrid(TaskPage page)
        {
            try
            {
                // PageIndex starts at 1. With PageSize 20, page 3 of 60 gives 60 >= 60, so Next is
                // off; with 61 tasks it stays on.
                if (page.PageIndex * page.PageSize >= page.TotalCount)
                {
                    nextButton.Enabled = false;
                }
                else
                {
                    nextButton.Enabled = true;
                }
                if (page.PageIndex <= 1)
                {
                    prevButton.Enabled = false;
                }
                else
                {
                    prevButton.Enabled = true;
                }
                // The current page is set only when a page arrives, so the paging handlers ask
                // relative to the last page shown.
                currentPage = page.PageIndex;
                gridDataSource.Rows.Clear();
                foreach (Task task in page.Tasks)
                {
                    DataGridViewRow row = CreateTaskRow(task);
                    gridDataSource.Rows.Add(row);
                }
            }
            catch (Exception)
            {

            }
        }

        private DataGridViewRow CreateTaskRow(Task task)
        {
            DataGridViewRow row = new DataGridViewRow();
            // CreateCells gives the row the grid's column layout. The grid needs at least seven
            // columns for the cell writes below.
            row.CreateCells(gridDataSource);
            row.Cells[0].Value = task.TBAccount;
            decimal amount = task.ShopPrice;
            row.Cells[1].Value = amount.ToString();
            // The third column shows deposit and compensation as one sum.
            row.Cells[2].Value = (task.Money + task.AddedMoney).ToString();
            row.Cells[3].Value = task.CreateTime.ToString();
            row.Cells[4].Value = task.LastUpdateTime.ToString();
            row.Cells[5].Value = task.GetTaskStateStr();
            row.Cells[6].Value = StringTable.GetString(15128);
            row.Tag = task;
            return row;
        }

        public RoomCommandHandler GetSession()
        {
            return (RoomCommandHandler)GetRoomCommandHandler();
        }

        public TBUser GetCurrentUser()
        {
            return GetSession().GetCurrentUser();
        }

        public TaskPlatform GetPlatform()
        {
            return platform;
        }

        public void SetPlatform(TaskPlatform value)
        {
            platform = value;
        }
        #endregion

        #region UI control

        private void ShowFirstPage(object sender, EventArgs e)
        {
            currentPage = 1;
            RunTaskQuery(1, (string)reportTitle.SelectedItem, startDateBox.Value, endDateBox.Value);
        }

        private void ShowPreviousPage(object sender, EventArgs e)
        {
            if (currentPage > 1)
            {
                RunTaskQuery(currentPage - 1, (string)reportTitle.SelectedItem, startDateBox.Value, endDateBox.Value);
                return;
            }
            // Already on page 1, so no query is sent.
            currentPage = 1;
            prevButton.Enabled = false;
        }

        private void ShowNextPage(object sender, EventArgs e)
        {
            RunTaskQuery(currentPage + 1, (string)reportTitle.SelectedItem, startDateBox.Value, endDateBox.Value);
        }

        private void RunTaskQuery(int cur, string sel, DateTime st, DateTime end)
        {
            if (GetCurrentUser() == null)
            {
                return;
            }
            // The side flag goes with the query, so the reply's IsBuyser matches this panel's
            // view.
            GetSession().ScheduleTaskPage(IsDisputed(), cur, st, end, sel, GetPlatform());
        }

        #endregion

        private void ExportSelectedTask(object sender, EventArgs e)
        {
            // No chat is opened when no task is selected.
            if (CurrentTask() == null)
            {
                return;
            }
            ChatForm chat = GetSession().GetRoomRights().GetChatForm(CurrentTask());
            chat.Show();
            chat.Activate();
        }

    }
}
