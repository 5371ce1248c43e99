using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RoomCommands;
using VeldeLia;
using Xunit;
using static Program.Tests.Ui;

namespace Program.Tests
{
    /// <summary>
    /// The task, trade, admin-list, log and game jobs of the client, each
    /// through its real panel joined to the real RoomCommandHandler, behind the logon.
    /// </summary>
    [Collection("client")]
    public class TaskJobTests : IDisposable
    {
        private readonly RecordingEngine engine;
        private readonly RoomCommandHandler handler;
        private readonly TBUser user;

        public TaskJobTests()
        {
            this.engine = new RecordingEngine("u1");
            this.handler = LogOn(this.engine, new TBUser { UserID = "u1", Name = "one" });
            this.user = this.handler.GetCurrentUser();
        }

        public void Dispose()
        {
            foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
            {
                form.Close();
            }
            DropHandler();
        }

        /// <summary>The current user stands in room r1 with the given rights (query 202 answers them).</summary>
        private void Powers(UserPower power)
        {
            this.user.CurrentBelongRoom = new UserBelongRoom { RoomID = "r1", UserID = "u1", MemberVip = MemberVIP.Member };
            this.handler.SetRoom(new Room { RoomID = "r1" });
            this.engine.Reply(202, new UserPowerInfo { UserID = "u1", RoomID = "r1", UserPower = power });
            this.handler.ClearUserPowerInfo(null);
        }

        /// <summary>The share-group prices the handler holds (581), one group, id 7, for Taobao.</summary>
        private void PriceGroup()
        {
            this.handler.SetShareGroupPrices(new List<ShareGroupPrices> { new ShareGroupPrices { AutoID = 7, StrPrices = "1,2,3,4,5,6,7,8,9,10,11", Name = "S136710 A" } });
        }

        // The own login records: search sends page 1 of 563 for the current user; the reply
        // fills the grid and sets the paging buttons from the reply's page.
        [Fact]
        public void LoginRecordsArePagedFromTheReply()
        {
            using (var form = new LoginRecordsView.LoginRecordForm())
            {
                form.CreateControl();
                Click(form, "btnSearch_Click");
                LoginRecordPage sent = this.engine.Last<LoginRecordPage>(563);
                Assert.Equal(1, sent.PageIndex);
                Assert.Equal("u1", sent.UserID);

                var records = new List<LoginRecord> { new LoginRecord { IP = "1.2.3.4" }, new LoginRecord { IP = "5.6.7.8" } };
                this.handler.Push(563, new LoginRecordPage { PageIndex = 2, PageSize = 2, TotalCount = 5, LoginRecords = records });
                DataGridView grid = Get<DataGridView>(form, "dgvRecord");
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("5.6.7.8", grid.Rows[1].Cells[2].Value);
                Assert.True(Get<Control>(form, "btnPageBack").Enabled);
                Assert.True(Get<Control>(form, "btnPageNext").Enabled);

                Click(form, "btnPageNext_Click");
                Assert.Equal(3, this.engine.Last<LoginRecordPage>(563).PageIndex);
                this.handler.Push(563, new LoginRecordPage { PageIndex = 3, PageSize = 2, TotalCount = 5, LoginRecords = records });
                Assert.False(Get<Control>(form, "btnPageNext").Enabled);
            }
        }

        // The "other" task hall: refresh asks page 1 of 276; the reply lists only open tasks;
        // grabbing one checks the claimant (here too few points) before 274 goes out with the
        // request, and the seller's window answers it on 274.
        [Fact]
        public void OtherTaskHallListsOpenTasksAndGrabsOne()
        {
            Powers(UserPower.RecvTask);
            this.user.PasswordMD5 = "pw";
            this.handler.AccountInfo = new AccountInfo { UserID = "u1", FabuPoint = 9 };
            using (var panel = new ReleaseTaskUi2.ReleaseTaskPanel())
            using (var modal = new ModalWatcher())
            {
                panel.CreateControl();
                Click(panel, "btnRefresh_Click");
                OtherReleasedTaskPage asked = this.engine.Last<OtherReleasedTaskPage>(276);
                Assert.Equal(1, asked.PageIndex);
                Assert.Equal("u1", asked.UserID);

                var open = new OtherReleaseTask { AutoID = 5, CreatorID = "s1", BuyersCount = 2, TakeOver = 1, Money = 3 };
                var full = new OtherReleaseTask { AutoID = 6, CreatorID = "s1", BuyersCount = 2, TakeOver = 2 };
                this.handler.Push(276, new OtherReleasedTaskPage { PageIndex = 1, PageSize = 2, TotalCount = 3, ReleaseTasks = new List<OtherReleaseTask> { open, full } });
                DataGridView grid = Get<DataGridView>(panel, "dataGridView1");
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal(5L, ((OtherReleaseTask)grid.Rows[0].Tag).AutoID);
                Assert.True(Get<Control>(panel, "btnNext").Enabled);
                Assert.False(Get<Control>(panel, "btnPre").Enabled);

                modal.Answer = EnterPassword;
                ClickCell(panel, "dataGridView1_CellClick", 0, 8);
                Assert.Equal(new[] { "S132508" }, modal.Messages);
                Assert.Equal(0, this.engine.Count(274));

                this.handler.AccountInfo = new AccountInfo { UserID = "u1", FabuPoint = 10 };
                ClickCell(panel, "dataGridView1_CellClick", 0, 8);
                GrabOtherTaskPacket request = this.engine.Last<GrabOtherTaskPacket>(274);
                Assert.Equal(GrabTaskState.Request, request.State);
                Assert.Equal(5L, request.TaskID);
                Assert.Equal("s1", request.SelerID);
                Assert.Equal("u1", request.BuyerID);
                Assert.NotNull(Open<TaskGrab.Ui.GrabTaskForm>());
            }
        }

        // 35, the seller's side: a pushed request opens the answer window, whose Agree goes back on
        // 274; the server's agreed answer then opens the chat with the buyer.
        [Fact]
        public void SellerAnswersAnOtherTaskRequest()
        {
            using (ChatSetUp c = new ChatSetUp())
            {
                var request = new GrabOtherTaskPacket { BuyerID = c.Friend.UserID, SelerID = c.Me.UserID, TaskID = 8, State = GrabTaskState.Request };
                c.Handler.Push(274, request);
                TaskGrab.Ui.GrabTaskForm window = Open<TaskGrab.Ui.GrabTaskForm>();
                Assert.NotNull(window);
                Click(window, "OnAgreeClick");
                GrabOtherTaskPacket answer = c.Engine.Last<GrabOtherTaskPacket>(274);
                Assert.Equal(GrabTaskState.Agree, answer.State);
                Assert.Equal(c.Friend.UserID, answer.BuyerID);
                Assert.Equal(8L, answer.TaskID);
                Assert.Null(Open<ChatClient4.ChatForm>());

                c.Handler.Push(274, answer);
                ChatClient4.ChatForm chat = Open<ChatClient4.ChatForm>();
                Assert.True(chat != null && chat.Visible);
                Assert.Same(chat, c.Main.GetChatForm(c.Friend.UserID));
            }
        }

        // The local accounts go to the JSON file and back; the pick list shows only those that
        // pass the score, limit and seller filters, and a click returns the chosen account.
        [Fact]
        public void LocalAccountPickerFiltersAndReturnsTheChoice()
        {
            string path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "S32430");
            byte[] before = System.IO.File.Exists(path) ? System.IO.File.ReadAllBytes(path) : null;
            try
            {
                SetStatic(typeof(ClientCore.ClientState), "localAccounts", new List<LocalTBAccount>
                {
                    new LocalTBAccount { Account = "good", Rate = 50, DayTasks = 2 },
                    new LocalTBAccount { Account = "lowrate", Rate = 10 },
                    new LocalTBAccount { Account = "busy", Rate = 50, DayTasks = 3 },
                    new LocalTBAccount { Account = "seller", Rate = 50, IsSeler = true },
                });
                ClientCore.ClientState.SaveLocalAccounts();
                SetStatic(typeof(ClientCore.ClientState), "localAccounts", null);
                Assert.Equal(4, ClientCore.ClientState.GetLocalAccounts().Count);

                using (var form = new AccountLevelViews.AccountListForm { Score = 20, DayLimit = 2 })
                {
                    form.Show();
                    var labels = new List<CCWin.SkinControl.SkinLabel>();
                    foreach (Control c in form.Controls)
                    {
                        if (c is CCWin.SkinControl.SkinLabel && c.Tag is LocalTBAccount) labels.Add((CCWin.SkinControl.SkinLabel)c);
                    }
                    Assert.Single(labels);
                    Assert.Equal("good", labels[0].Text);
                    Call(form, "SkinLblClick", labels[0], EventArgs.Empty);
                    Assert.Equal("good", form.SelectedLabelText);
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }
            }
            finally
            {
                SetStatic(typeof(ClientCore.ClientState), "localAccounts", null);
                if (before == null) System.IO.File.Delete(path); else System.IO.File.WriteAllBytes(path, before);
            }
        }

        private static void Enter(object owner, string name, string text)
        {
            Get<Control>(owner, name).Text = text;
        }

