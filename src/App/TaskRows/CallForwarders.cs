using System;
using System.Text;
using VeldeLia.TaskCtrls;
using System.Windows.Forms;
using System.Drawing;
using VeldeLia;
using RoomCommands;

namespace App.TaskRows
{
    partial class CallForwarders : WorkSpace
    {
        /// <summary>
        /// Returns null for a task whose take-over count equals its buyers count, or whose state is
        /// not 0, so callers must skip null rows.
        /// </summary>
        private DataGridViewRow BuildReleaseRow(ReleaseTask TaskReleaseInfo)
        {
            DataGridViewRow dataRow = null;
            if (ReadTakeOver(TaskReleaseInfo) == ReadBuyersCount(TaskReleaseInfo)) return null;
            if (ReadTaskState(TaskReleaseInfo) != 0) return null;

            dataRow = new DataGridViewRow();
            CreateRowCells(dataRow, rowSource);

            // Any exception in here is swallowed and the partly filled row is still returned.
            try
            {
                // The phone colour is set first so that the Advance colour below replaces it for
                // advance-pay tasks.
                if (ReadTaskEquipment(TaskReleaseInfo) == TaskEquipment.Phone)
                    dataRow.DefaultCellStyle.BackColor = Color.FromArgb(117, 158, 212);

                // Cell 1 is set only for Advance, and for LongRange on the four listed platforms;
                // otherwise it keeps what CreateRowCells gave it.
                switch (ReadTaskPayMethods(TaskReleaseInfo))
                {
                    case TaskPayMethods.Advance:
                        dataRow.DefaultCellStyle.BackColor = Color.FromArgb(152, 191, 186);
                        dataRow.Cells[1].Value = ReadShopPrice(TaskReleaseInfo).ToString();
                        break;
                    case TaskPayMethods.LongRange:
                        switch (ReadTaskPlatform(TaskReleaseInfo))
                        {
                            case TaskPlatform.Taobao:
                                dataRow.Cells[1].Value = Resources3.StringTable.GetString(26476);
                                break;
                            case TaskPlatform.JingDong:
                                dataRow.Cells[1].Value = Resources3.StringTable.GetString(26486);
                                break;
                            case TaskPlatform.TBLiuLiang:
                                dataRow.Cells[1].Value = Resources3.StringTable.GetString(26496);
                                break;
                            case TaskPlatform.JDLiuLiang:
                                dataRow.Cells[1].Value = Resources3.StringTable.GetString(26510);
                                break;
                        }
                        break;
                }

                dataRow.Cells[0].Value = ReadGoodsCount(TaskReleaseInfo).ToString();

                // A positive added money is summed in and marked with a suffix, e.g. money 10 plus
                // added 2 shows "12" and the suffix. Without positive money the maximum account
                // money is shown.
                if (ReadMoney(TaskReleaseInfo) > 0)
                {
                    if (ReadAddedMoney(TaskReleaseInfo) > 0)
                        dataRow.Cells[4].Value = (ReadMoney(TaskReleaseInfo) + ReadAddedMoney(TaskReleaseInfo)).ToString() + Resources3.StringTable.GetString(132798);
                    else
                        dataRow.Cells[4].Value = ReadMoney(TaskReleaseInfo).ToString();
                }
                else
                    dataRow.Cells[4].Value = GetMaxAccountMoney(TaskReleaseInfo).ToString();

                // This text reaches the grid only in the non-LiuLiang branch below.
                string info = string.Empty;
                info += GetTaskAccountLevel(TaskReleaseInfo) + Environment.NewLine;
                info += GetTaskRequirement(TaskReleaseInfo);

                string limits = string.Empty;
                // Only the monthly limit ends with a line break, so day and week limits run onto
                // the same line as the next item.
                if (ReadMaxTasksPerDay(TaskReleaseInfo) > 0)
                    limits += string.Format(Resources3.StringTable.GetString(45576), ReadMaxTasksPerDay(TaskReleaseInfo));
                if (ReadMaxTasksPerWeek(TaskReleaseInfo) > 0)
                    limits += string.Format(Resources3.StringTable.GetString(45594), ReadMaxTasksPerWeek(TaskReleaseInfo));
                if (ReadMaxTasksPerMonth(TaskReleaseInfo) > 0)
                    limits += string.Format(Resources3.StringTable.GetString(45612), ReadMaxTasksPerMonth(TaskReleaseInfo)) + Environment.NewLine;
                info += limits;

                // As with the limits, only satisfaction is followed by a line break.
                if (ReadScore(TaskReleaseInfo) > 0)
                    info += string.Format(Resources3.StringTable.GetString(45630), ReadScore(TaskReleaseInfo));
                if (ReadComplaintCount(TaskReleaseInfo) > 0)
                    info += string.Format(Resources3.StringTable.GetString(45652), ReadComplaintCount(TaskReleaseInfo));
                if (ReadSatisfaction(TaskReleaseInfo) > 0)
                    info += string.Format(Resources3.StringTable.GetString(45678), ReadSatisfaction(TaskReleaseInfo)) + Environment.NewLine;

                TaskPlatform platform = ReadTaskPlatform(TaskReleaseInfo);
                if (platform == TaskPlatform.TBLiuLiang || platform == TaskPlatform.JDLiuLiang)
                {
                    // Appends to the value CreateRowCells put in cell 2 rather than replacing it.
                    dataRow.Cells[2].Value = dataRow.Cells[2].Value + (ReadTaskEquipment(TaskReleaseInfo) == TaskEquipment.PC ? Resources3.StringTable.GetString(132818) : Resources3.StringTable.GetString(132804));
                    dataRow.Cells[3].Value = Resources3.StringTable.GetString(132832);
                    dataRow.Cells[5].Value = Resources3.StringTable.GetString(132850);

                    if (ReadMoney(TaskReleaseInfo) > 0)
                    {
                        if (ReadAddedMoney(TaskReleaseInfo) > 0)
                            dataRow.Cells[5].Value = dataRow.Cells[5].Value + (ReadMoney(TaskReleaseInfo) + ReadAddedMoney(TaskReleaseInfo)).ToString() + Resources3.StringTable.GetString(132798);
                        else
                            dataRow.Cells[5].Value = dataRow.Cells[5].Value + ReadMoney(TaskReleaseInfo).ToString() + Resources3.StringTable.GetString(132798);
                    }
                    else
                        dataRow.Cells[5].Value = dataRow.Cells[5].Value + GetMaxAccountMoney(TaskReleaseInfo).ToString();
                }
                else
                {
                    dataRow.Cells[2].Value = dataRow.Cells[2].Value + (ReadTaskEquipment(TaskReleaseInfo) == TaskEquipment.PC ? Resources3.StringTable.GetString(45482) : Resources3.StringTable.GetString(45472));
                    dataRow.Cells[3].Value = GetTaskPayMethodList(TaskReleaseInfo);
                    dataRow.Cells[5].Value = info;
                }

                dataRow.Cells[6].Value = ReadRemark(TaskReleaseInfo);
                dataRow.Cells[7].Value = ReadCreateTime(TaskReleaseInfo).ToString();
                dataRow.Cells[8].Value = GetTaskStateText(TaskReleaseInfo);

                if (ReadTakeOver(TaskReleaseInfo) != ReadBuyersCount(TaskReleaseInfo) && ReadTaskState(TaskReleaseInfo) == 0)
                    dataRow.Cells[9].Value = Resources3.StringTable.GetString(132138);
                else
                    dataRow.Cells[9].Value = Resources3.StringTable.GetString(132196);

                dataRow.Tag = TaskReleaseInfo;
            }
            catch { }
            return dataRow;
        }

