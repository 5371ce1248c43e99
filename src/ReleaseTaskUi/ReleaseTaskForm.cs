namespace ReleaseTaskUi
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ClientCore;
    using VeldeLia;
    using VeldeLia.TaskCtrls;
    using Resources3;
    using RoomCommands;

    internal class ReleaseTaskForm : WorkSpace
    {
        private int pageIndex = 1;
        public ReleaseTaskForm()
        {
            InitializeComponent();
            this.searchButton.Click += new EventHandler(this.SearchButtonClick);
            this.prevButton.Click += new EventHandler(this.PrevButtonClick);
            this.nextButton.Click += new EventHandler(this.NextButtonClick);
            this.taskGrid.CellClick += new DataGridViewCellEventHandler(this.TaskGridCellClick);
            this.CurrentSession().AddPacketReceivedListener(new ESBasic.CbGeneric<string, int, byte[]>(this.OnInformationReceived));
            this.CurrentSession().AddPacketListener(new ESBasic.CbGeneric<string, string, int, byte[]>(this.OnBroadcastReceived));
        }

        #region 控件

        private IContainer components;
        private CCWin.SkinControl.SkinLabel startLabel;
        private CCWin.SkinControl.SkinButton nextButton;
        private CCWin.SkinControl.SkinLabel toLabel;
        private CCWin.SkinControl.SkinButton prevButton;
        private DateTimePicker startTimePicker;
        private DateTimePicker endTimePicker;
        private CCWin.SkinControl.SkinPanel topPanel;
        private CCWin.SkinControl.SkinButton searchButton;
        private DataGridView taskGrid;
        private DataGridViewTextBoxColumn equipmentColumn;
        private DataGridViewTextBoxColumn moneyColumn;
        private DataGridViewTextBoxColumn infoColumn;
        private DataGridViewTextBoxColumn remarkColumn;
        private DataGridViewTextBoxColumn timeColumn;
        private DataGridViewTextBoxColumn titleColumn;
        private DataGridViewTextBoxColumn urlColumn;
        private DataGridViewTextBoxColumn stateColumn;
        private DataGridViewButtonColumn operateColumn;

        #endregion

        /// <summary>
        /// OtherReleaseTask carries a whole task and is merged into the grid; OtherReleaseTaskChanged carries only counts
        /// and a cancel flag for a row already shown. Other types are ignored.
        /// </summary>
        private void OnBroadcastReceived(string broadcasterId, string groupId, int broadcastType, byte[] content)
        {
            if (broadcastType == BroadcastTypes.OtherReleaseTask)
            {
                try
                {
                    bool success = false;
                    OtherReleaseTask model = ESPlus.Serialization.CompactPropertySerializer.Default.Deserialize<OtherReleaseTask>(content, 0);
                    // Broadcasts about other users' tasks leave the grid unchanged; it lists only the
                    // current user's own tasks.
                    if (model.CreatorID != this.CurrentUser().UserID)
                    {
                        return;
                    }
                    for (int i = 0 ; i < this.taskGrid.Rows.Count ; i++)
                    {
                        OtherReleaseTask task = this.taskGrid.Rows[i].Tag as OtherReleaseTask;
                        if (task.AutoID == model.AutoID)
                        {
                            DataGridViewRow row = this.taskGrid.Rows[i];
                            row.Tag = model;
                            row.Cells[7].Value = model.GetTaskStateStr();
                            // For example, BuyersCount 3 and TakeOver 3 gives text 38994, while
                            // TakeOver 2 on a Normal task gives 4516.
                            if (model.TaskState != ReleaseTaskState.Normal || model.TakeOver >= model.BuyersCount)
                            {
                                row.Cells[8].Value = StringTable.GetString(38994);
                            }
                            else
                            {
                                row.Cells[8].Value = StringTable.GetString(4516);
                            }
                            success = true;
                            break;
                        }
                    }
                    if (!success)
                    {
                        // A task with no matching AutoID goes on top of the current page, whatever
                        // the date range or page shown.
                        this.taskGrid.Rows.Insert(0, CreateDataRow(model));
                    }
                    this.taskGrid.Invalidate();
                }
                catch (Exception)
                {
                }
                return;
            }
            if (broadcastType == BroadcastTypes.OtherReleaseTaskChanged)
            {
                ReleaseTaskChanged changed = ESPlus.Serialization.CompactPropertySerializer.Default.Deserialize<ReleaseTaskChanged>(content, 0);
                for (int i = 0 ; i < this.taskGrid.Rows.Count ; i++)
                {
                    OtherReleaseTask task = this.taskGrid.Rows[i].Tag as OtherReleaseTask;
                    if (task.AutoID == changed.TaskID)
                    {
                        // The row's Tag object is changed in place, so a later click in column 8
                        // sends these updated counts.
                        task.BuyersCount = changed.BuyerCount;
                        task.TakeOver = changed.TakeOver;
                        if (changed.IsCancel)
                        {
                            // A false IsCancel never puts a cancelled task back to Normal.
                            task.TaskState = ReleaseTaskState.Cancel;
                        }
                        DataGridViewRow row = this.taskGrid.Rows[i];
                        row.Cells[7].Value = task.GetTaskStateStr();
                        if (task.TaskState != ReleaseTaskState.Normal || task.TakeOver >= task.BuyersCount)
                        {
                            row.Cells[8].Value = StringTable.GetString(38994);
                        }
                        else
                        {
                            row.Cells[8].Value = StringTable.GetString(4516);
                        }
                        // A change for a task not in the grid is dropped; it holds too little to
                        // build a row.
                        return;
                    }
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // The default range runs from one month back to two days ahead. Paging stays disabled
            // until the first page reply is bound.
            this.startTimePicker.Value = DateTime.Now.AddMonths(-1);
            this.endTimePicker.Value = DateTime.Now.AddDays(2);
            this.prevButton.Enabled = false;
            this.nextButton.Enabled = false;
            base.OnLoad(e);
        }

        private void OnInformationReceived(string sourceUserId, int informationType, byte[] info)
        {
            if (informationType == 276)
            {
                OtherReleasedTaskPage page = ESPlus.Serialization.CompactPropertySerializer.Default.Deserialize<OtherReleasedTaskPage>(info, 0);

                // Only replies flagged IsMy are bound; GetPage always sets that flag.
                if (page != null && page.IsMy)
                {
                    this.BindPageInfo(page);
                }

                return;
            }
            if (informationType == 273)
            {
                try
                {
                    // The reply's first byte is the result. An empty array throws, which is
                    // swallowed, so no message is shown.
                    bool success = BitConverter.ToBoolean(info, 0);
                    if (success)
                    {
                        MessageBox.Show(StringTable.GetString(141308), ClientState.GetAppTitle());
                    }
                    else
                    {
                        MessageBox.Show(StringTable.GetString(141326), ClientState.GetAppTitle());
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        public void BindPageInfo(OtherReleasedTaskPage page) {
            try
            {
                // For example, PageIndex 2 and PageSize 20 with TotalCount 40 disables Next, while
                // TotalCount 41 enables it.
                if (page.PageIndex * page.PageSize >= page.TotalCount)
                {
                    this.nextButton.Enabled = false;
                }
                else
                {
                    this.nextButton.Enabled = true;
                }
                if (page.PageIndex <= 1)
                {
                    this.prevButton.Enabled = false;
                }
                else
                {
                    this.prevButton.Enabled = true;
                }
                // pageIndex only changes when a reply is bound, so Prev and Next clicked again
                // before the reply send the same page number.
                this.pageIndex = page.PageIndex;
                // Clearing also drops rows that broadcasts inserted since the last page.
                this.taskGrid.Rows.Clear();
                foreach (OtherReleaseTask task in page.ReleaseTasks)
                {
                    DataGridViewRow row = CreateDataRow(task);
                    this.taskGrid.Rows.Add(row);
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Cell indices follow the column order set in InitializeComponent, 0 to 8. The broadcast
        /// and click handlers also rely on 7 for state and 8 for operate.
        /// </summary>
        private DataGridViewRow CreateDataRow(OtherReleaseTask task)
        {
            DataGridViewRow row = new DataGridViewRow();
            row.CreateCells(this.taskGrid);

            row.Cells[0].Value = task.TaskEquipment == TaskEquipment.PC ? "电脑端" : "移动端";

            row.Cells[1].Value = task.Money.ToString();

            string reason = string.Empty;

            if (task.Scroe > 0)
            {
                reason += string.Format("　评分：{0}", task.Scroe);
            }

            if (task.Complaint > 0)
            {
                reason += string.Format(StringTable.GetString(45652), task.Complaint);
            }

            if (task.Satisfaction > 0)
            {
                // Only satisfaction adds a line break after its value.
                reason += String.Format("　满意度：{0}" + Environment.NewLine, task.Satisfaction);
            }

            row.Cells[2].Value = reason;

            row.Cells[3].Value = task.Remark;

            row.Cells[4].Value = task.CreateTime.ToString();

            row.Cells[5].Value = task.Name;

            row.Cells[6].Value = task.Url;

            row.Cells[7].Value = task.GetTaskStateStr();

            // Only exact equality picks text 38994 here, and task state is not checked. The
            // broadcast handlers also use it for non-Normal tasks and for TakeOver above
            // BuyersCount.
            if (task.TakeOver == task.BuyersCount)
            {
                row.Cells[8].Value = StringTable.GetString(38994);
            }
            else
            {
                row.Cells[8].Value = StringTable.GetString(4516);
            }

            row.Tag = task;
            return row;
        }

        /// <summary>
        /// True only when every bit of b is set in a; a zero b is always true.
        /// </summary>
        private bool HasRequirement(TaskRequrie a, TaskRequrie b)
        {
            return (a & b) == b;
        }


        public RoomCommandHandler CurrentSession()
        {
            return RoomCommandHandler.GetInstance();
        }

        public VeldeLia.TBUser CurrentUser()
        {
            return this.CurrentSession().GetCurrentUser();
        }


        private void SearchButtonClick(object sender, EventArgs e)
        {
            this.pageIndex = 1;
            this.GetPage(1, this.startTimePicker.Value, this.endTimePicker.Value);

        }

        private void PrevButtonClick(object sender, EventArgs e)
        {
            if (this.pageIndex > 1)
            {
                this.GetPage(this.pageIndex - 1, this.startTimePicker.Value, this.endTimePicker.Value);
            }
            else
            {
                this.pageIndex = 1;
                this.prevButton.Enabled = false;
            }
        }

        private void NextButtonClick(object sender, EventArgs e)
        {
            this.GetPage(this.pageIndex + 1, this.startTimePicker.Value, this.endTimePicker.Value);
        }

        private void GetPage(int pageIndex, DateTime stime, DateTime etime)
        {
            // Without a logged-in user no request is sent, and the grid keeps its rows.
            if (this.CurrentUser() == null)
            {
                return;
            }

            OtherReleasedTaskPage page = new OtherReleasedTaskPage();
            page.UserID = this.CurrentUser().UserID;
            page.StartTime = stime;
            page.EndTime = etime;
            page.IsMy = true;
            page.PageIndex = pageIndex;

            this.CurrentSession().SendSerialized(typeof(OtherReleasedTaskPage), page, 276);
        }

        private void TaskGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.taskGrid.Rows == null || this.taskGrid.Rows.Count == 0)
            {
                return;
            }
            if (e.RowIndex < 0 || e.RowIndex >= this.taskGrid.Rows.Count)
            {
                return;
            }
            // ColumnIndex is the column's own index, not its display position, so reordering
            // columns does not move the operate cell.
            if (e.ColumnIndex != 8)
            {
                return;
            }
            VeldeLia.OtherReleaseTask task = taskGrid.Rows[e.RowIndex].Tag as VeldeLia.OtherReleaseTask;
            if (task == null)
            {
                return;
            }
            // Only Normal tasks prompt. The server's answer comes back as information type 273.
            if (task.TaskState == ReleaseTaskState.Normal
                && MessageBox.Show(StringTable.GetString(141344), StringTable.GetString(7726), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this.CurrentSession().SendSerialized(typeof(OtherReleaseTask), task, 273);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region designer


        /// <summary>
        /// VS生成代码
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.startLabel = new CCWin.SkinControl.SkinLabel();
            this.nextButton = new CCWin.SkinControl.SkinButton();
            this.toLabel = new CCWin.SkinControl.SkinLabel();
            this.prevButton = new CCWin.SkinControl.SkinButton();
            this.startTimePicker = new System.Windows.Forms.DateTimePicker();
            this.endTimePicker = new System.Windows.Forms.DateTimePicker();
            this.topPanel = new CCWin.SkinControl.SkinPanel();
            this.searchButton = new CCWin.SkinControl.SkinButton();
            this.taskGrid = new System.Windows.Forms.DataGridView();
            this.equipmentColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.moneyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.infoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remarkColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.titleColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.urlColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.operateColumn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.topPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.taskGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // startLabel
            // 
            this.startLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.startLabel.AutoSize = true;
            this.startLabel.BackColor = System.Drawing.Color.Transparent;
            this.startLabel.BorderColor = System.Drawing.Color.White;
            this.startLabel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.startLabel.Location = new System.Drawing.Point(12, 15);
            this.startLabel.Name = "startLabel";
            this.startLabel.Size = new System.Drawing.Size(41, 12);
            this.startLabel.TabIndex = 1;
            this.startLabel.Text = "结束：";
            // 
            // nextButton
            // 
            this.nextButton.BackColor = System.Drawing.Color.Transparent;
            this.nextButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.nextButton.DownBack = null;
            this.nextButton.InheritColor = false;
            this.nextButton.Location = new System.Drawing.Point(521, 15);
            this.nextButton.MouseBack = null;
            this.nextButton.Name = "nextButton";
            this.nextButton.NormlBack = null;
            this.nextButton.Size = new System.Drawing.Size(75, 23);
            this.nextButton.TabIndex = 5;
            this.nextButton.Text = "下一页";
            this.nextButton.UseVisualStyleBackColor = true;
            // 
            // toLabel
            // 
            this.toLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.toLabel.AutoSize = true;
            this.toLabel.BackColor = System.Drawing.Color.Transparent;
            this.toLabel.BorderColor = System.Drawing.Color.White;
            this.toLabel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toLabel.Location = new System.Drawing.Point(190, 15);
            this.toLabel.Name = "toLabel";
            this.toLabel.Size = new System.Drawing.Size(17, 12);
            this.toLabel.TabIndex = 1;
            this.toLabel.Text = "到";
            // 
            // prevButton
            // 
            this.prevButton.BackColor = System.Drawing.Color.Transparent;
            this.prevButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.prevButton.DownBack = null;
            this.prevButton.InheritColor = false;
            this.prevButton.Location = new System.Drawing.Point(440, 15);
            this.prevButton.MouseBack = null;
            this.prevButton.Name = "prevButton";
            this.prevButton.NormlBack = null;
            this.prevButton.Size = new System.Drawing.Size(75, 23);
            this.prevButton.TabIndex = 5;
            this.prevButton.Text = "上一页";
            this.prevButton.UseVisualStyleBackColor = true;
            // 
            // startTimePicker
            // 
            this.startTimePicker.Location = new System.Drawing.Point(62, 15);
            this.startTimePicker.Name = "startTimePicker";
            this.startTimePicker.Size = new System.Drawing.Size(122, 21);
            this.startTimePicker.TabIndex = 3;
            // 
            // endTimePicker
            // 
            this.endTimePicker.Location = new System.Drawing.Point(216, 15);
            this.endTimePicker.Name = "endTimePicker";
            this.endTimePicker.Size = new System.Drawing.Size(122, 21);
            this.endTimePicker.TabIndex = 3;
            // 
            // topPanel
            // 
            this.topPanel.BackColor = System.Drawing.Color.Transparent;
            this.topPanel.Controls.Add(this.startLabel);
            this.topPanel.Controls.Add(this.nextButton);
            this.topPanel.Controls.Add(this.toLabel);
            this.topPanel.Controls.Add(this.prevButton);
            this.topPanel.Controls.Add(this.startTimePicker);
            this.topPanel.Controls.Add(this.searchButton);
            this.topPanel.Controls.Add(this.endTimePicker);
            this.topPanel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.DownBack = null;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.MouseBack = null;
            this.topPanel.Name = "topPanel";
            this.topPanel.NormlBack = null;
            this.topPanel.Size = new System.Drawing.Size(804, 53);
            this.topPanel.TabIndex = 14;
            // 
            // searchButton
            // 
            this.searchButton.BackColor = System.Drawing.Color.Transparent;
            this.searchButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.searchButton.DownBack = null;
            this.searchButton.InheritColor = false;
            this.searchButton.Location = new System.Drawing.Point(344, 15);
            this.searchButton.MouseBack = null;
            this.searchButton.Name = "searchButton";
            this.searchButton.NormlBack = null;
            this.searchButton.Size = new System.Drawing.Size(75, 23);
            this.searchButton.TabIndex = 4;
            this.searchButton.Text = "查  找";
            this.searchButton.UseVisualStyleBackColor = true;
            // 
            // taskGrid
            // 
            this.taskGrid.AllowUserToAddRows = false;
            this.taskGrid.AllowUserToDeleteRows = false;
            this.taskGrid.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.taskGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.taskGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.taskGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.taskGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.taskGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.taskGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(246)))), ((int)(((byte)(239)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.taskGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.taskGrid.ColumnHeadersHeight = 26;
            this.taskGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.taskGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.equipmentColumn,
            this.moneyColumn,
            this.infoColumn,
            this.remarkColumn,
            this.timeColumn,
            this.titleColumn,
            this.urlColumn,
            this.stateColumn,
            this.operateColumn});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(188)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.taskGrid.DefaultCellStyle = dataGridViewCellStyle3;
            this.taskGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.taskGrid.EnableHeadersVisualStyles = false;
            this.taskGrid.GridColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.taskGrid.Location = new System.Drawing.Point(0, 53);
            this.taskGrid.Name = "taskGrid";
            this.taskGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.taskGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.taskGrid.RowTemplate.Height = 23;
            this.taskGrid.Size = new System.Drawing.Size(804, 480);
            this.taskGrid.TabIndex = 13;
            // 
            // equipmentColumn
            // 
            this.equipmentColumn.FillWeight = 75.55936F;
            this.equipmentColumn.HeaderText = "设备";
            this.equipmentColumn.Name = "equipmentColumn";
            this.equipmentColumn.ReadOnly = true;
            // 
            // moneyColumn
            // 
            this.moneyColumn.FillWeight = 59.13054F;
            this.moneyColumn.HeaderText = "金额";
            this.moneyColumn.Name = "moneyColumn";
            this.moneyColumn.ReadOnly = true;
            // 
            // infoColumn
            // 
            this.infoColumn.FillWeight = 216.812F;
            this.infoColumn.HeaderText = "投诉数量";
            this.infoColumn.Name = "infoColumn";
            this.infoColumn.ReadOnly = true;
            // 
            // remarkColumn
            // 
            this.remarkColumn.FillWeight = 216.812F;
            this.remarkColumn.HeaderText = "备注";
            this.remarkColumn.Name = "remarkColumn";
            this.remarkColumn.ReadOnly = true;
            // 
            // timeColumn
            // 
            this.timeColumn.FillWeight = 79.98615F;
            this.timeColumn.HeaderText = "时间";
            this.timeColumn.Name = "timeColumn";
            this.timeColumn.ReadOnly = true;
            // 
            // titleColumn
            // 
            this.titleColumn.FillWeight = 98.5509F;
            this.titleColumn.HeaderText = "标题";
            this.titleColumn.Name = "titleColumn";
            // 
            // urlColumn
            // 
            this.urlColumn.FillWeight = 98.5509F;
            this.urlColumn.HeaderText = "撕入ID";
            this.urlColumn.Name = "urlColumn";
            // 
            // stateColumn
            // 
            this.stateColumn.FillWeight = 78.45608F;
            this.stateColumn.HeaderText = "状态";
            this.stateColumn.Name = "stateColumn";
            // 
            // operateColumn
            // 
            this.operateColumn.FillWeight = 76.14214F;
            this.operateColumn.HeaderText = "详情";
            this.operateColumn.Name = "operateColumn";
            this.operateColumn.ReadOnly = true;
            // 
            // ReleaseTaskForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.taskGrid);
            this.Controls.Add(this.topPanel);
            this.Name = "ReleaseTaskForm";
            this.Size = new System.Drawing.Size(804, 533);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.taskGrid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }


}