        // Releasing a platform task: the price groups are filtered by platform; without the
        // platform's send right nothing goes out; with it, the template (567) and then the task
        // (560) are sent, built from the form.
        [Fact]
        public void ReleasingAPlatformTaskNeedsTheSendRight()
        {
            this.handler.AccountInfo = new AccountInfo { UserID = "u1", FabuPoint = 100 };
            this.handler.SetShareGroupPrices(new List<ShareGroupPrices>
            {
                new ShareGroupPrices { AutoID = 7, StrPrices = "1,2,3,4,5,6,7,8,9,10,11", Name = "S136710 A" },
                new ShareGroupPrices { AutoID = 8, StrPrices = "1,2,3,4,5,6,7,8,9,10,11", Name = "S136718 B" },
            });
            using (var ctrl = new VeldeLia.MTalk.SendingTasksCtrl { TaskPlatform = TaskPlatform.Taobao })
            using (var modal = new ModalWatcher())
            {
                ctrl.CreateControl();
                ctrl.FillPriceGroups();
                Assert.Equal(1, Get<ComboBox>(ctrl, "groupComboBox").Items.Count);
                Enter(ctrl, "AmountTextBox", "50");
                Enter(ctrl, "QuantityTextBox", "3");
                Enter(ctrl, "accountTextBox", "note");
                Get<CheckBox>(ctrl, "resetCheck").Checked = true;
                Enter(ctrl, "linkTextBox", "tpl");

                Powers(UserPower.SendLL);
                Click(ctrl, "SubmitTasks");
                Assert.Equal(new[] { "S136768" }, modal.Messages);
                Assert.Empty(this.engine.SentMessages);

                Powers(UserPower.SendTask);
                Click(ctrl, "SubmitTasks");
                Assert.Equal(new[] { 567, 560 }, this.engine.SentMessages.ConvertAll(m => m.Type).ToArray());
                Assert.Equal("tpl", this.engine.Last<ReleaseTaskTemp>(567).Name);
                ReleaseTask task = this.engine.Last<ReleaseTask>(560);
                Assert.Equal("r1", task.RoomID);
                Assert.Equal("u1", task.CreatorID);
                Assert.Equal(7, task.PeiceGroupID);
                Assert.Equal(3, task.BuyersCount);
                Assert.Equal(50m, task.ShopPrice);
                Assert.Equal("note", task.Remark);
                Assert.Equal((AccountLevel)2, task.AccountLevel);
                Assert.Equal(TaskPlatform.Taobao, task.TaskPlatform);
            }
        }

        // A price group whose price string is empty or holds no valid entry prices every level
        // at 0: picking it works out the form's total, and the task goes out.
        [Fact]
        public void APriceGroupWithoutPricesStillReleasesTheTask()
        {
            Powers(UserPower.SendTask);
            this.handler.AccountInfo = new AccountInfo { UserID = "u1", FabuPoint = 100 };
            foreach (string prices in new[] { "", "x" })
            {
                this.handler.SetShareGroupPrices(new List<ShareGroupPrices> { new ShareGroupPrices { AutoID = 7, StrPrices = prices, Name = "S136710 A" } });
                using (var ctrl = new VeldeLia.MTalk.SendingTasksCtrl { TaskPlatform = TaskPlatform.Taobao })
                using (var modal = new ModalWatcher())
                {
                    ctrl.CreateControl();
                    ctrl.FillPriceGroups();
                    Enter(ctrl, "AmountTextBox", "50");
                    Enter(ctrl, "QuantityTextBox", "3");
                    Enter(ctrl, "accountTextBox", "note");
                    Click(ctrl, "SubmitTasks");
                    ReleaseTask task = this.engine.Last<ReleaseTask>(560);
                    Assert.Equal(7, task.PeiceGroupID);
                    Assert.Empty(modal.Messages);
                }
                this.engine.SentMessages.Clear();
            }
        }

        // The template page (568) fills the template list; picking a template sets the gender
        // boxes from it alone, so one picked after another does not keep the earlier gender.
        [Fact]
        public void APickedTemplateSetsOnlyItsOwnGender()
        {
            using (var ctrl = new VeldeLia.MTalk.SendingTasksCtrl { TaskPlatform = TaskPlatform.Taobao })
            {
                ctrl.CreateControl();
                this.handler.Push(568, new ReleasedTaskTempPage { ReleaseTasks = new List<ReleaseTaskTemp>
                {
                    new ReleaseTaskTemp { Name = "a", Gender = 1 },
                    new ReleaseTaskTemp { Name = "b", Gender = 2 },
                } });
                ComboBox templates = Get<ComboBox>(ctrl, "TemplateComboBox");
                templates.SelectedIndex = 1;
                Assert.True(Get<CheckBox>(ctrl, "noChaPingCheckBox").Checked);
                templates.SelectedIndex = 2;
                Assert.False(Get<CheckBox>(ctrl, "noChaPingCheckBox").Checked);
                Assert.True(Get<CheckBox>(ctrl, "femaleCheckBox").Checked);
            }
        }

        // A traffic task needs ten buyers and four points a buyer.
        [Fact]
        public void TrafficTaskNeedsTenBuyersAndTheirPoints()
        {
            Powers(UserPower.SendLL);
            this.handler.AccountInfo = new AccountInfo { UserID = "u1", FabuPoint = 39 };
            this.handler.SetShareGroupPrices(new List<ShareGroupPrices> { new ShareGroupPrices { AutoID = 9, StrPrices = "1,2,3,4,5,6,7,8,9,10,11", Name = "x S136702", Remarks = "shop" } });
            using (var ctrl = new VeldeLia.MTalk.SendingTasksCtrl { TaskPlatform = TaskPlatform.TBLiuLiang })
            using (var modal = new ModalWatcher())
            {
                ctrl.CreateControl();
                ctrl.FillPriceGroups();
                Enter(ctrl, "AmountTextBox", "5");
                Enter(ctrl, "QuantityTextBox", "9");
                Click(ctrl, "SubmitTasks");
                Enter(ctrl, "QuantityTextBox", "10");
                Click(ctrl, "SubmitTasks");
                Assert.Equal(new[] { "S136996", "S137104" }, modal.Messages);
                Assert.Empty(this.engine.SentMessages);

                this.handler.AccountInfo = new AccountInfo { UserID = "u1", FabuPoint = 40 };
                Click(ctrl, "SubmitTasks");
                ReleaseTask task = this.engine.Last<ReleaseTask>(560);
                Assert.Equal(10, task.BuyersCount);
                Assert.Equal("shop", task.Remark);
                Assert.Equal(TaskPlatform.TBLiuLiang, task.TaskPlatform);
            }
        }

        // A virtual task from a template: the pushed template page (272) fills the template
        // list, picking one fills the form, and the release goes out on 273; a price under 1 is refused.
        [Fact]
        public void VirtualTaskIsReleasedFromATemplate()
        {
            Powers(UserPower.SendTask);
            using (var ctrl = new VeldeLia.TaskCtrls.SendVirtualTempCtrl())
            using (var modal = new ModalWatcher())
            {
                ctrl.CreateControl();
                var template = new OtherReleaseTaskTemp { AutoID = 3, Name = "t1", Money = 0.5m, BuyersCount = 4 };
                this.handler.Push(272, new OtherReleasedTaskTempPage { ReleaseTasks = new List<OtherReleaseTaskTemp> { template } });
                ComboBox templates = Get<ComboBox>(ctrl, "sourceComboBox");
                Assert.Equal(2, templates.Items.Count);
                templates.SelectedIndex = 1;
                Assert.Equal("t1", Get<Control>(ctrl, "codeTextBox").Text);
                Assert.Equal("4", Get<Control>(ctrl, "descriptionTextBox").Text);
                Enter(ctrl, "nameTextBox", "note");

                Click(ctrl, "OnConfirmClick");
                Assert.Equal(new[] { "S143638" }, modal.Messages);
                Assert.Equal(0, this.engine.Count(273));

                Enter(ctrl, "amountTextBox", "2");
                Click(ctrl, "OnConfirmClick");
                OtherReleaseTask task = this.engine.Last<OtherReleaseTask>(273);
                Assert.Equal("t1", task.Name);
                Assert.Equal(2m, task.Money);
                Assert.Equal(4, task.BuyersCount);
                Assert.Equal("r1", task.RoomID);
                Assert.Equal("note", task.Remark);
            }
        }

        // The released-template list (272 page) releases an approved template on its action
        // column only, and refuses one not yet approved.
        [Fact]
        public void ApprovedTemplateIsReleasedFromItsActionCell()
        {
            using (var form = new PriceViews.ReleasedTaskPageForm())
            using (var modal = new ModalWatcher())
            {
                form.CreateControl();
                Click(form, "btnReduceBeginTime_Click");
                Assert.Equal("u1", this.engine.Last<OtherReleasedTaskTempPage>(272).UserID);
                this.handler.Push(272, new OtherReleasedTaskTempPage
                {
                    PageIndex = 1, PageSize = 20, TotalCount = 2,
                    ReleaseTasks = new List<OtherReleaseTaskTemp>
                    {
                        new OtherReleaseTaskTemp { AutoID = 1, Name = "ok", IsThrough = true, Money = 2 },
                        new OtherReleaseTaskTemp { AutoID = 2, Name = "new", IsThrough = false },
                    }
                });
                DataGridView grid = Get<DataGridView>(form, "List");
                Assert.Equal(2, grid.Rows.Count);
                int action = Get<DataGridViewColumn>(form, "colAction").Index;
                Assert.Equal("S21896", grid.Rows[0].Cells[action].Value);

                ClickCell(form, "List_CellClick", 0, action - 1);
                Assert.Equal(0, this.engine.Count(273));
                ClickCell(form, "List_CellClick", 0, action);
                Assert.Equal("ok", this.engine.Last<OtherReleaseTask>(273).Name);
                ClickCell(form, "List_CellClick", 1, action);
                Assert.Equal(new[] { "S141012" }, modal.Messages);
                Assert.Equal(1, this.engine.Count(273));
            }
        }

