using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;
using CCWin.SkinControl;
using ESPlus.Serialization;
using VeldeLia;
using Reflection3;
using Resources3;
using RoomCommands;

namespace PriceViews
{
    class ReleasedTaskPageForm : VeldeLia.TaskCtrls.WorkSpace
    {
        private int currentPageIndex = 0;
        private IContainer components = null;
        private DataGridView List;
        private SkinLabel lblBeginTime;
        private SkinButton btnNextPage;
        private SkinLabel lblTo;
        private SkinButton btnPrePage;
        private DateTimePicker dtpStartTime;
        private SkinButton btnSearch;
        private DateTimePicker dtpEndTime;
        private SkinPanel ButtonsPanel;
        private DataGridViewTextBoxColumn colEquipment;
        private DataGridViewTextBoxColumn colMoney;
        private DataGridViewTextBoxColumn colDescription;
        private DataGridViewTextBoxColumn colRemark;
        private DataGridViewTextBoxColumn colCreateTime;
        private DataGridViewTextBoxColumn colStatus;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colUrl;
        private DataGridViewTextBoxColumn colPlatform;
        private DataGridViewButtonColumn colAction;

        public ReleasedTaskPageForm()
        {
            InitializeComponent();
            this.GetServiceContainer().AddPacketReceivedListener(new ESBasic.CbGeneric<string, int, byte[]>(this.DisplayReleaseTasks));
        }

        #region 界面加载
        /// <summary>
        /// 页面加载
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // By default the range runs from two years back to two months ahead.
            this.dtpStartTime.Value = DateTime.Now.AddYears(-2);
            this.dtpEndTime.Value = DateTime.Now.AddMonths(2);
            // Both paging buttons stay disabled until the first page arrives.
            this.btnPrePage.Enabled = false;
            this.btnNextPage.Enabled = false;
            base.OnLoad(e);
        }
        #endregion

        #region 显示失效任务列表
        /// <summary>
        /// 处理服务端返回的任务分页数据
        /// </summary>
        private void DisplayReleaseTasks(string eventName, int reqMethod, byte[] data)
        {
            OtherReleasedTaskTempPage pageInfo = null;
            // Only replies with code 272 are handled; it matches the code QueryReleaseTasks sends.
            // Any other code is ignored.
            if (reqMethod == 272)
            {
                pageInfo = CompactPropertySerializer.Default.Deserialize<OtherReleasedTaskTempPage>(data, 0);
                this.BindPageToGrid(pageInfo);
            }
        }

        /// <summary>
        /// 显示发布任务列表
        /// </summary>
        /// <param name="page"></param>
        public void BindPageToGrid(OtherReleasedTaskTempPage page)
        {
            DataGridViewRow c;
            string e;
            try
            {
                // PageIndex is 1-based, so this page ends at PageIndex*PageSize. With 20 per page
                // and 45 tasks, page 2 ends at 40 < 45 and Next stays enabled; page 3 ends at 60
                // and disables it.
                if ((page.PageIndex * page.PageSize) >= page.TotalCount)
                    this.btnNextPage.Enabled = false;
                else
                    this.btnNextPage.Enabled = true;
                if (page.PageIndex <= 1)
                    this.btnPrePage.Enabled = false;
                else
                    this.btnPrePage.Enabled = true;
                // The index comes from the reply, not the request, so Previous and Next always
                // step from the page actually shown.
                this.currentPageIndex = page.PageIndex;
                this.List.Rows.Clear();
                // Any exception, including a null page or task list, is swallowed; rows added
                // before it stay in the grid.
                foreach (OtherReleaseTaskTemp item in page.ReleaseTasks)
                {
                    c = new DataGridViewRow();
                    c.CreateCells(this.List);
                    c.Cells[0].Value = (item.TaskEquipment == TaskEquipment.PC) ? StringTable.GetString(45482) : StringTable.GetString(45472);
                    c.Cells[1].Value = item.Money.ToString();
                    e = string.Empty;
                    // Each part is added only when its value is above zero, so a task with all
                    // three at zero gets an empty description.
                    if (item.Scroe > 0)
                    {
                        e = e + string.Format(StringTable.GetString(45630), item.Scroe);
                    }
                    if (item.Complaint > 0)
                    {
                        e = e + string.Format(StringTable.GetString(45652), item.Complaint);
                    }
                    if (item.Satisfaction > 0)
                    {
                        // Only the satisfaction part ends with a line break.
                        e = e + string.Format(StringTable.GetString(45678), item.Satisfaction) + System.Environment.NewLine;
                    }
                    c.Cells[2].Value = e;
                    c.Cells[3].Value = item.Remark;
                    c.Cells[4].Value = item.CreateTime.ToString();
                    c.Cells[5].Value = item.IsThrough ? StringTable.GetString(23610) : StringTable.GetString(140976);
                    c.Cells[6].Value = item.Name;
                    c.Cells[7].Value = item.Url;
                    c.Cells[8].Value = item.GetStrTaskPlatform();
                    c.Cells[9].Value = StringTable.GetString(21896);
                    // CellClick reads the task back from the row's Tag.
                    c.Tag = item;
                    this.List.Rows.Add(c);
                }
            }
            catch (Exception)
            { }
        }

