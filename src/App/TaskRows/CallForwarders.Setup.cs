using System;
using System.Windows.Forms;
using ESPlus.Serialization;
using VeldeLia;
using ZenroNex.Controls.Combox;

namespace App.TaskRows
{
    partial class CallForwarders
    {
        private Button queryButton;
        private Button nextPageButton;

        /// <summary>
        /// The page reply (566) and the task pushes reach the panel through the room handler, as in
        /// the other task panels; the first page is asked on load, once SetPlatform has been called.
        /// </summary>
        public CallForwarders()
        {
            InitializeComponent();
            Account.AddPacketReceivedListener(new ESBasic.CbGeneric<string, int, byte[]>(this.OnPageReceived));
            Account.AddPacketListener(new ESBasic.CbGeneric<string, string, int, byte[]>(this.OnTaskPushed));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Account.RemovePacketReceivedListener(new ESBasic.CbGeneric<string, int, byte[]>(this.OnPageReceived));
                Account.RemovePacketListener(new ESBasic.CbGeneric<string, string, int, byte[]>(this.OnTaskPushed));
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Shows a page of other users' released tasks for this panel's platform: the own list
        /// (IsMy, asked by the release list) and other platforms' pages are left to their panels.
        /// Paging steps from the page shown, as in the other task panels.
        /// </summary>
        private void OnPageReceived(string sourceUserId, int messageType, byte[] data)
        {
            if (messageType != 566)
            {
                return;
            }
            ReleasedTaskPage page = CompactPropertySerializer.Default.Deserialize<ReleasedTaskPage>(data, 0);
            if (page == null || page.IsMy || page.TaskPlatform != GetPlatform())
            {
                return;
            }
            try
            {
                this.nextPageButton.Enabled = page.PageIndex * page.PageSize < page.TotalCount;
                this.pageNavControl.Enabled = page.PageIndex > 1;
                this.currentPage = page.PageIndex;
                this.rowSource.Rows.Clear();
                foreach (ReleaseTask task in page.ReleaseTasks)
                {
                    // The fee columns read the task's price group.
                    task.GroupPrice = Account.FindShareGroupPrice(task.PeiceGroupID);
                    DataGridViewRow row = BuildReleaseRow(task);
                    if (row != null)
                    {
                        this.rowSource.Rows.Add(row);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// ReleaseTask: a released task, new or changed, of this platform; ReleaseTaskChanged: the counts or the cancel of a
        /// released task on the grid; ReleaseHongBaoTask: a red packet (shown on every platform's hall). A task
        /// still open takes its row's place, or the top row; one no longer open leaves the grid.
        /// </summary>
        private void OnTaskPushed(string sourceUserId, string groupId, int messageType, byte[] data)
        {
            try
            {
                if (messageType == BroadcastTypes.ReleaseTask)
                {
                    ReleaseTask task = CompactPropertySerializer.Default.Deserialize<ReleaseTask>(data, 0);
                    if (task.TaskPlatform != GetPlatform())
                    {
                        return;
                    }
                    task.GroupPrice = Account.FindShareGroupPrice(task.PeiceGroupID);
                    PutRow(t => t is ReleaseTask && ((ReleaseTask)t).TaskID == task.TaskID, BuildReleaseRow(task));
                }
                else if (messageType == BroadcastTypes.ReleaseTaskChanged)
                {
                    ReleaseTaskChanged changed = CompactPropertySerializer.Default.Deserialize<ReleaseTaskChanged>(data, 0);
                    for (int i = 0; i < this.rowSource.Rows.Count; i++)
                    {
                        ReleaseTask shown = this.rowSource.Rows[i].Tag as ReleaseTask;
                        if (shown == null || shown.TaskID != changed.TaskID)
                        {
                            continue;
                        }
                        shown.TakeOver = changed.TakeOver;
                        shown.BuyersCount = changed.BuyerCount;
                        if (changed.IsCancel)
                        {
                            shown.TaskState = ReleaseTaskState.Cancel;
                        }
                        PutRow(t => t == shown, BuildReleaseRow(shown));
                        return;
                    }
                }
                else if (messageType == BroadcastTypes.ReleaseHongBaoTask)
                {
                    HongBaoTask hongBao = CompactPropertySerializer.Default.Deserialize<HongBaoTask>(data, 0);
                    PutRow(t => t is HongBaoTask && ((HongBaoTask)t).AutoID == hongBao.AutoID, BuildHongBaoRow(hongBao));
                }
            }
            catch (Exception)
            {
            }
        }

        private void PutRow(Predicate<object> sameTask, DataGridViewRow row)
        {
            int at = 0;
            for (int i = 0; i < this.rowSource.Rows.Count; i++)
            {
                if (sameTask(this.rowSource.Rows[i].Tag))
                {
                    this.rowSource.Rows.RemoveAt(i);
                    at = i;
                    break;
                }
            }
            if (row != null)
            {
                this.rowSource.Rows.Insert(at, row);
            }
        }

        // The designer part is lost: the filters (levels, device, pay method), the query and paging
        // buttons in a strip above the task grid, whose ten columns are the cells the row builders
        // fill, column 9 the grab button.
        private void InitializeComponent()
        {
            this.rowSource = new DataGridView();
            this.comboItemsSource = new CheckBoxComboBox();
            this.amountBox = new CCWin.SkinControl.SkinComboBox();
            this.channelBox = new CCWin.SkinControl.SkinComboBox();
            this.queryButton = new CCWin.SkinControl.SkinButton();
            this.pageNavControl = new CCWin.SkinControl.SkinButton();
            this.nextPageButton = new CCWin.SkinControl.SkinButton();
            Panel strip = new Panel();
            this.SuspendLayout();

            // SubmitTask reads level item i as level bit i and the other indexes as enum values.
            foreach (object v in Enum.GetValues(typeof(AccountLevel))) this.comboItemsSource.Items.Add(v);
            foreach (object v in Enum.GetValues(typeof(TaskEquipment))) this.amountBox.Items.Add(v);
            foreach (object v in Enum.GetValues(typeof(TaskPayMethods))) this.channelBox.Items.Add(v);
            this.amountBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.channelBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.amountBox.SelectedIndex = 0;
            this.channelBox.SelectedIndex = 0;
            // Paging stays off until a page arrives.
            this.pageNavControl.Enabled = false;
            this.nextPageButton.Enabled = false;
            int x = 5;
            foreach (Control c in new Control[] { this.comboItemsSource, this.amountBox, this.channelBox, this.queryButton, this.pageNavControl, this.nextPageButton })
            {
                c.SetBounds(x, 5, c is ButtonBase ? 90 : 130, 24);
                strip.Controls.Add(c);
                x += c.Width + 6;
            }
            strip.Dock = DockStyle.Top;
            strip.Height = 34;

            string[] columns = { "goodsCount", "shopPrice", "platform", "payMethods", "money", "requirement", "remark", "createTime", "state", "grab" };
            foreach (string name in columns)
            {
                DataGridViewColumn column = name == "grab" ? new DataGridViewButtonColumn() : new DataGridViewTextBoxColumn();
                column.Name = name;
                column.HeaderText = name;
                column.ReadOnly = true;
                this.rowSource.Columns.Add(column);
            }
            this.rowSource.AllowUserToAddRows = false;
            this.rowSource.RowHeadersVisible = false;
            this.rowSource.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.rowSource.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.rowSource.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            this.rowSource.Dock = DockStyle.Fill;

            this.rowSource.CellClick += new DataGridViewCellEventHandler(this.HandleCellClick);
            this.queryButton.Click += new EventHandler(this.ResetToFirstPage);
            this.pageNavControl.Click += new EventHandler(this.OnPreviousPage);
            this.nextPageButton.Click += new EventHandler(this.OnNextPage);
            this.Load += new EventHandler(this.ResetToFirstPage);

            NameAfterFields(this);
            this.Controls.Add(this.rowSource);
            this.Controls.Add(strip);
            this.Name = "CallForwarders";
            this.Size = new System.Drawing.Size(833, 510);
            this.ResumeLayout(false);
        }
    }
}