        // My released platform tasks: search asks my own page (566, IsMy); only my page for this
        // platform is shown; a cancel is confirmed and sent on 560, and a pushed change (36)
        // ends the task so it cannot be cancelled again.
        [Fact]
        public void MyReleasedTasksAreListedAndCancelled()
        {
            using (var form = new TaskListing.ReleaseTaskForm())
            using (var modal = new ModalWatcher { MessageAnswer = DialogResult.Yes })
            {
                form.SetPlatform(TaskPlatform.Taobao);
                form.CreateControl();
                Click(form, "btnSearch_Click");
                ReleasedTaskPage asked = this.engine.Last<ReleasedTaskPage>(566);
                Assert.True(asked.IsMy);
                Assert.Equal(1, asked.PageIndex);

                PriceGroup();
                var mine = new ReleaseTask { TaskID = 4, PeiceGroupID = 7, AccountLevel = (AccountLevel)2, CreatorID = "u1", TaskState = ReleaseTaskState.Release, BuyersCount = 2, TaskPlatform = TaskPlatform.Taobao };
                this.handler.Push(566, new ReleasedTaskPage { IsMy = true, TaskPlatform = TaskPlatform.JingDong, PageIndex = 1, PageSize = 10, TotalCount = 1, ReleaseTasks = new List<ReleaseTask> { mine } });
                DataGridView grid = Get<DataGridView>(form, "dgvPurchase");
                Assert.Equal(0, grid.Rows.Count);
                this.handler.Push(566, new ReleasedTaskPage { IsMy = true, TaskPlatform = TaskPlatform.Taobao, PageIndex = 1, PageSize = 10, TotalCount = 1, ReleaseTasks = new List<ReleaseTask> { mine } });
                Assert.Equal(1, grid.Rows.Count);

                ClickCell(form, "dgvPurchase_CellClick", 0, 9);
                Assert.Equal(4L, this.engine.Last<ReleaseTask>(560).TaskID);

                this.handler.Push(36, new ReleaseTaskChanged { TaskID = 4, BuyerCount = 2, TakeOver = 0, IsCancel = true }, "g1");
                Assert.Equal("S38994", grid.Rows[0].Cells[9].Value);
                ClickCell(form, "dgvPurchase_CellClick", 0, 9);
                Assert.Equal(1, this.engine.Count(560));
            }
        }

        // My released "other" tasks: my page (276, IsMy) is listed; a pushed task (35) joins the
        // list only when it is mine; a change (37) fills a task; a cancel is confirmed and sent on 273.
        [Fact]
        public void MyReleasedOtherTasksFollowPushes()
        {
            using (var form = new ReleaseTaskUi.ReleaseTaskForm())
            using (var modal = new ModalWatcher { MessageAnswer = DialogResult.Yes })
            {
                form.CreateControl();
                Click(form, "SearchButtonClick");
                Assert.True(this.engine.Last<OtherReleasedTaskPage>(276).IsMy);

                var first = new OtherReleaseTask { AutoID = 1, CreatorID = "u1", BuyersCount = 2 };
                this.handler.Push(276, new OtherReleasedTaskPage { IsMy = false, PageIndex = 1, PageSize = 10, TotalCount = 1, ReleaseTasks = new List<OtherReleaseTask> { first, first } });
                DataGridView grid = Get<DataGridView>(form, "taskGrid");
                Assert.Equal(0, grid.Rows.Count);
                this.handler.Push(276, new OtherReleasedTaskPage { IsMy = true, PageIndex = 1, PageSize = 10, TotalCount = 1, ReleaseTasks = new List<OtherReleaseTask> { first } });
                Assert.Equal(1, grid.Rows.Count);

                this.handler.Push(35, new OtherReleaseTask { AutoID = 9, CreatorID = "someone", BuyersCount = 1 }, "g1");
                Assert.Equal(1, grid.Rows.Count);
                this.handler.Push(35, new OtherReleaseTask { AutoID = 2, CreatorID = "u1", BuyersCount = 1 }, "g1");
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal(2L, ((OtherReleaseTask)grid.Rows[0].Tag).AutoID);

                this.handler.Push(37, new ReleaseTaskChanged { TaskID = 1, BuyerCount = 2, TakeOver = 2 }, "g1");
                Assert.Equal("S38994", grid.Rows[1].Cells[8].Value);

                ClickCell(form, "TaskGridCellClick", 0, 8);
                Assert.Equal(2L, this.engine.Last<OtherReleaseTask>(273).AutoID);
            }
        }

        // Task templates: the query asks 568; the pushed page is kept by the handler and listed;
        // voiding a template (confirmed) sends it on 567 marked deleted, and the echo drops it.
        [Fact]
        public void TemplateIsVoidedAndDropped()
        {
            using (var form = new ProductViews.ReleaseTaskForm())
            using (var modal = new ModalWatcher { MessageAnswer = DialogResult.Yes })
            {
                PriceGroup();
                form.CreateControl();
                Click(form, "btnQuery_Click");
                Assert.Equal("u1", this.engine.Last<ReleasedTaskTempPage>(568).UserID);

                this.handler.Push(568, new ReleasedTaskTempPage
                {
                    PageIndex = 1, PageSize = 20, TotalCount = 2,
                    ReleaseTasks = new List<ReleaseTaskTemp> { new ReleaseTaskTemp { ID = 1, Name = "a", PeiceGroupID = 7, AccountLevel = (AccountLevel)2 }, new ReleaseTaskTemp { ID = 2, Name = "b", PeiceGroupID = 7, AccountLevel = (AccountLevel)2 } }
                });
                DataGridView grid = Get<DataGridView>(form, "gridTasks");
                Assert.Equal(2, grid.Rows.Count);

                ClickCell(form, "gridTasks_CellClick", 0, 8);
                ReleaseTaskTemp voided = this.engine.Last<ReleaseTaskTemp>(567);
                Assert.Equal(1L, voided.ID);
                Assert.True(voided.IsDelete);

                this.handler.Push(567, voided);
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("b", ((ReleaseTaskTemp)grid.Rows[0].Tag).Name);
            }
        }

        // Managing tasks as the seller: the page query (570) and its echoed reply (another
        // platform's or side's page is not shown); the step button moves the task on by the seller's
        // rules and sends it on 571; a pushed change (571) updates the row, and a new task joins
        // only when the user is its seller; the release button opens the task's details, asked on 572.
        [Fact]
        public void SellerStepsATaskInProgress()
        {
            using (var panel = new App.Designer.ControlAccessors())
            using (var modal = new ModalWatcher())
            {
                PriceGroup();
                panel.SetPlatform(TaskPlatform.Taobao);
                panel.CreateControl();
                Click(panel, "ShowFirstPage");
                TaskPage asked = this.engine.Last<TaskPage>(570);
                Assert.False(asked.IsBuyser);
                Assert.Equal(TaskPlatform.Taobao, asked.TaskPlatform);

                var task = new Task { TaskID = 4, ReleaseTaskID = 40, SelerID = "u1", BuyerID = "b1", TaskState = TaskState.BuyerPayed, Platform = TaskPlatform.Taobao };
                this.handler.Push(570, new TaskPage { TaskPlatform = TaskPlatform.JingDong, PageIndex = 1, PageSize = 20, TotalCount = 1, Tasks = new List<Task> { task } });
                this.handler.Push(570, new TaskPage { TaskPlatform = TaskPlatform.Taobao, IsBuyser = true, PageIndex = 1, PageSize = 20, TotalCount = 1, Tasks = new List<Task> { task } });
                DataGridView grid = Get<DataGridView>(panel, "gridDataSource");
                Assert.Equal(0, grid.Rows.Count);
                asked.Tasks = new List<Task> { task };
                this.handler.Push(570, asked);
                Assert.Equal(1, grid.Rows.Count);

                ClickCell(panel, "OnGridCellClick", 0, 6);
                Assert.Equal(4L, panel.CurrentTask().TaskID);
                Click(panel, "HandleTaskStateChange");
                Assert.Equal(TaskState.SelerSended, this.engine.Last<Task>(571).TaskState);
                Click(panel, "HandleTaskStateChange");
                Assert.Equal(1, this.engine.Count(571));

                task.TaskState = TaskState.BuyerSign;
                this.handler.Push(571, task);
                Assert.Equal(TaskState.BuyerSign, ((Task)grid.Rows[0].Tag).TaskState);
                ClickCell(panel, "OnGridCellClick", 0, 6);
                Click(panel, "HandleTaskStateChange");
                Assert.Equal(TaskState.Success, this.engine.Last<Task>(571).TaskState);

                this.handler.Push(571, new Task { TaskID = 5, SelerID = "s2", BuyerID = "u1", Platform = TaskPlatform.Taobao });
                Assert.Equal(1, grid.Rows.Count);
                this.handler.Push(571, new Task { TaskID = 6, SelerID = "u1", BuyerID = "b2", Platform = TaskPlatform.Taobao });
                Assert.Equal(6L, ((Task)grid.Rows[0].Tag).TaskID);

                string details = null;
                modal.Answer = dialog =>
                {
                    this.handler.Push(572, new ReleaseTask { TaskID = 41, Remark = "other", PeiceGroupID = 7, AccountLevel = (AccountLevel)2 });
                    this.handler.Push(572, new ReleaseTask { TaskID = 40, Remark = "the remark", PeiceGroupID = 7, AccountLevel = (AccountLevel)2 });
                    details = Get<Control>(dialog, "skinTextBox").Text;
                    return DialogResult.Cancel;
                };
                Click(panel, "SendTaskNotification");
                Assert.Equal(40L, BitConverter.ToInt64(this.engine.SentMessages.FindLast(m => m.Type == 572).Body, 0));
                Assert.Contains("the remark", details);
                Assert.DoesNotContain("other", details);
            }
        }