        private bool HasRequirement(TaskRequrie a, TaskRequrie b)
        {
            // True only when every bit of b is set in a; a b of zero always gives true.
            return (a & b) == b;
        }
        #endregion

        public RoomCommandHandler GetServiceContainer()
        {
            return RoomCommandHandler.GetInstance();
        }

        public TBUser GetCurrentUser()
        {
            return this.GetServiceContainer().GetCurrentUser();
        }

        #region 时间查询
        /// <summary>
        /// 从第一页重新查询
        /// </summary>
        private void btnReduceBeginTime_Click(object sender, EventArgs e)
        {
            // The reply overwrites this index with the page the server returned.
            this.currentPageIndex = 1;
            QueryReleaseTasks(1, this.dtpStartTime.Value, this.dtpEndTime.Value);
        }

        private void btnPrePage_Click(object sender, EventArgs e)
        {
            // On the first page nothing is sent; Previous is only disabled.
            if (this.currentPageIndex > 1)
            {
                QueryReleaseTasks(this.currentPageIndex - 1, this.dtpStartTime.Value, this.dtpEndTime.Value);
                return;
            }
            this.currentPageIndex = 1;
            this.btnPrePage.Enabled = false;
        }

        private void btnNextPage_Click(object sender, EventArgs e)
        {
            QueryReleaseTasks(this.currentPageIndex + 1, this.dtpStartTime.Value, this.dtpEndTime.Value);
        }

        private void QueryReleaseTasks(int pageIndex, DateTime startTime, DateTime endTime)
        {
            OtherReleasedTaskTempPage d = null;
            // Without a current user no request is sent and the grid is left as it is.
            if (this.GetCurrentUser() == null)
            {
                return;
            }
            d = new OtherReleasedTaskTempPage();
            d.PageIndex = pageIndex;
            d.StartTime = startTime;
            d.EndTime = endTime;
            d.UserID = this.GetCurrentUser().UserID;
            this.GetServiceContainer().SendSerialized(Type.GetTypeFromHandle(TypeHandleResolver.ResolveHandle(33555375)), d, 272);
        }
        #endregion