        /// <summary>
        /// Returns null once every red packet is taken; unlike release tasks, no state is checked.
        /// </summary>
        private DataGridViewRow BuildHongBaoRow(HongBaoTask hongBaoTask)
        {
            DataGridViewRow dataRow = null;
            if (ReadHongBaoTakeOver(hongBaoTask) == ReadHongBaoTotalCount(hongBaoTask)) return null;

            dataRow = new DataGridViewRow();
            CreateRowCells(dataRow, rowSource);

            try
            {
                dataRow.DefaultCellStyle.BackColor = Color.FromArgb(180, 91, 62);
                dataRow.DefaultCellStyle.ForeColor = Color.White;

                // The two line breaks on each side pad the label vertically in the cell.
                dataRow.Cells[0].Value = Environment.NewLine + Environment.NewLine + Resources3.StringTable.GetString(132868) + Environment.NewLine + Environment.NewLine;
                dataRow.Cells[1].Value = ReadHongBaoType(hongBaoTask) == HBType.PinRenPin ? Resources3.StringTable.GetString(132892) : Resources3.StringTable.GetString(132880);
                dataRow.Cells[2].Value = "";
                dataRow.Cells[3].Value = "";
                dataRow.Cells[4].Value = ReadHongBaoType(hongBaoTask) == HBType.PinRenPin ? Resources3.StringTable.GetString(132892) : Resources3.StringTable.GetString(132880);
                dataRow.Cells[5].Value = string.Empty;
                dataRow.Cells[6].Value = ReadHongBaoRemark(hongBaoTask);
                dataRow.Cells[7].Value = ReadHongBaoCreateTime(hongBaoTask).ToString();
                // The format gets the taken count and then the total count.
                dataRow.Cells[8].Value = string.Format(Resources3.StringTable.GetString(132770), ReadHongBaoTakeOver(hongBaoTask), ReadHongBaoTotalCount(hongBaoTask));

                if (ReadHongBaoTakeOver(hongBaoTask) != ReadHongBaoTotalCount(hongBaoTask))
                    dataRow.Cells[9].Value = Resources3.StringTable.GetString(132788);
                else
                    dataRow.Cells[9].Value = Resources3.StringTable.GetString(132196);

                dataRow.Tag = hongBaoTask;
            }
            catch { }
            return dataRow;
        }