        // 42, "other" tasks in progress as the buyer: the query asks the buyer's unfinished page
        // (277) and only such a page is shown; the step and the dispute go out as the changed task
        // (275); a pushed change updates its row with a notice, a new task joins only when the user
        // is its buyer, and a finished one leaves.
        [Fact]
        public void BuyerStepsAnOtherTaskInProgress()
        {
            using (var panel = new TaskBoard.TaskGridForm { IsBusy = true })
            using (var modal = new ModalWatcher { MessageAnswer = DialogResult.Yes })
            {
                panel.CreateControl();
                Click(panel, "ShowFirstPage");
                OtherTaskPage asked = this.engine.Last<OtherTaskPage>(277);
                Assert.True(asked.IsBuyser);
                Assert.False(asked.IsFinished);

                var task = new OtherTask { TaskID = 4, Name = "a", SelerID = "s1", BuyerID = "u1", TaskState = TaskState.Working };
                this.handler.Push(277, new OtherTaskPage { IsBuyser = true, IsFinished = true, PageIndex = 1, PageSize = 20, TotalCount = 1, Tasks = new List<OtherTask> { task } });
                this.handler.Push(277, new OtherTaskPage { PageIndex = 1, PageSize = 20, TotalCount = 1, Tasks = new List<OtherTask> { task } });
                DataGridView grid = Get<DataGridView>(panel, "taskGrid");
                Assert.Equal(0, grid.Rows.Count);
                asked.Tasks = new List<OtherTask> { task };
                this.handler.Push(277, asked);
                Assert.Equal("a", grid.Rows[0].Cells[0].Value);

                ClickCell(panel, "OnGridCellClick", 0, 7);
                Click(panel, "HandleTaskStateChange");
                Assert.Equal(TaskState.BuyerPayed, this.engine.Last<OtherTask>(275).TaskState);
                Click(panel, "HandleTaskStateChange");
                Assert.Equal(1, this.engine.Count(275));
                Click(panel, "HandleDisputeFlow");
                Assert.Equal(TaskState.BuyerApplyCancel, this.engine.Last<OtherTask>(275).TaskState);

                task.TaskState = TaskState.SelerSended;
                this.handler.Push(275, task);
                Assert.Equal(TaskState.SelerSended, ((OtherTask)grid.Rows[0].Tag).TaskState);
                Assert.NotNull(Open<A73DIxdJFioPO0gsLrm.PrintServerNotifyForm>());
                this.handler.Push(275, new OtherTask { TaskID = 5, SelerID = "u1", BuyerID = "b2" });
                this.handler.Push(275, new OtherTask { TaskID = 6, SelerID = "s2", BuyerID = "u1" });
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal(6L, ((OtherTask)grid.Rows[0].Tag).TaskID);
                task.TaskState = TaskState.Success;
                this.handler.Push(275, task);
                Assert.Equal(1, grid.Rows.Count);
            }
        }

        // Finished orders: the query asks finished pages (570); only a finished page of this
        // platform and side is shown; a pushed success (571) adds an order once; rating it sends
        // 578, and a cheat rating needs the warning confirmed.
        [Fact]
        public void FinishedOrderIsRated()
        {
            using (var form = new TaskPageViews.TaskBrowserForm())
            using (var modal = new ModalWatcher())
            {
                form.SetPlatform(TaskPlatform.Taobao);
                form.CreateControl();
                Click(form, "btnSearch_Click");
                TaskPage asked = this.engine.Last<TaskPage>(570);
                Assert.True(asked.IsFinished);
                Assert.False(asked.IsBuyser);

                var done = new Task { TaskID = 4, SelerID = "u1", BuyerID = "b1", TaskState = TaskState.Success, Platform = TaskPlatform.Taobao };
                this.handler.Push(570, new TaskPage { TaskPlatform = TaskPlatform.Taobao, IsFinished = false, PageIndex = 1, PageSize = 20, TotalCount = 1, Tasks = new List<Task> { done } });
                DataGridView grid = Get<DataGridView>(form, "dgv");
                Assert.Equal(0, grid.Rows.Count);
                this.handler.Push(570, new TaskPage { TaskPlatform = TaskPlatform.Taobao, IsFinished = true, PageIndex = 1, PageSize = 20, TotalCount = 1, Tasks = new List<Task> { done } });
                Assert.Equal(1, grid.Rows.Count);
                this.handler.Push(571, done);
                this.handler.Push(571, new Task { TaskID = 5, SelerID = "u1", BuyerID = "b2", TaskState = TaskState.Success, Platform = TaskPlatform.Taobao });
                Assert.Equal(2, grid.Rows.Count);

                ClickCell(form, "dgv_CellClick", 1, 6);
                Click(form, "miGood_Click");
                ScorePacket score = this.engine.Last<ScorePacket>(578);
                Assert.Equal(ScoreType.Satisfied, score.ScoreType);
                Assert.Equal(4L, score.TaskID);
                Assert.Equal("b1", score.BuyerID);

                Click(form, "miChenge_Click");
                Assert.Equal(1, this.engine.Count(578));

                // A new state pushed for an order already shown replaces the row's state.
                this.handler.Push(571, new Task { TaskID = 4, SelerID = "u1", BuyerID = "b1", TaskState = TaskState.ForceCancel, Platform = TaskPlatform.Taobao });
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal(TaskState.ForceCancel, ((Task)grid.Rows[1].Tag).TaskState);
            }
        }

        // Finished "other" orders: only a finished page of this side is shown (277), and a
        // pushed finished task (275) joins the list once.
        [Fact]
        public void FinishedOtherOrdersFollowPushes()
        {
            using (var form = new TaskPages.TaskPageForm())
            {
                form.CreateControl();
                Click(form, "QueryButton_Click");
                Assert.True(this.engine.Last<OtherTaskPage>(277).IsFinished);

                var done = new OtherTask { TaskID = 4, Name = "a", TaskState = TaskState.Success };
                this.handler.Push(277, new OtherTaskPage { IsBuyser = true, IsFinished = true, PageIndex = 1, PageSize = 20, TotalCount = 1, Tasks = new List<OtherTask> { done } });
                DataGridView grid = Get<DataGridView>(form, "taskGrid");
                Assert.Equal(0, grid.Rows.Count);
                this.handler.Push(277, new OtherTaskPage { IsFinished = true, PageIndex = 1, PageSize = 20, TotalCount = 1, Tasks = new List<OtherTask> { done } });
                Assert.Equal(1, grid.Rows.Count);

                this.handler.Push(275, done);
                this.handler.Push(275, new OtherTask { TaskID = 5, Name = "b", TaskState = TaskState.Working });
                Assert.Equal(1, grid.Rows.Count);
                this.handler.Push(275, new OtherTask { TaskID = 6, Name = "c", TaskState = TaskState.Success });
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("c", grid.Rows[0].Cells[0].Value);
            }
        }

        // The buyer's trade items: a pushed item (584) is stored and listed, a second copy of
        // the same task only merges the other side's contact; a fee edited as a user edits it is
        // saved and sent back on 584, and a fee that is not a number is refused; the seller's
        // grid sends an edited fee on 585.
        [Fact]
        public void TradeItemsAreMergedAndEdited()
        {
            string file = System.IO.Path.GetTempFileName();
            TradeCache.TradeItemStore store = TradeCache.TradeItemStore.GetInstance();
            Set(store, "_HandledTradeList", new Dictionary<string, TradeItem>());
            store.SetFilePath(file);
            try
            {
                using (var form = new TradeGrid.TradeGridForm())
                using (var modal = new ModalWatcher())
                {
                    form.CreateControl();
                    this.handler.Push(584, new TradeItem { TaskID = 3, TradeNo = "n3", CreateTime = "t", YongJin = 1 });
                    this.handler.Push(584, new TradeItem { TaskID = 3, TradeNo = "n3", CreateTime = "t", YongJin = 9, SelerQQ = "qq" });
                    DataGridView grid = Get<DataGridView>(form, "dgvTradeItem");
                    Assert.Equal(1, grid.Rows.Count);
                    Assert.Equal("qq", grid.Rows[0].Cells[13].Value);
                    Assert.Equal(1f, grid.Rows[0].Cells[8].Value);

                    System.IO.File.Delete(file);
                    EditCell(grid, 0, 8, "2.5");
                    Assert.Empty(modal.Messages);
                    Assert.Equal(2.5f, this.engine.Last<TradeItem>(584).YongJin);
                    Assert.True(System.IO.File.Exists(file));

                    EditCell(grid, 0, 8, "x");
                    Assert.Equal(2.5f, ((TradeItem)grid.Rows[0].Tag).YongJin);
                    Assert.Equal(1, this.engine.Count(584));
                    grid.CancelEdit();

                    App.TradeItems.TradeItemStore sellers = App.TradeItems.TradeItemStore.GetInstance();
                    Set(sellers, "_tradeItmeSelerDict", new Dictionary<string, TradeItemSeler>());
                    sellers.SetFilePath(file);
                    using (var seller = new TradeItemViews.TradeItemForm())
                    {
                        seller.CreateControl();
                        this.handler.Push(585, new TradeItemSeler { TaskID = 5, TradeNo = "n5", CreateTime = "t", YongJin = 1 });
                        EditCell(Get<DataGridView>(seller, "tradeGrid"), 0, 8, "3.5");
                        Assert.Empty(modal.Messages);
                        Assert.Equal(3.5f, this.engine.Last<TradeItemSeler>(585).YongJin);
                    }
                }
            }
            finally
            {
                SetStatic(typeof(TradeCache.TradeItemStore), "_instance", null);
                SetStatic(typeof(App.TradeItems.TradeItemStore), "_Instance", null);
                System.IO.File.Delete(file);
            }
        }