        #region 完成任务标签点击事件
        private void List_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            OtherReleaseTaskTemp c;
            OtherReleaseTask d;
            if (this.List.Rows == null)
            {
                return;
            }
            if (this.List.Rows.Count == 0)
            {
                return;
            }
            if (e.RowIndex < 0 || e.RowIndex >= this.List.Rows.Count)
            {
                return;
            }
            // Only clicks on the action button (colAction, index 9) go on to submit; clicks in any
            // other column do nothing.
            if (e.ColumnIndex != 9)
            {
                return;
            }
            c = this.List.Rows[e.RowIndex].Tag as OtherReleaseTaskTemp;
            if (c == null)
            {
                MessageBox.Show(StringTable.GetString(140988));
                return;
            }
            // Only approved tasks are submitted, with code 273; any other task shows a notice
            // instead.
            if (!c.IsThrough)
            {
                MessageBox.Show(StringTable.GetString(141012));
                return;
            }
            d = c.CreaterOtherReleaseTask();
            this.GetServiceContainer().SendSerialized(Type.GetTypeFromHandle(TypeHandleResolver.ResolveHandle(33555416)), d, 273);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.List = new DataGridView();
            this.lblBeginTime = new SkinLabel();
            this.btnNextPage = new SkinButton();
            this.lblTo = new SkinLabel();
            this.btnPrePage = new SkinButton();
            this.dtpStartTime = new DateTimePicker();
            this.btnSearch = new SkinButton();
            this.dtpEndTime = new DateTimePicker();
            this.ButtonsPanel = new SkinPanel();
            this.colEquipment = new DataGridViewTextBoxColumn();
            this.colMoney = new DataGridViewTextBoxColumn();
            this.colDescription = new DataGridViewTextBoxColumn();
            this.colRemark = new DataGridViewTextBoxColumn();
            this.colCreateTime = new DataGridViewTextBoxColumn();
            this.colStatus = new DataGridViewTextBoxColumn();
            this.colName = new DataGridViewTextBoxColumn();
            this.colUrl = new DataGridViewTextBoxColumn();
            this.colPlatform = new DataGridViewTextBoxColumn();
            this.colAction = new DataGridViewButtonColumn();
            ((ISupportInitialize)this.List).BeginInit();
            this.ButtonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // List
            // 
            this.List.AllowUserToAddRows = false;
            this.List.AllowUserToDeleteRows = false;
            this.List.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(231, 246, 253);
            this.List.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.List.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.List.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.List.BackgroundColor = SystemColors.Window;
            this.List.BorderStyle = BorderStyle.Fixed3D;
            this.List.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(247, 246, 239);
            dataGridViewCellStyle2.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.List.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.List.ColumnHeadersHeight = 26;
            this.List.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.List.Columns.AddRange(new DataGridViewColumn[]
            {
                this.colEquipment,
                this.colMoney,
                this.colDescription,
                this.colRemark,
                this.colCreateTime,
                this.colStatus,
                this.colName,
                this.colUrl,
                this.colPlatform,
                this.colAction
            });
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.White;
            dataGridViewCellStyle3.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(59, 188, 240);
            dataGridViewCellStyle3.SelectionForeColor = Color.White;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.List.DefaultCellStyle = dataGridViewCellStyle3;
            this.List.Dock = DockStyle.Fill;
            this.List.EnableHeadersVisualStyles = false;
            this.List.GridColor = SystemColors.GradientActiveCaption;
            this.List.Location = new Point(0, 53);
            this.List.Name = StringTable.GetString(15208);
            this.List.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.List.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.List.RowTemplate.Height = 23;
            this.List.Size = new Size(950, 589);
            this.List.TabIndex = 11;
            this.List.CellClick += new DataGridViewCellEventHandler(this.List_CellClick);
            // 
            // lblBeginTime
            // 
            this.lblBeginTime.ArtTextStyle = ArtTextStyle.None;
            this.lblBeginTime.AutoSize = true;
            this.lblBeginTime.BackColor = Color.Transparent;
            this.lblBeginTime.BorderColor = Color.White;
            this.lblBeginTime.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.lblBeginTime.Location = new Point(12, 15);
            this.lblBeginTime.Name = StringTable.GetString(1026);
            this.lblBeginTime.Size = new Size(41, 12);
            this.lblBeginTime.TabIndex = 1;
            this.lblBeginTime.Text = StringTable.GetString(26208);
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
            this.lblTo.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.lblTo.Location = new Point(190, 15);
            this.lblTo.Name = StringTable.GetString(1060);
            this.lblTo.Size = new Size(17, 12);
            this.lblTo.TabIndex = 1;
            this.lblTo.Text = StringTable.GetString(26218);
            // 
            // btnPrePage
            // 
            this.btnPrePage.BackColor = Color.Transparent;
            this.btnPrePage.ControlState = ControlState.Normal;
            this.btnPrePage.DownBack = null;
            this.btnPrePage.InheritColor = false;
            this.btnPrePage.Location = new Point(440, 15);
            this.btnPrePage.MouseBack = null;
            this.btnPrePage.Name = StringTable.GetString(87468);
            this.btnPrePage.NormlBack = null;
            this.btnPrePage.Size = new Size(75, 23);
            this.btnPrePage.TabIndex = 5;
            this.btnPrePage.Text = StringTable.GetString(13222);
            this.btnPrePage.UseVisualStyleBackColor = true;
            this.btnPrePage.Click += new EventHandler(this.btnPrePage_Click);
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.Location = new Point(62, 15);
            this.dtpStartTime.Name = StringTable.GetString(87492);
            this.dtpStartTime.Size = new Size(122, 21);
            this.dtpStartTime.TabIndex = 3;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = Color.Transparent;
            this.btnSearch.ControlState = ControlState.Normal;
            this.btnSearch.DownBack = null;
            this.btnSearch.InheritColor = false;
            this.btnSearch.Location = new Point(344, 15);
            this.btnSearch.MouseBack = null;
            this.btnSearch.Name = StringTable.GetString(42732);
            this.btnSearch.NormlBack = null;
            this.btnSearch.Size = new Size(75, 23);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = StringTable.GetString(26288);
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.btnReduceBeginTime_Click);
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.Location = new Point(216, 15);
            this.dtpEndTime.Name = StringTable.GetString(87518);
            this.dtpEndTime.Size = new Size(122, 21);
            this.dtpEndTime.TabIndex = 3;
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.BackColor = Color.Transparent;
            this.ButtonsPanel.Controls.Add(this.lblBeginTime);
            this.ButtonsPanel.Controls.Add(this.btnNextPage);
            this.ButtonsPanel.Controls.Add(this.lblTo);
            this.ButtonsPanel.Controls.Add(this.btnPrePage);
            this.ButtonsPanel.Controls.Add(this.dtpStartTime);
            this.ButtonsPanel.Controls.Add(this.btnSearch);
            this.ButtonsPanel.Controls.Add(this.dtpEndTime);
            this.ButtonsPanel.ControlState = ControlState.Normal;
            this.ButtonsPanel.Dock = DockStyle.Top;
            this.ButtonsPanel.DownBack = null;
            this.ButtonsPanel.Location = new Point(0, 0);
            this.ButtonsPanel.MouseBack = null;
            this.ButtonsPanel.Name = StringTable.GetString(7272);
            this.ButtonsPanel.NormlBack = null;
            this.ButtonsPanel.Size = new Size(950, 53);
            this.ButtonsPanel.TabIndex = 12;
            // 
            // colEquipment
            // 
            this.colEquipment.FillWeight = 60f;
            this.colEquipment.HeaderText = StringTable.GetString(131516);
            this.colEquipment.Name = StringTable.GetString(15470);
            this.colEquipment.ReadOnly = true;
            // 
            // colMoney
            // 
            this.colMoney.FillWeight = 60f;
            this.colMoney.HeaderText = StringTable.GetString(131496);
            this.colMoney.Name = StringTable.GetString(87396);
            this.colMoney.ReadOnly = true;
            // 
            // colDescription
            // 
            this.colDescription.FillWeight = 220f;
            this.colDescription.HeaderText = StringTable.GetString(131482);
            this.colDescription.Name = StringTable.GetString(128806);
            this.colDescription.ReadOnly = true;
            // 
            // colRemark
            // 
            this.colRemark.FillWeight = 220f;
            this.colRemark.HeaderText = StringTable.GetString(131468);
            this.colRemark.Name = StringTable.GetString(87364);
            this.colRemark.ReadOnly = true;
            // 
            // colCreateTime
            // 
            this.colCreateTime.FillWeight = 80f;
            this.colCreateTime.HeaderText = StringTable.GetString(131456);
            this.colCreateTime.Name = StringTable.GetString(15408);
            this.colCreateTime.ReadOnly = true;
            // 
            // colStatus
            // 
            this.colStatus.HeaderText = StringTable.GetString(141050);
            this.colStatus.Name = StringTable.GetString(15440);
            // 
            // colName
            // 
            this.colName.HeaderText = StringTable.GetString(132700);
            this.colName.Name = StringTable.GetString(128780);
            // 
            // colUrl
            // 
            this.colUrl.HeaderText = StringTable.GetString(132712);
            this.colUrl.Name = StringTable.GetString(128824);
            // 
            // colPlatform
            // 
            this.colPlatform.HeaderText = StringTable.GetString(141062);
            this.colPlatform.Name = StringTable.GetString(129272);
            // 
            // colAction
            // 
            this.colAction.FillWeight = 60f;
            this.colAction.HeaderText = StringTable.GetString(15128);
            this.colAction.Name = StringTable.GetString(15488);
            this.colAction.ReadOnly = true;
            // 
            // ReleasedTaskPageForm
            // 
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.List);
            this.Controls.Add(this.ButtonsPanel);
            this.Name = StringTable.GetString(141070);
            this.Size = new Size(950, 642);
            ((ISupportInitialize)this.List).EndInit();
            this.ButtonsPanel.ResumeLayout(false);
            this.ButtonsPanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