        /// <summary>
        /// True only when every flag of b is set in a; a zero b is always satisfied.
        /// </summary>
        private bool HasRequirement(TaskRequrie a, TaskRequrie b)
        {
            return (a & b) == b;
        }

        public RoomCommandHandler Account
        {
            get
            {
                // The cast throws InvalidCastException if the publisher instance is not a
                // RoomCommandHandler.
                return (RoomCommandHandler)GetPublisherInstance();
            }
        }

        public VeldeLia.TBUser User
        {
            get
            {
                // Reads Account on every access, so each call repeats both casts.
                return (VeldeLia.TBUser)GetPublisherSummary(Account);
            }
        }

        private void ResetToFirstPage(object sender, EventArgs e)
        {
            // currentPage is reset before the request, so it reads 1 even if the request fails.
            this.currentPage = 1;
            SubmitTask(1);
        }

        /// <summary>
        /// Above page 1, currentPage is not changed here. On page 1 or below it is clamped to 1 and
        /// the navigation control is disabled instead of requesting a page.
        /// </summary>
        private void OnPreviousPage(object sender, EventArgs e)
        {
            if (currentPage > 1)
            {
                SubmitTask(currentPage - 1);
                return;
            }
            currentPage = 1;
            SetControlEnabled(pageNavControl, false);
        }

        /// <summary>
        /// No upper bound is checked here; the next page is always requested.
        /// </summary>
        private void OnNextPage(object sender, EventArgs e)
        {
            this.SubmitTask(currentPage + 1);
        }


        // The controls its code names (made in CallForwarders.Setup.cs) and its state.
        private DataGridView rowSource;
        private ZenroNex.Controls.Combox.CheckBoxComboBox comboItemsSource;
        private ComboBox amountBox;
        private ComboBox channelBox;
        private Button pageNavControl;
        private bool isBusy;
        private int currentPage;
        private TaskPlatform platform;

        public void SetPlatform(TaskPlatform value)
        {
            this.platform = value;
        }

        private TaskPlatform GetPlatform()
        {
            return this.platform;
        }