        /// <summary>A cell edited as a user edits it: the cell made current, typed into and left.</summary>
        private static void EditCell(DataGridView grid, int row, int column, string text)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        // The HS work board: both boards of the work space ask and show page 192; each side maps
        // the seller ring its own way (buyer: own slot, friend the next; seller: the slot before);
        // the buyer's operate step goes out on 199 marked as the buyer's.
        [Fact]
        public void WorkBoardMapsTheRingPerSide()
        {
            using (var space = new App.TaskWorkspace.TaskWorkspace2())
            {
                space.CreateControl();
                var seller = Get<TaskBoard2.TaskWorkspaceForm>(space, "subWOForm");
                var buyer = Get<TaskBoard2.TaskWorkspaceForm>(space, "woDetailForm");
                Click(buyer, "btnQueryTask_Click");
                Assert.Equal("u1", this.engine.Last<HSTaskPage>(192).UserID);

                var task = new HSTask
                {
                    TaskID = 6,
                    SelerID1 = "a", TBAccount1 = "acc1", Seler1State = TaskState.BuyerPayed,
                    SelerID2 = "u1", TBAccount2 = "acc2", Seler2State = TaskState.Working,
                    SelerID3 = "c", TBAccount3 = "acc3", Seler3State = TaskState.Working,
                };
                this.handler.Push(192, new HSTaskPage { PageIndex = 1, PageSize = 20, TotalCount = 1, Tasks = new List<HSTask> { task } });
                DataGridView buyerGrid = Get<DataGridView>(buyer, "dgvTasks");
                DataGridView sellerGrid = Get<DataGridView>(seller, "dgvTasks");
                Assert.Equal("acc2", buyerGrid.Rows[0].Cells[0].Value);
                Assert.Equal("c", ((IMPTask)buyerGrid.Rows[0].Tag).FriendUserID);
                Assert.Equal("acc1", sellerGrid.Rows[0].Cells[0].Value);
                Assert.Equal("a", ((IMPTask)sellerGrid.Rows[0].Tag).FriendUserID);

                ClickCell(buyer, "dgvTasks_CellClick", 0, 4);
                Click(buyer, "operateTaskToolStripMenuItem_Click");
                IMPTask step = this.engine.Last<IMPTask>(199);
                Assert.Equal(TaskState.BuyerPayed, step.TaskState);
                Assert.True(step.IsBuyer);
                Assert.Equal(6L, step.TaskID);
            }
        }

        // Disputes: the query asks 558; a pushed change (557) replaces its row at the top; the
        // buyer agrees once (559), a second answer is refused.
        [Fact]
        public void DisputeIsAnsweredOnce()
        {
            using (var form = new DisputeManagement.DisputeListForm())
            using (var modal = new ModalWatcher())
            {
                form.CreateControl();
                Click(form, "SearchButton_Click");
                Assert.Equal(1, this.engine.Last<DisputeTaskPage>(558).PageIndex);

                this.handler.Push(558, new DisputeTaskPage
                {
                    PageIndex = 1, PageSize = 20, TotalCount = 2,
                    Tasks = new List<DisputeTask> { new DisputeTask { TaskID = 1, BuyerID = "u1", SelerID = "s" }, new DisputeTask { TaskID = 2, BuyerID = "u1", SelerID = "s" } }
                });
                DataGridView grid = Get<DataGridView>(form, "taskGrid");
                Assert.Equal(2, grid.Rows.Count);
                this.handler.Push(557, new DisputeTask { TaskID = 2, BuyerID = "u1", SelerID = "s", SelerState = DisputeTaskState.Refuse });
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal(DisputeTaskState.Refuse, ((DisputeTask)grid.Rows[0].Tag).SelerState);

                ClickCell(form, "TaskGrid_CellClick", 0, 9);
                Click(form, "AgreeMenuItem_Click");
                DisputeTask answer = this.engine.Last<DisputeTask>(559);
                Assert.Equal(2L, answer.TaskID);
                Assert.Equal(DisputeTaskState.AgreeCancel, answer.BuyerState);
                Click(form, "RefuseMenuItem_Click");
                Assert.Equal(new[] { "S129104" }, modal.Messages);
                Assert.Equal(1, this.engine.Count(559));
            }
        }

        // Task statistics: the seller query (285) carries the room and the chosen platform; the
        // reply fills the grid of the side it names only.
        [Fact]
        public void StatisticsReplyFillsItsSide()
        {
            Powers(UserPower.Admin);
            using (var form = new TaskStatistics.TaskStatisticsForm())
            {
                form.Show();
                Get<ComboBox>(form, "sellerPlatformComboBox").SelectedIndex = 1;
                Click(form, "SellerQueryButton_Click");
                TongJiRecvAndSendTasksPacket asked = this.engine.Last<TongJiRecvAndSendTasksPacket>(285);
                Assert.False(asked.IsBuyer);
                Assert.Equal("r1", asked.RoomID);
                Assert.Equal(TaskPlatform.JingDong, asked.TaskPlatform);

                this.handler.Push(285, new TongJiRecvAndSendTasksPacket { IsBuyer = false, Results = new List<TongJiRSTP> { new TongJiRSTP { UserID = "x", Count = 3 } } });
                DataGridView sellers = Get<DataGridView>(form, "sellerGrid");
                Assert.Equal(1, sellers.Rows.Count);
                Assert.Equal("x", sellers.Rows[0].Cells[0].Value);
                Assert.Equal("3", sellers.Rows[0].Cells[1].Value);
                Assert.Equal(0, Get<DataGridView>(form, "buyerGrid").Rows.Count);
            }
        }

        // User powers: the list asks 203 (send-task managers) and shows that kind of page only;
        // removing needs a manager (215); the edit dialog shows the user's powers ticked, lets the
        // operator change only those he manages, and sends the change on 204.
        [Fact]
        public void UserPowersAreListedRemovedAndEdited()
        {
            Powers(UserPower.SendTask);
            using (var form = new UserPowerManagement.UserPowerForm())
            using (var modal = new ModalWatcher())
            {
                form.CreateControl();
                Click(form, "searchButton_Click");
                Assert.Equal(UPISeachType.SendTaskMgr, this.engine.Last<UserPowerInfoPage>(203).UPISeachType);

                var target = new UserPowerInfo { AutoID = 70, UserID = "m1", RoomID = "r1", UserPower = UserPower.SendTask };
                var page = new UserPowerInfoPage { UPISeachType = UPISeachType.SendTaskMgr, PageIndex = 1, PageSize = 20, TotalCount = 2, UserPowerInfos = new List<UserPowerInfo> { target, new UserPowerInfo { UserID = "m2" } } };
                page.UPISeachType = (UPISeachType)99;
                this.handler.Push(203, page);
                DataGridView grid = Get<DataGridView>(form, "powerGrid");
                Assert.Equal(0, grid.Rows.Count);
                page.UPISeachType = UPISeachType.SendTaskMgr;
                this.handler.Push(203, page);
                Assert.Equal(2, grid.Rows.Count);

                ClickCell(form, "powerGrid_CellClick", 0, 6);
                Click(form, "toolStripMenuItem2_Click");
                Assert.Equal(new[] { "S40160" }, modal.Messages);
                Assert.Equal(0, this.engine.Count(215));

                Powers(UserPower.ManagerSendTask);
                this.engine.Replies[204] = System.Text.Encoding.UTF8.GetBytes("done");
                bool enabled = false, ticked = false, rechargeEnabled = true, answered = false;
                modal.Answer = dialog =>
                {
                    if (!answered)
                    {
                        answered = true;
                        enabled = Get<CheckBox>(dialog, "sendTaskCheckBox").Enabled;
                        ticked = Get<CheckBox>(dialog, "sendTaskCheckBox").Checked;
                        rechargeEnabled = Get<CheckBox>(dialog, "rechargeCheckBox").Enabled;
                        Get<Control>(dialog, "remarkTextBox").Text = "why";
                        using (var inner = new ModalWatcher())
                        {
                            Click(dialog, "OkButtonClick");
                            Assert.Equal(new[] { "done" }, inner.Messages);
                        }
                    }
                    return DialogResult.None;
                };
                Click(form, "toolStripMenuItem3_Click");
                Assert.True(enabled);
                Assert.True(ticked);
                Assert.False(rechargeEnabled);
                ChangeUserPowserPacket change = this.engine.LastQuery<ChangeUserPowserPacket>(204);
                Assert.Equal(70L, change.UPID);
                Assert.Equal("why", change.Remark);
                Assert.True(change.UserPower.HasFlag(UserPower.SendTask));

                Click(form, "toolStripMenuItem2_Click");
                Assert.Equal("m1", System.Text.Encoding.UTF8.GetString(this.engine.SentMessages.FindLast(m => m.Type == 215).Body));
                Assert.Equal(1, grid.Rows.Count);
            }
        }

