namespace DouInfoDashboard {
    using System;
    using System.Windows.Forms;
    using ESPlus.Serialization;
    using System.Drawing;
    using CCWin.SkinControl;
    class DouInfoForm : VeldeLia.TaskCtrls.WorkSpace {
        int currentPage;
        System.ComponentModel.IContainer components;
        SkinPanel headerPanel;
        DataGridView contentView;
        SkinLabel beginLabel;
        SkinButton nextButton;
        SkinLabel endLabel;
        SkinButton previousButton;
        DateTimePicker beginTimePicker;
        SkinButton getInfoButton;
        DateTimePicker endTimePicker;
        DataGridViewTextBoxColumn userColumn;
        DataGridViewTextBoxColumn countColumn;
        DataGridViewTextBoxColumn typeColumn;
        DataGridViewTextBoxColumn timeColumn;
        public DouInfoForm()
        {
            InitializeComponent();
            this.GetConnection().AddPacketReceivedListener(new ESBasic.CbGeneric<string, int, byte[]>(this.OnResponseReceived));
        }

        protected override void OnLoad(EventArgs e) {
            if (!base.DesignMode) {
                // The default range runs from one month back to two days ahead.
                this.beginTimePicker.Value = DateTime.Now.AddMonths(-1);
                this.endTimePicker.Value = DateTime.Now.AddDays(2);
                // Paging stays off until the first page has been shown.
                this.previousButton.Enabled = false;
                this.nextButton.Enabled = false;
            }
            base.OnLoad(e);
        }
        private void OnResponseReceived(string sourceId, int informationType, byte[] data) {
            // Only replies tagged 580 are handled, the same type RequestPage sends with. A reply
            // that deserializes to null is dropped.
            if (informationType != 580) {
                return;
            }
            var page = ESPlus.Serialization.CompactPropertySerializer.Default.Deserialize<VeldeLia.HelperDouInfoPage>(data, 0);
            if (page != null) {
                this.ShowPage(page);
            }
        }
        public void ShowPage(VeldeLia.HelperDouInfoPage info) {
            try {
                // Pages are 1-based, so the last page is reached once PageIndex*PageSize covers
                // TotalCount. With a page size of 20 and a total of 55, page 3 gives 60 >= 55 and
                // Next is disabled.
                if (info.PageIndex * info.PageSize >= info.TotalCount) {
                    this.nextButton.Enabled = false;
                } else {
                    this.nextButton.Enabled = true;
                }
                if (info.PageIndex <= 1) {
                    this.previousButton.Enabled = false;
                } else {
                    this.previousButton.Enabled = true;
                }
                // currentPage changes only when a reply arrives, so Next or Previous clicked
                // before the reply requests the same page again.
                this.currentPage = info.PageIndex;
                this.contentView.Rows.Clear();
                // Cells are filled by index in column order: user, count, type, time.
                foreach (var log in info.HelperDouLogs) {
                    DataGridViewRow row = new DataGridViewRow();
                    row.CreateCells(this.contentView);
                    row.Cells[0].Value = log.ToUserID;
                    row.Cells[1].Value = log.DouCount.ToString();
                    row.Cells[2].Value = log.GetStrDouType();
                    row.Cells[3].Value = log.CreateTime.ToString();
                    this.contentView.Rows.Add(row);
                }
            } catch (Exception) {
            }
        }
        public RoomCommands.RoomCommandHandler GetConnection() {
            return RoomCommands.RoomCommandHandler.GetInstance();
        }
        public VeldeLia.TBUser GetCurrentUser() {
            return this.GetConnection().GetCurrentUser();
        }
        private void OnGetInfoClick(object sender, EventArgs e) {
            // Paging restarts at page 1 whenever a new range is fetched.
            this.currentPage = 1;
            this.RequestPage(1, this.beginTimePicker.Value, this.endTimePicker.Value);
        }
        private void OnPreviousClick(object sender, EventArgs e) {
            if (this.currentPage <= 1) {
                this.currentPage = 1;
                this.previousButton.Enabled = false;
                return ;
            }
            // Paging reads the pickers again, so dates edited since the last fetch apply to the
            // new page.
            this.RequestPage((this.currentPage - 1), this.beginTimePicker.Value, this.endTimePicker.Value);
        }
        private void OnNextClick(object sender, EventArgs e) {
            this.RequestPage((this.currentPage + 1), this.beginTimePicker.Value, this.endTimePicker.Value);
        }
        private void RequestPage(int pageIndex, DateTime startTime, DateTime endTime) {
            var info = new VeldeLia.HelperDouInfoPage();
            info.PageIndex = pageIndex;
            info.StartTime = startTime;
            info.EndTime = endTime;
            info.UserID = this.GetCurrentUser().UserID;
            this.GetConnection().SendSerialized(typeof(VeldeLia.HelperDouInfoPage), info, 580);
        }
        protected override void Dispose(bool disposing) {
            if ((disposing && (this.components != null))) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.headerPanel = new CCWin.SkinControl.SkinPanel();
            this.beginLabel = new CCWin.SkinControl.SkinLabel();
            this.nextButton = new CCWin.SkinControl.SkinButton();
            this.endLabel = new CCWin.SkinControl.SkinLabel();
            this.previousButton = new CCWin.SkinControl.SkinButton();
            this.beginTimePicker = new System.Windows.Forms.DateTimePicker();
            this.getInfoButton = new CCWin.SkinControl.SkinButton();
            this.endTimePicker = new System.Windows.Forms.DateTimePicker();
            this.contentView = new System.Windows.Forms.DataGridView();
            this.userColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.countColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contentView)).BeginInit();
            this.SuspendLayout();
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = System.Drawing.Color.Transparent;
            this.headerPanel.Controls.Add(this.beginLabel);
            this.headerPanel.Controls.Add(this.nextButton);
            this.headerPanel.Controls.Add(this.endLabel);
            this.headerPanel.Controls.Add(this.previousButton);
            this.headerPanel.Controls.Add(this.beginTimePicker);
            this.headerPanel.Controls.Add(this.getInfoButton);
            this.headerPanel.Controls.Add(this.endTimePicker);
            this.headerPanel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.DownBack = null;
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.MouseBack = null;
            this.headerPanel.Name = "skinPanel1";
            this.headerPanel.NormlBack = null;
            this.headerPanel.Size = new System.Drawing.Size(941, 53);
            this.headerPanel.TabIndex = 11;
            // 
            // beginLabel
            // 
            this.beginLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.beginLabel.AutoSize = true;
            this.beginLabel.BackColor = System.Drawing.Color.Transparent;
            this.beginLabel.BorderColor = System.Drawing.Color.White;
            this.beginLabel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.beginLabel.Location = new System.Drawing.Point(31, 14);
            this.beginLabel.Name = "begin";
            this.beginLabel.Size = new System.Drawing.Size(44, 17);
            this.beginLabel.TabIndex = 6;
            this.beginLabel.Text = "起始";
            // 
            // nextButton
            // 
            this.nextButton.BackColor = System.Drawing.Color.Transparent;
            this.nextButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.nextButton.DownBack = null;
            this.nextButton.InheritColor = false;
            this.nextButton.Location = new System.Drawing.Point(553, 12);
            this.nextButton.MouseBack = null;
            this.nextButton.Name = "nextBtn";
            this.nextButton.NormlBack = null;
            this.nextButton.Size = new System.Drawing.Size(75, 23);
            this.nextButton.TabIndex = 11;
            this.nextButton.Text = "下一页";
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new System.EventHandler(this.OnNextClick);
            // 
            // endLabel
            // 
            this.endLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.endLabel.AutoSize = true;
            this.endLabel.BackColor = System.Drawing.Color.Transparent;
            this.endLabel.BorderColor = System.Drawing.Color.White;
            this.endLabel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.endLabel.Location = new System.Drawing.Point(209, 14);
            this.endLabel.Name = "end";
            this.endLabel.Size = new System.Drawing.Size(20, 17);
            this.endLabel.TabIndex = 7;
            this.endLabel.Text = "~";
            // 
            // previousButton
            // 
            this.previousButton.BackColor = System.Drawing.Color.Transparent;
            this.previousButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.previousButton.DownBack = null;
            this.previousButton.InheritColor = false;
            this.previousButton.Location = new System.Drawing.Point(472, 12);
            this.previousButton.MouseBack = null;
            this.previousButton.Name = "preBtn";
            this.previousButton.NormlBack = null;
            this.previousButton.Size = new System.Drawing.Size(75, 23);
            this.previousButton.TabIndex = 12;
            this.previousButton.Text = "上一页";
            this.previousButton.UseVisualStyleBackColor = true;
            this.previousButton.Click += new System.EventHandler(this.OnPreviousClick);
            // 
            // beginTimePicker
            // 
            this.beginTimePicker.Location = new System.Drawing.Point(81, 14);
            this.beginTimePicker.Name = "begTime";
            this.beginTimePicker.Size = new System.Drawing.Size(122, 21);
            this.beginTimePicker.TabIndex = 8;
            // 
            // getInfoButton
            // 
            this.getInfoButton.BackColor = System.Drawing.Color.Transparent;
            this.getInfoButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.getInfoButton.DownBack = null;
            this.getInfoButton.InheritColor = false;
            this.getInfoButton.Location = new System.Drawing.Point(363, 14);
            this.getInfoButton.MouseBack = null;
            this.getInfoButton.Name = "getInfoBtn";
            this.getInfoButton.NormlBack = null;
            this.getInfoButton.Size = new System.Drawing.Size(75, 23);
            this.getInfoButton.TabIndex = 10;
            this.getInfoButton.Text = "获取";
            this.getInfoButton.UseVisualStyleBackColor = true;
            this.getInfoButton.Click += new System.EventHandler(this.OnGetInfoClick);
            // 
            // endTimePicker
            // 
            this.endTimePicker.Location = new System.Drawing.Point(235, 14);
            this.endTimePicker.Name = "endTime";
            this.endTimePicker.Size = new System.Drawing.Size(122, 21);
            this.endTimePicker.TabIndex = 9;
            // 
            // contentView
            // 
            this.contentView.AllowUserToAddRows = false;
            this.contentView.AllowUserToDeleteRows = false;
            this.contentView.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.contentView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.contentView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.contentView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.contentView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.contentView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.contentView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(246)))), ((int)(((byte)(239)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.contentView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.contentView.ColumnHeadersHeight = 26;
            this.contentView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.contentView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.userColumn,
            this.countColumn,
            this.typeColumn,
            this.timeColumn});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(188)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.contentView.DefaultCellStyle = dataGridViewCellStyle3;
            this.contentView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentView.EnableHeadersVisualStyles = false;
            this.contentView.GridColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.contentView.Location = new System.Drawing.Point(0, 53);
            this.contentView.Name = "contentView";
            this.contentView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.contentView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.contentView.RowTemplate.Height = 23;
            this.contentView.Size = new System.Drawing.Size(941, 493);
            this.contentView.TabIndex = 12;
            // 
            // userColumn
            // 
            this.userColumn.HeaderText = "问题发布者";
            this.userColumn.Name = "Column1";
            // 
            // countColumn
            // 
            this.countColumn.HeaderText = "问题发布斗币数";
            this.countColumn.Name = "Column3";
            // 
            // typeColumn
            // 
            this.typeColumn.HeaderText = "问题描述";
            this.typeColumn.Name = "Column2";
            // 
            // timeColumn
            // 
            this.timeColumn.HeaderText = "问题发布时间";
            this.timeColumn.Name = "Column4";
            // 
            // DouInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.contentView);
            this.Controls.Add(this.headerPanel);
            this.Name = "SystemHelperDouInfoCtrl";
            this.Size = new System.Drawing.Size(941, 546);
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contentView)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