        /// <summary>
        /// Grabs a released task as the "other" task hall grabs its own (ReleaseTaskPanel): the
        /// panel's password and the checks, then a local Taobao account that meets the task's
        /// lowest level, score, task limits and seller rule; the request goes out on 569 and the
        /// grab window is given the same packet.
        /// </summary>
        private void GrabTask(ReleaseTask task)
        {
            if (IsTextEmpty(GetUserPasswordHash(User)))
            {
                ShowMessage(Resources3.StringTable.GetString(132906));
                return;
            }
            if (!isBusy)
            {
                PasswordDialogs2.PasswordDialog f = new PasswordDialogs2.PasswordDialog();
                isBusy = ShowFormDialog(f) == DialogResult.OK && !IsTextEmpty(ReadProviderValue(f)) && AreStringsEqual(GetUserPasswordHash(User), ReadProviderValue(f));
            }
            string message = null;
            string country = User.LoginCountry;
            if (!isBusy) message = Resources3.StringTable.GetString(132950);
            else if (task.TaskState != ReleaseTaskState.Normal || task.TakeOver == task.BuyersCount) message = Resources3.StringTable.GetString(132404);
            else if (GetAccountInfo(Account) == null) message = Resources3.StringTable.GetString(133016);
            else if (GetCurrentBelongRoom(User) == null) message = Resources3.StringTable.GetString(132474);
            else if (task.CreatorID == User.UserID) message = Resources3.StringTable.GetString(132650);
            else if (!string.IsNullOrEmpty(task.LimitAddress) && !string.IsNullOrEmpty(country) && country.Length > 3 && !task.LimitAddress.Contains(country.Substring(0, 3))) message = Resources3.StringTable.GetString(132672);
            if (message != null)
            {
                ShowMessage(message);
                return;
            }

            AccountLevelViews.AccountListForm form = new AccountLevelViews.AccountListForm();
            // Every level of the mask is allowed, so the lowest one (its lowest bit) sets the least score.
            form.Score = Math.Max(task.Scroe, form.GetLevelThreshold(task.AccountLevel & (AccountLevel)(-(int)task.AccountLevel)));
            form.DayLimit = task.MaxTasksOfDay;
            form.WeekLimit = task.MaxTasksOfWeek;
            form.MonthLimit = task.MaxTasksOfMonth;
            form.IncludeSellers = task.IsAllowSeler;
            if (ShowFormDialog(form) != DialogResult.OK)
            {
                return;
            }
            LocalTBAccount chosen = ClientCore.ClientState.GetLocalAccounts().Find(a => a.Account == form.SelectedLabelText);
            AccountInfo info = (AccountInfo)GetAccountInfo(Account);

            GrabTaskPacket packet = new GrabTaskPacket();
            packet.BuyerID = User.UserID;
            packet.SelerID = task.CreatorID;
            packet.TaskID = task.TaskID;
            packet.State = GrabTaskState.Request;
            packet.LoginCountry = country;
            packet.Manyidu = info.GetManyiDu();
            packet.RecvTasks = info.RecvTasks;
            packet.TaskPlatform = task.TaskPlatform;
            packet.TBAccount = new TBAccount { Account = chosen.Account, Rate = chosen.Rate, AccountLevel = chosen.GetLevel(), DayTasks = chosen.DayTasks, WeekTasks = chosen.WeekTasks, MonthTask = chosen.MonthTask };
            Account.SendSerialized(typeof(GrabTaskPacket), packet, 569);

            TaskGrab.Ui.GrabTaskForm grabForm = new TaskGrab.Ui.GrabTaskForm();
            grabForm.SetCurrentTaskPacket(packet);
            TaskGrabber.FormManager2.GetInstance().TrackForm(grabForm);
        }

        /// <summary>
        /// Takes a red packet: the handler's query 286 sends the packet's id and answers with the
        /// text to show (empty without a reply).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FindAccountRecord(object handler, long hongBaoId)
        {
            return ((RoomCommandHandler)handler).GetNameById(hongBaoId);
        }