        // Editing a user's powers and pressing OK without a change sends back exactly the powers
        // he held: each box starts from its own power (not-send-advance apart from send-task, and
        // the advance-receive, JD and LL boxes too).
        [Fact]
        public void UserPowerEditKeepsUntouchedPowers()
        {
            Powers(UserPower.ManagerSendTask | UserPower.ManagerRecvTask);
            this.engine.Replies[204] = System.Text.Encoding.UTF8.GetBytes("done");
            UserPower rest = UserPower.RecvAdvanceTask | UserPower.RecvJD | UserPower.SendJD | UserPower.RecvLL | UserPower.SendLL;
            foreach (UserPower held in new[] { UserPower.SendTask, UserPower.NotSendAdvanceTask, rest })
            {
                using (var form = new UserPowerManagement.UserPowerForm())
                using (var modal = new ModalWatcher())
                {
                    form.CreateControl();
                    Click(form, "searchButton_Click");
                    var target = new UserPowerInfo { AutoID = 70, UserID = "m1", RoomID = "r1", UserPower = held };
                    this.handler.Push(203, new UserPowerInfoPage { UPISeachType = UPISeachType.SendTaskMgr, PageIndex = 1, PageSize = 20, TotalCount = 1, UserPowerInfos = new List<UserPowerInfo> { target } });
                    ClickCell(form, "powerGrid_CellClick", 0, 6);
                    modal.Answer = dialog =>
                    {
                        Get<Control>(dialog, "remarkTextBox").Text = "why";
                        using (new ModalWatcher())
                        {
                            Click(dialog, "OkButtonClick");
                        }
                        return DialogResult.None;
                    };
                    Click(form, "toolStripMenuItem3_Click");
                    Assert.Equal(held, this.engine.LastQuery<ChangeUserPowserPacket>(204).UserPower);
                }
            }
        }

        /// <summary>One of the three admin lists: asked on its code, filled by the reply, an entry removed on its code.</summary>
        private void ListRemovesAnEntry<TPage>(Control list, string search, int pageCode, TPage page, string grid, string cellClick, int column, string remove, int removeCode)
        {
            list.CreateControl();
            int asked = this.engine.Count(pageCode);
            Click(list, search);
            Assert.Equal(asked + 1, this.engine.Count(pageCode));
            this.handler.Push(pageCode, page);
            DataGridView rows = Get<DataGridView>(list, grid);
            Assert.Equal(2, rows.Rows.Count);
            ClickCell(list, cellClick, 0, column);
            Click(list, remove);
            Assert.Equal("x1", System.Text.Encoding.UTF8.GetString(this.engine.SentMessages.FindLast(m => m.Type == removeCode).Body));
            Assert.Equal(1, rows.Rows.Count);
        }

        // The white, black and flagged-buyer lists: each asks its page, lists the reply and lets
        // a manager remove an entry (white 217/211, black 216/212, flagged 210/212); a non-manager is refused.
        [Fact]
        public void AdminListsRemoveEntries()
        {
            Powers(UserPower.SendTask);
            using (var white = new UserWhiteListView.UserWhiteListControl())
            using (var black = new BlackListUi.BlackListControl())
            using (var flagged = new HelperLibrary.UserAlarmListControl())
            using (var modal = new ModalWatcher())
            {
                white.CreateControl();
                Click(white, "btnGet_Click");
                this.handler.Push(217, new UserWhiteListPage { PageIndex = 1, PageSize = 20, TotalCount = 1, UserWhiteLists = new List<UserWhiteList> { new UserWhiteList { UserID = "x1" } } });
                ClickCell(white, "dataGridView1_CellClick", 0, 3);
                Click(white, "removeMenuItem_Click");
                Assert.Equal(new[] { "S40160" }, modal.Messages);
                Assert.Equal(0, this.engine.Count(211));

                Powers(UserPower.ManagerMgr);
                ListRemovesAnEntry(white, "btnGet_Click", 217, new UserWhiteListPage { PageIndex = 1, PageSize = 20, TotalCount = 2, UserWhiteLists = new List<UserWhiteList> { new UserWhiteList { UserID = "x1" }, new UserWhiteList { UserID = "x2" } } }, "dataGridView1", "dataGridView1_CellClick", 3, "removeMenuItem_Click", 211);
                ListRemovesAnEntry(black, "OnSearchClick", 216, new UserBlackListPage { PageIndex = 1, PageSize = 20, TotalCount = 2, UserBlackLists = new List<UserBlackList> { new UserBlackList { UserID = "x1" }, new UserBlackList { UserID = "x2" } } }, "grid", "OnCellClick", 3, "OnRemoveClick", 212);
                ListRemovesAnEntry(flagged, "btnSearch_Click", 210, new UserAlarmListPage { PageIndex = 1, PageSize = 20, TotalCount = 2, UserAlarmLists = new List<UserAlarmList> { new UserAlarmList { UserID = "x1" }, new UserAlarmList { UserID = "x2", ZhongPing = 1, ChaPing = 2 } } }, "dataGridView1", "dataGridView1_CellClick", 6, "mnuRemove_Click", 212);
                // The buyer left shows each count under its own column.
                DataGridViewRow left = Get<DataGridView>(flagged, "dataGridView1").Rows[0];
                Assert.Equal("1", left.Cells[Get<DataGridViewColumn>(flagged, "colZhongPing").Index].Value);
                Assert.Equal("2", left.Cells[Get<DataGridViewColumn>(flagged, "colChaPing").Index].Value);
            }
        }

        // The operation log (201) shows only the user's own kind of page; the cash-back logs ask
        // only when the room rank allows: own log (576) for any member, room log (577) for a sub-admin up.
        [Fact]
        public void LogViewsFollowRankAndKind()
        {
            Powers(UserPower.None);
            using (var ops = new UserOpLogViews.UserOpLogForm())
            using (var own = new FcLogReports.FcLogReportForm())
            using (var room = new RoomLogView.RoomFCLogForm())
            {
                ops.CreateControl();
                own.CreateControl();
                room.CreateControl();
                Click(ops, "SearchButton_Click");
                Assert.False(this.engine.Last<UserOpLogPage>(201).IsMgr);
                var logs = new List<UserOPLog> { new UserOPLog { UserID = "a" } };
                this.handler.Push(201, new UserOpLogPage { IsMgr = true, PageIndex = 1, PageSize = 20, TotalCount = 1, UserOPLogs = logs });
                Assert.Equal(0, Get<DataGridView>(ops, "logGrid").Rows.Count);
                this.handler.Push(201, new UserOpLogPage { IsMgr = false, PageIndex = 1, PageSize = 20, TotalCount = 1, UserOPLogs = logs });
                Assert.Equal(1, Get<DataGridView>(ops, "logGrid").Rows.Count);

                this.user.CurrentBelongRoom.MemberVip = MemberVIP.None;
                Click(own, "skinButton3_Click");
                this.user.CurrentBelongRoom.MemberVip = MemberVIP.SubMgr;
                Click(room, "QueryButton_Click");
                Assert.Equal(0, this.engine.Count(576) + this.engine.Count(577));

                Click(own, "skinButton3_Click");
                Assert.Equal("u1", this.engine.Last<UserFCLogPage>(576).UserID);
                this.user.CurrentBelongRoom.MemberVip = MemberVIP.SubAdmin;
                Click(room, "QueryButton_Click");
                Assert.Equal("r1", this.engine.Last<RoomFCLogPage>(577).RoomID);
            }
        }

        // The helper counts: the query asks 580 for the user; the reply fills the grid and paging.
        [Fact]
        public void HelperCountsArePaged()
        {
            using (var form = new DouInfoDashboard.DouInfoForm())
            {
                form.CreateControl();
                Click(form, "OnGetInfoClick");
                Assert.Equal("u1", this.engine.Last<HelperDouInfoPage>(580).UserID);
                this.handler.Push(580, new HelperDouInfoPage { PageIndex = 1, PageSize = 1, TotalCount = 2, HelperDouLogs = new List<HelperDouLog> { new HelperDouLog { ToUserID = "t", DouCount = 4 } } });
                DataGridView grid = Get<DataGridView>(form, "contentView");
                Assert.Equal("4", grid.Rows[0].Cells[1].Value);
                Assert.True(Get<Control>(form, "nextButton").Enabled);
                Click(form, "OnNextClick");
                Assert.Equal(2, this.engine.Last<HelperDouInfoPage>(580).PageIndex);
            }
        }

        // The game account: an unbound account shows the bind panel; binding sends 189 and then
        // shows the account; publishing points is capped by the user's points and asks 587.
        [Fact]
        public void GameAccountIsBoundAndPointsPublished()
        {
            this.handler.AccountInfo = new AccountInfo { UserID = "u1", FabuPoint = 5 };
            var panel = new GameLobby.GameRoomPanel();
            using (var modal = new ModalWatcher())
            using (Host(panel))
            {
                this.engine.Reply(586, new GameInfo { GIErrorType = GIErrorType.AccountExsit });
                panel.LoadGameInfo();
                Assert.True(Get<Control>(panel, "pnlBind").Visible);
                Assert.False(Get<Control>(panel, "pnlMain").Visible);

                Get<Control>(panel, "tbxGameAccount").Text = "g1";
                Get<Control>(panel, "tbxGamePassword").Text = "pw";
                this.engine.Replies[189] = BitConverter.GetBytes(true);
                this.engine.Reply(586, new GameInfo { GameAccount = "g1", Score = 7 });
                Click(panel, "btnBind_Click");
                Assert.Equal("g1", this.engine.LastQuery<GameInfo>(189).GameAccount);
                Assert.True(Get<Control>(panel, "pnlMain").Visible);
                Assert.Equal("g1", Get<Control>(panel, "lblAccount").Text);

                this.engine.Replies[587] = BitConverter.GetBytes(true);
                Get<Control>(panel, "tbxPublishCount").Text = "6";
                Click(panel, "btnPublish_Click");
                Assert.False(this.engine.Queries.Contains(587));
                Get<Control>(panel, "tbxPublishCount").Text = "5";
                Click(panel, "btnPublish_Click");
                Assert.Equal(5, BitConverter.ToInt32(this.engine.QueryBodies.FindLast(q => q.Type == 587).Body, 0));
                Assert.Equal(new[] { "S129510", "S129384", "S129338" }, modal.Messages);
            }
        }

        // The card hall: the room list (258), entering a room (191) when the points cover its
        // minimum, its tables (250), a seat click asks to sit (251), and the answer opens the table window.
        // The refresh button's list (190, 258) replaces the rooms.
        [Fact]
        public void CardHallSeatsThePlayerAtATable()
        {
            this.user.CurrentBelongRoom = new UserBelongRoom { RoomID = "r1", UserID = "u1", MemberVip = MemberVIP.Guest };
            this.handler.AccountInfo = new AccountInfo { UserID = "u1", FabuPoint = 20 };
            using (var hall = new DouDizhuTable.GameRoomControl())
            using (var modal = new ModalWatcher())
            {
                try
                {
                    hall.CreateControl();
                    var rooms = new List<DDZRoom> { new DDZRoom { DDZRoomID = "d1", DDZRoomType = DDZRoomType.DDZ100, PeopleCount = 3 }, new DDZRoom { DDZRoomID = "d2", DDZRoomType = DDZRoomType.DDZ20, PeopleCount = 3 } };
                    this.handler.Push(258, rooms);
                    Set(hall, "m_SelectedRoom", Get<ESBasic.ObjectManagement.Managers.ObjectManager<string, DDZRoom>>(hall, "m_DDZRoomManager").Get("d1"));
                    Click(hall, "EnterRoomMenuItem_Click");
                    Assert.Equal(0, this.engine.Count(191));
                    Set(hall, "m_SelectedRoom", Get<ESBasic.ObjectManagement.Managers.ObjectManager<string, DDZRoom>>(hall, "m_DDZRoomManager").Get("d2"));
                    Click(hall, "EnterRoomMenuItem_Click");
                    Assert.Equal("d2", System.Text.Encoding.UTF8.GetString(this.engine.SentMessages.FindLast(m => m.Type == 191).Body));

                    this.handler.Push(250, new List<DDZZhuoItem> { new DDZZhuoItem { DDZRoomID = "d2", ZhuoIndex = 4, DDZUserItems = new List<DDZUserItem>() } });
                    var tables = Get<ItemList.ItemListView>(hall, "DDZRoomDataGridView");
                    Assert.Single(tables.GetItems());
                    tables.SetClickTarget(tables.GetItems()[0].GetItems()[1]);
                    JionOrExitHSZhuoPacket sit = this.engine.Last<JionOrExitHSZhuoPacket>(251);
                    Assert.Equal("d2", sit.HSRoomID);
                    Assert.Equal(4, sit.ZhuoIndex);
                    Assert.Equal(1, sit.SeatIndex);

                    this.handler.Push(251, new JionOrExitDDZZhuoResultPacket { DDZRoomID = "d2", IsOK = true, DDZUserItems = new List<DDZUserItem> { new DDZUserItem { UserID = "u1", SeatIndex = 1 } } });
                    Assert.IsType<App.Ui.MainForm>(this.handler.PendingForm);
                    Assert.Equal(new[] { "发布积分不足" }, modal.Messages);

                    // The refresh button asks the list again (190); the new list replaces the rooms shown.
                    Click(hall, "RefreshButton_Click");
                    Assert.Equal(0, BitConverter.ToInt32(this.engine.SentMessages.FindLast(m => m.Type == 190).Body, 0));
                    this.handler.Push(258, new List<DDZRoom> { new DDZRoom { DDZRoomID = "d3", DDZRoomType = DDZRoomType.DDZ20, PeopleCount = 3 } });
                    var tree = Get<ColorControls.ColorListBox>(hall, "m_TreeListView");
                    Assert.Equal(new[] { "d3" }, tree.Items[0].Children.Cast<MemberModels.TaskNode>().SelectMany(t => t.Children.Cast<MemberModels.TaskNode>()).Select(n => ((DDZRoom)n.GetTag()).DDZRoomID).ToArray());
                    Assert.Null(Get<ESBasic.ObjectManagement.Managers.ObjectManager<string, DDZRoom>>(hall, "m_DDZRoomManager").Get("d1"));
                }
                finally
                {
                    if (this.handler.PendingForm is Form) ((Form)this.handler.PendingForm).Dispose();
                }
            }
        }

        // The task hall asks a page of released tasks (566) filtered by the levels ticked (one
        // bit each, none ticked meaning every level), device, pay method and platform.
        [Fact]
        public void TaskHallAsksTheTickedLevels()
        {
            using (var hall = new App.TaskRows.CallForwarders())
            {
                hall.SetPlatform(TaskPlatform.JingDong);
                Click(hall, "ResetToFirstPage");
                Assert.Equal((AccountLevel)65535, this.engine.Last<ReleasedTaskPage>(566).AccountLevel);
                var levels = Get<ZenroNex.Controls.Combox.CheckBoxComboBox>(hall, "comboItemsSource");
                levels.CheckBoxItems[0].Checked = true;
                levels.CheckBoxItems[2].Checked = true;
                Get<ComboBox>(hall, "amountBox").SelectedIndex = 1;
                Get<ComboBox>(hall, "channelBox").SelectedIndex = 1;
                Click(hall, "OnNextPage");
                ReleasedTaskPage asked = this.engine.Last<ReleasedTaskPage>(566);
                Assert.Equal(AccountLevel.None | AccountLevel.Two, asked.AccountLevel);
                Assert.Equal(TaskEquipment.Phone, asked.TaskEquipment);
                Assert.Equal(TaskPayMethods.Advance, asked.TaskPayMethods);
                Assert.Equal(TaskPlatform.JingDong, asked.TaskPlatform);
                Assert.Equal(2, asked.PageIndex);
                Assert.Equal("u1", asked.UserID);
            }
        }

        // The task hall as the main window's tab panel holds it: each platform's panel asks the
        // first page (566) of its platform when first shown; that platform's reply fills only its
        // grid, with the open tasks priced by their group; the paging buttons step from the page shown.
        [Fact]
        public void TaskHallShowsItsPlatformsPageAndPages()
        {
            PriceGroup();
            var tabs = new TabPagesLayout.TabbedWorkspacePanel { Dock = DockStyle.Fill };
            using (Host(tabs))
            {
                ReleasedTaskPage asked = this.engine.Last<ReleasedTaskPage>(566);
                Assert.Equal(TaskPlatform.Taobao, asked.TaskPlatform);
                Assert.Equal(1, asked.PageIndex);
                Assert.Equal("u1", asked.UserID);
                Get<TabControl>(tabs, "tabControl").SelectedTab = Get<TabPage>(tabs, "jingDongTabPage");
                Application.DoEvents();
                Assert.Equal(TaskPlatform.JingDong, this.engine.Last<ReleasedTaskPage>(566).TaskPlatform);

                var open = new ReleaseTask { TaskID = 5, CreatorID = "s1", BuyersCount = 2, TakeOver = 1, Money = 0, PeiceGroupID = 7, AccountLevel = AccountLevel.None, TaskPlatform = TaskPlatform.JingDong };
                var full = new ReleaseTask { TaskID = 6, CreatorID = "s1", BuyersCount = 2, TakeOver = 2, TaskPlatform = TaskPlatform.JingDong };
                this.handler.Push(566, new ReleasedTaskPage { TaskPlatform = TaskPlatform.JingDong, PageIndex = 1, PageSize = 2, TotalCount = 3, ReleaseTasks = new List<ReleaseTask> { open, full } });
                var panel = Get<App.TaskRows.CallForwarders>(tabs, "jingDongPanel");
                DataGridView grid = Get<DataGridView>(panel, "rowSource");
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal(5L, ((ReleaseTask)grid.Rows[0].Tag).TaskID);
                Assert.Equal("1", grid.Rows[0].Cells[4].Value);
                Assert.Equal("S132138", grid.Rows[0].Cells[9].Value);
                Assert.Equal(0, Get<DataGridView>(Get<object>(tabs, "taobaoPanel"), "rowSource").Rows.Count);

                Button previous = Get<Button>(panel, "pageNavControl"), next = Get<Button>(panel, "nextPageButton");
                Assert.False(previous.Enabled);
                next.PerformClick();
                Assert.Equal(2, this.engine.Last<ReleasedTaskPage>(566).PageIndex);
                this.handler.Push(566, new ReleasedTaskPage { TaskPlatform = TaskPlatform.JingDong, PageIndex = 2, PageSize = 2, TotalCount = 3, ReleaseTasks = new List<ReleaseTask> { full } });
                Assert.Equal(0, grid.Rows.Count);
                Assert.False(next.Enabled);
                previous.PerformClick();
                ReleasedTaskPage back = this.engine.Last<ReleasedTaskPage>(566);
                Assert.Equal(1, back.PageIndex);
                Assert.Equal(TaskPlatform.JingDong, back.TaskPlatform);
            }
        }