        /// <summary>The highest fee among the account levels set in the task's level mask.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static decimal GetMaxAccountMoney(object task)
        {
            ReleaseTask t = (ReleaseTask)task;
            decimal max = 0;
            for (int i = 0; i < 16; i++)
            {
                AccountLevel level = (AccountLevel)(1 << i);
                if ((t.AccountLevel & level) == level)
                {
                    max = Math.Max(max, t.GetNeedMoney(level));
                }
            }
            return max;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPublisherInstance()
        {
            return RoomCommandHandler.GetInstance();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPublisherSummary(object handler)
        {
            return ((RoomCommandHandler)handler).GetCurrentUser();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAccountInfo(object handler)
        {
            return ((RoomCommandHandler)handler).AccountInfo;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PublishTask(object handler, int pageIndex, AccountLevel level, TaskEquipment equipment, TaskPayMethods payMethod, TaskPlatform platform)
        {
            ((RoomCommandHandler)handler).PublishTask(pageIndex, level, equipment, payMethod, platform);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUserPasswordHash(object user)
        {
            return ((TBUser)user).PasswordMD5;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentBelongRoom(object user)
        {
            return ((TBUser)user).CurrentBelongRoom;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReadProviderValue(object dialog)
        {
            return ((PasswordDialogs2.PasswordDialog)dialog).Password;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object form)
        {
            return ((Form)form).ShowDialog();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsTextEmpty(object text)
        {
            return string.IsNullOrEmpty((string)text);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object a, object b)
        {
            return (string)a == (string)b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShowMessage(object text)
        {
            MessageBox.Show((string)text);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCheckBoxItems(object comboBox)
        {
            return ((ZenroNex.Controls.Combox.CheckBoxComboBox)comboBox).CheckBoxItems;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int CountCheckBoxItems(object items)
        {
            return ((System.Collections.Generic.List<ZenroNex.Controls.Combox.CheckBoxComboBoxItem>)items).Count;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsChecked(object item)
        {
            return ((CheckBox)item).Checked;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetSelectedIndex(object comboBox)
        {
            return ((ComboBox)comboBox).SelectedIndex;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlEnabled(object control, bool enabled)
        {
            ((Control)control).Enabled = enabled;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridRows(object grid)
        {
            return ((DataGridView)grid).Rows;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int CountGridRows(object rows)
        {
            return ((DataGridViewRowCollection)rows).Count;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridRowAt(object rows, int index)
        {
            return ((DataGridViewRowCollection)rows)[index];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBandTag(object band)
        {
            return ((DataGridViewBand)band).Tag;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CreateRowCells(object row, object grid)
        {
            ((DataGridViewRow)row).CreateCells((DataGridView)grid);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ReadRowIndex(object e)
        {
            return ((DataGridViewCellEventArgs)e).RowIndex;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ReadColumnIndex(object e)
        {
            return ((DataGridViewCellEventArgs)e).ColumnIndex;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ReadTakeOver(object task)
        {
            return ((ReleaseTask)task).TakeOver;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ReadBuyersCount(object task)
        {
            return ((ReleaseTask)task).BuyersCount;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static ReleaseTaskState ReadTaskState(object task)
        {
            return ((ReleaseTask)task).TaskState;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static TaskEquipment ReadTaskEquipment(object task)
        {
            return ((ReleaseTask)task).TaskEquipment;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static TaskPayMethods ReadTaskPayMethods(object task)
        {
            return ((ReleaseTask)task).TaskPayMethods;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static TaskPlatform ReadTaskPlatform(object task)
        {
            return ((ReleaseTask)task).TaskPlatform;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static decimal ReadShopPrice(object task)
        {
            return ((ReleaseTask)task).ShopPrice;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ReadGoodsCount(object task)
        {
            return ((ReleaseTask)task).GoodsCount;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static decimal ReadMoney(object task)
        {
            return ((ReleaseTask)task).Money;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static decimal ReadAddedMoney(object task)
        {
            return ((ReleaseTask)task).AddedMoney;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTaskAccountLevel(object task)
        {
            return ((ReleaseTask)task).GetAccountLevel();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTaskRequirement(object task)
        {
            return ((ReleaseTask)task).GetTaskRequrie();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTaskPayMethodList(object task)
        {
            return ((ReleaseTask)task).GetTaskPayMethods();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTaskStateText(object task)
        {
            return ((ReleaseTask)task).GetTaskStateStr();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ReadMaxTasksPerDay(object task)
        {
            return ((ReleaseTask)task).MaxTasksOfDay;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ReadMaxTasksPerWeek(object task)
        {
            return ((ReleaseTask)task).MaxTasksOfWeek;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ReadMaxTasksPerMonth(object task)
        {
            return ((ReleaseTask)task).MaxTasksOfMonth;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ReadScore(object task)
        {
            return ((ReleaseTask)task).Scroe;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ReadComplaintCount(object task)
        {
            return ((ReleaseTask)task).Complaint;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ReadSatisfaction(object task)
        {
            return ((ReleaseTask)task).Satisfaction;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReadRemark(object task)
        {
            return ((ReleaseTask)task).Remark;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DateTime ReadCreateTime(object task)
        {
            return ((ReleaseTask)task).CreateTime;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ReadHongBaoTakeOver(object task)
        {
            return ((HongBaoTask)task).TakeOver;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ReadHongBaoTotalCount(object task)
        {
            return ((HongBaoTask)task).TotalCount;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static HBType ReadHongBaoType(object task)
        {
            return ((HongBaoTask)task).HongBaoType;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReadHongBaoRemark(object task)
        {
            return ((HongBaoTask)task).Remark;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DateTime ReadHongBaoCreateTime(object task)
        {
            return ((HongBaoTask)task).CreateTime;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static long ReadHongBaoAutoId(object task)
        {
            return ((HongBaoTask)task).AutoID;
        }
    }
}