        // What the hall keeps: not the own list (IsMy) nor another platform's page; a pushed
        // task (14) of its platform and a red packet (38) come on top; a change (36) that fills a
        // task and a red packet fully taken take their rows away.
        [Fact]
        public void TaskHallKeepsOnlyOpenTasksOfItsPlatform()
        {
            PriceGroup();
            using (var hall = new App.TaskRows.CallForwarders())
            {
                hall.SetPlatform(TaskPlatform.Taobao);
                DataGridView grid = Get<DataGridView>(hall, "rowSource");
                var tasks = new List<ReleaseTask> { new ReleaseTask { TaskID = 4, BuyersCount = 1, PeiceGroupID = 7 } };
                this.handler.Push(566, new ReleasedTaskPage { IsMy = true, PageIndex = 1, PageSize = 5, TotalCount = 1, ReleaseTasks = tasks });
                this.handler.Push(566, new ReleasedTaskPage { TaskPlatform = TaskPlatform.JingDong, PageIndex = 1, PageSize = 5, TotalCount = 1, ReleaseTasks = tasks });
                Assert.Equal(0, grid.Rows.Count);

                this.handler.Push(14, new ReleaseTask { TaskID = 5, BuyersCount = 2, PeiceGroupID = 7 }, "g1");
                this.handler.Push(14, new ReleaseTask { TaskID = 6, BuyersCount = 2, PeiceGroupID = 7, TaskPlatform = TaskPlatform.JingDong }, "g1");
                this.handler.Push(38, new HongBaoTask { AutoID = 12, TotalCount = 3, TakeOver = 1 }, "g1");
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal(12L, ((HongBaoTask)grid.Rows[0].Tag).AutoID);
                Assert.Equal(5L, ((ReleaseTask)grid.Rows[1].Tag).TaskID);

                this.handler.Push(36, new ReleaseTaskChanged { TaskID = 5, TakeOver = 2, BuyerCount = 2 }, "g1");
                Assert.Equal(1, grid.Rows.Count);
                this.handler.Push(38, new HongBaoTask { AutoID = 12, TotalCount = 3, TakeOver = 3 }, "g1");
                Assert.Equal(0, grid.Rows.Count);
            }
        }

        // A grab of a released task: the seller gets the pushed request (569) in a window whose
        // Agree goes back on 569; the buyer's answer closes the buyer's window and tells him.
        [Fact]
        public void ReleasedTaskGrabIsAnswered()
        {
            using (var modal = new ModalWatcher())
            {
                this.handler.Push(569, new GrabTaskPacket { BuyerID = "b1", SelerID = "u1", TaskID = 9, State = GrabTaskState.Request });
                TaskGrab.Ui.GrabTaskForm window = Open<TaskGrab.Ui.GrabTaskForm>();
                Assert.Equal(9L, window.GetCurrentTaskPacket().TaskID);
                Click(window, "OnAgreeClick");
                GrabTaskPacket answer = this.engine.Last<GrabTaskPacket>(569);
                Assert.Equal(GrabTaskState.Agree, answer.State);
                Assert.Equal("b1", answer.BuyerID);
                Assert.Null(Open<TaskGrab.Ui.GrabTaskForm>());

                var mine = new TaskGrab.Ui.GrabTaskForm();
                mine.SetCurrentTaskPacket(new GrabTaskPacket { BuyerID = "u1", SelerID = "s1", TaskID = 3, State = GrabTaskState.Request });
                TaskGrabber.FormManager2.GetInstance().TrackForm(mine);
                var next = new TaskGrab.Ui.GrabTaskForm();
                next.SetCurrentTaskPacket(new GrabTaskPacket { BuyerID = "u1", SelerID = "s1", TaskID = 4, State = GrabTaskState.Request });
                TaskGrabber.FormManager2.GetInstance().TrackForm(next);
                this.handler.Push(569, new GrabTaskPacket { BuyerID = "u1", SelerID = "s1", TaskID = 3, State = GrabTaskState.Reject });
                Assert.True(mine.IsDisposed || !mine.Visible);
                Assert.True(next.IsDisposed || !next.Visible);
                Assert.Equal(new[] { "S48484" }, modal.Messages);
            }
        }

        /// <summary>The task hall with one row on its grid, built by its own row builder.</summary>
        private static App.TaskRows.CallForwarders HallWithRow(object task)
        {
            var hall = new App.TaskRows.CallForwarders();
            string builder = task is HongBaoTask ? "BuildHongBaoRow" : "BuildReleaseRow";
            Get<DataGridView>(hall, "rowSource").Rows.Add((DataGridViewRow)Call(hall, builder, task));
            return hall;
        }

        /// <summary>Types the user's password "pw" into the panel's password dialog.</summary>
        private static DialogResult EnterPassword(Form dialog)
        {
            SetText(dialog, "PasswordInput", "pw");
            Click(dialog, "Btn_Ok_Click");
            return DialogResult.OK;
        }

        // 34 and 36: the grab cell (column 9) of a released-task row asks the password, then offers
        // only the local Taobao accounts that meet the task's lowest level (Three: score 41), its day
        // limit and its seller rule; the request (569) carries the task, its seller and the chosen
        // account, and the buyer's grab window opens with it. The task's own seller and a buyer from
        // outside the task's area are refused before any request.
        [Fact]
        public void ReleasedTaskIsGrabbedWithAChosenLocalAccount()
        {
            SetStatic(typeof(ClientCore.ClientState), "localAccounts", new List<LocalTBAccount>
            {
                new LocalTBAccount { Account = "low", Rate = 40 },
                new LocalTBAccount { Account = "good", Rate = 50, DayTasks = 2, WeekTasks = 5 },
                new LocalTBAccount { Account = "busy", Rate = 50, DayTasks = 3 },
                new LocalTBAccount { Account = "seller", Rate = 50, IsSeler = true },
            });
            this.user.PasswordMD5 = "pw";
            this.user.LoginCountry = "AAA-1";
            this.user.CurrentBelongRoom = new UserBelongRoom { RoomID = "r1", UserID = "u1", MemberVip = MemberVIP.Member };
            this.handler.AccountInfo = new AccountInfo { UserID = "u1", RecvTasks = 4 };
            var task = new ReleaseTask { TaskID = 9, CreatorID = "s1", BuyersCount = 2, Scroe = 20, MaxTasksOfDay = 2, AccountLevel = AccountLevel.Three | AccountLevel.Four, TaskPlatform = TaskPlatform.Taobao };
            task.GroupPrice = new ShareGroupPrices { StrPrices = "1,2,3,4,5,6,7,8,9,10,11" };
            try
            {
                using (var hall = HallWithRow(task))
                using (var modal = new ModalWatcher())
                {
                    var offered = new List<string>();
                    modal.Answer = dialog =>
                    {
                        if (dialog is PasswordDialogs2.PasswordDialog) return EnterPassword(dialog);
                        var labels = new List<Control>();
                        foreach (Control c in dialog.Controls)
                        {
                            if (c.Tag is LocalTBAccount) labels.Add(c);
                        }
                        offered.AddRange(labels.ConvertAll(c => c.Text));
                        Call(dialog, "SkinLblClick", labels[0], EventArgs.Empty);
                        return DialogResult.None;
                    };
                    ClickCell(hall, "HandleCellClick", 0, 9);
                    Assert.Equal(new[] { "good" }, offered);
                    GrabTaskPacket sent = this.engine.Last<GrabTaskPacket>(569);
                    Assert.Equal(GrabTaskState.Request, sent.State);
                    Assert.Equal(9L, sent.TaskID);
                    Assert.Equal("s1", sent.SelerID);
                    Assert.Equal("u1", sent.BuyerID);
                    Assert.Equal(TaskPlatform.Taobao, sent.TaskPlatform);
                    Assert.Equal("good", sent.TBAccount.Account);
                    Assert.Equal(TBAccountLevel.Three, sent.TBAccount.AccountLevel);
                    Assert.Equal(2, sent.TBAccount.DayTasks);
                    Assert.Equal(9L, Open<TaskGrab.Ui.GrabTaskForm>().GetCurrentTaskPacket().TaskID);

                    task.CreatorID = "u1";
                    ClickCell(hall, "HandleCellClick", 0, 9);
                    task.CreatorID = "s1";
                    task.LimitAddress = "BBB";
                    ClickCell(hall, "HandleCellClick", 0, 9);
                    Assert.Equal(new[] { "S132650", "S132672" }, modal.Messages);
                    Assert.Equal(1, this.engine.Count(569));
                }
            }
            finally
            {
                SetStatic(typeof(ClientCore.ClientState), "localAccounts", null);
            }
        }

        // A red packet's grab cell takes it with query 286 carrying its id, and the reply's text
        // is shown; without the account's data the take is refused before any query.
        [Fact]
        public void RedPacketIsTakenByItsId()
        {
            this.user.PasswordMD5 = "pw";
            this.user.CurrentBelongRoom = new UserBelongRoom { RoomID = "r1", UserID = "u1", MemberVip = MemberVIP.Member };
            using (var hall = HallWithRow(new HongBaoTask { AutoID = 12, TotalCount = 3, TakeOver = 1 }))
            using (var modal = new ModalWatcher())
            {
                modal.Answer = EnterPassword;
                ClickCell(hall, "HandleCellClick", 0, 9);
                Assert.False(this.engine.Queries.Contains(286));

                this.handler.AccountInfo = new AccountInfo { UserID = "u1" };
                this.engine.Replies[286] = System.Text.Encoding.UTF8.GetBytes("no 5");
                ClickCell(hall, "HandleCellClick", 0, 9);
                Assert.Equal(12L, BitConverter.ToInt64(this.engine.QueryBodies.FindLast(q => q.Type == 286).Body, 0));
                Assert.Equal(new[] { "S133016", "no 5" }, modal.Messages);
            }
        }
    }
}
