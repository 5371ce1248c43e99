namespace WaitVerifyUi
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    /// <summary>
    /// Lists members waiting for verification, one server page at a time, and opens a per-row
    /// dialog to act on each.
    /// </summary>
    internal class WaitVerifyForm : VeldeLia.TaskCtrls.WorkSpace {
        private IContainer components;
        private int pageIndex;
        private VeldeLia.WaitVerifyInfo selectedInfo;
        private CCWin.SkinControl.SkinPanel topPanel;
        private CCWin.SkinControl.SkinTextBox keyTextBox;
        private CCWin.SkinControl.SkinButton nextPageButton;
        private CCWin.SkinControl.SkinButton previousPageButton;
        private CCWin.SkinControl.SkinButton searchButton;
        private DataGridView verifyGrid;
        private CCWin.SkinControl.SkinLabel startTimeLabel;
        private CCWin.SkinControl.SkinLabel endTimeLabel;
        private DateTimePicker startTimePicker;
        private DateTimePicker endTimePicker;
        private DataGridViewTextBoxColumn userIdColumn;
        private DataGridViewTextBoxColumn userNoColumn;
        private DataGridViewTextBoxColumn groupColumn;
        private DataGridViewTextBoxColumn roomNickColumn;
        private DataGridViewTextBoxColumn createTimeColumn;
        private DataGridViewButtonColumn operateColumn;
        public WaitVerifyForm()
        {
            InitializeComponent();
            this.GetDataContext().AddPacketReceivedListener(new ESBasic.CbGeneric<string, int, byte[]>(this.HandleInformation));
        }

        protected override void OnLoad(EventArgs e) {
            if (!this.DesignMode) {
                // The default range runs from two years back to two months ahead and is set only
                // at run time, not in the designer.
                this.startTimePicker.Value = DateTime.Now.AddYears(-2);
                this.endTimePicker.Value = DateTime.Now.AddMonths(2);
            }
            base.OnLoad(e);
        }
        private void HandleInformation(string sourceUserId, int informationType, byte[] info) {
            // 206 is the same message type QueryPage sends, so replies to other requests are
            // ignored.
            if (informationType != 206)
                return;
            VeldeLia.WaitVerifyPage waitVerifyPage = ESPlus.Serialization.CompactPropertySerializer.Default.Deserialize<VeldeLia.WaitVerifyPage>(info, 0);
            if (waitVerifyPage == null)
                return;
            this.BindPage(waitVerifyPage);
        }
        public void BindPage(VeldeLia.WaitVerifyPage page) {
            try {
                // The next button stays enabled only while rows remain past this page. Page 3 of
                // size 20 covers rows up to 60, so a total of 60 disables it and a total of 61
                // keeps it enabled.
                if (page.PageIndex * page.PageSize >= page.TotalCount)
                    this.nextPageButton.Enabled = false;
                else
                    this.nextPageButton.Enabled = true;
                if (page.PageIndex <= 1)
                    this.previousPageButton.Enabled = false;
                else
                    this.previousPageButton.Enabled = true;
                // pageIndex follows the last page actually shown, not the last one requested.
                this.pageIndex = page.PageIndex;
                this.verifyGrid.Rows.Clear();
                DataGridViewRow dataGridViewRow;
                foreach (VeldeLia.WaitVerifyInfo current in page.WaitVerifyInfos) {
                    dataGridViewRow = new DataGridViewRow();
                    dataGridViewRow.CreateCells(this.verifyGrid);
                    // Cell indices follow the order the columns are added in InitializeComponent.
                    dataGridViewRow.Cells[0].Value = current.UserID;
                    dataGridViewRow.Cells[1].Value = current.UserNoInRoom;
                    bool groupFound = false;
                    try {
                        foreach (VeldeLia.RoomGroup roomGroup in this.GetDataContext().RoomGroups) {
                            if (roomGroup.AutoID != current.GroupID)
                                continue;
                            dataGridViewRow.Cells[2].Value = roomGroup.Name;
                            groupFound = true;
                            break;
                        }
                    }
                    catch {
                    }
                    // A group that is not found, or a lookup that throws, shows the fallback text
                    // instead.
                    if (!groupFound)
                        dataGridViewRow.Cells[2].Value = Resources3.StringTable.GetString(148728);
                    dataGridViewRow.Cells[3].Value = current.RoomNick;
                    dataGridViewRow.Cells[4].Value = current.CreateTime.ToString(Resources3.StringTable.GetString(118020));
                    dataGridViewRow.Cells[5].Value = Resources3.StringTable.GetString(15128);
                    // The click handler reads this record back from Tag.
                    dataGridViewRow.Tag = current;
                    this.verifyGrid.Rows.Add(dataGridViewRow);
                }
            } catch (Exception) {
            }
        }
        public RoomCommands.RoomCommandHandler GetDataContext() {
            return RoomCommands.RoomCommandHandler.GetInstance();
        }
        public VeldeLia.TBUser GetCurrentUser() {
            return this.GetDataContext().GetCurrentUser();
        }
        private void OnSearchClick(object sender, EventArgs e) {
            this.pageIndex = 1;
            this.QueryPage(1, this.startTimePicker.Value, this.endTimePicker.Value, this.keyTextBox.SkinTxt.Text);
        }
        private void OnPreviousPageClick(object sender, EventArgs e) {
            if (this.pageIndex > 1) {
                // pageIndex is not advanced here and changes only when the reply is bound. A
                // second click before the reply arrives asks for the same page again.
                this.QueryPage(this.pageIndex - 1, this.startTimePicker.Value, this.endTimePicker.Value, this.keyTextBox.SkinTxt.Text);
                return;
            }
            this.pageIndex = 1;
            this.previousPageButton.Enabled = false;
        }
        private void OnNextPageClick(object sender, EventArgs e) {
            this.QueryPage(this.pageIndex + 1, this.startTimePicker.Value, this.endTimePicker.Value, this.keyTextBox.SkinTxt.Text);
        }
        private void QueryPage(int index, DateTime startTime, DateTime endTime, string key) {
            uint userId;
            // A key that does not parse as an unsigned number leaves userId at 0. The raw text is
            // still sent as Key either way.
            uint.TryParse(key, out userId);
            this.GetDataContext().SendSerialized(Type.GetTypeFromHandle(Reflection3.TypeHandleResolver.ResolveHandle(33555388)), new VeldeLia.WaitVerifyPage() {
                PageIndex = index,
                EndTime = endTime,
                Key = key,
                StartTime = startTime,
                UserID = userId,
            }, 206);
        }
        private void OnGridCellClick(object sender, DataGridViewCellEventArgs e) {
            if (this.verifyGrid.Rows == null || this.verifyGrid.Rows.Count == 0)
                return;
            if (e.RowIndex < 0 || e.RowIndex >= this.verifyGrid.Rows.Count)
                return;
            // ColumnIndex is the column's position in Columns, not its display order, so a user
            // reordering columns does not move the action cell off index 5.
            if (e.ColumnIndex != 5)
                return;
            VeldeLia.WaitVerifyInfo waitVerifyInfo = this.verifyGrid.Rows[e.RowIndex].Tag as VeldeLia.WaitVerifyInfo;
            // The dialog opens only when both the row record and the user's power info are
            // present.
            if (waitVerifyInfo == null || this.GetDataContext().GetUserPowerInfo() == null) {
                MessageBox.Show(Resources3.StringTable.GetString(11088));
                return;
            }
            this.selectedInfo = waitVerifyInfo;
            using (VerifyPermissionUi.VerifyPermissionForm verifyPermissionForm = new VerifyPermissionUi.VerifyPermissionForm()) {
                verifyPermissionForm.SetVerifyInfo(this.selectedInfo);
                verifyPermissionForm.ApplyUserPower(this.GetDataContext().GetUserPowerInfo().UserPower);
                verifyPermissionForm.ShowDialog();
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            this.topPanel = new CCWin.SkinControl.SkinPanel();
            this.startTimeLabel = new CCWin.SkinControl.SkinLabel();
            this.endTimeLabel = new CCWin.SkinControl.SkinLabel();
            this.startTimePicker = new DateTimePicker();
            this.endTimePicker = new DateTimePicker();
            this.keyTextBox = new CCWin.SkinControl.SkinTextBox();
            this.nextPageButton = new CCWin.SkinControl.SkinButton();
            this.previousPageButton = new CCWin.SkinControl.SkinButton();
            this.searchButton = new CCWin.SkinControl.SkinButton();
            this.verifyGrid = new DataGridView();
            this.userIdColumn = new DataGridViewTextBoxColumn();
            this.userNoColumn = new DataGridViewTextBoxColumn();
            this.groupColumn = new DataGridViewTextBoxColumn();
            this.roomNickColumn = new DataGridViewTextBoxColumn();
            this.createTimeColumn = new DataGridViewTextBoxColumn();
            this.operateColumn = new DataGridViewButtonColumn();
            this.topPanel.SuspendLayout();
            this.keyTextBox.SuspendLayout();
            ((ISupportInitialize)this.verifyGrid).BeginInit();
            this.SuspendLayout();
            this.topPanel.BackColor = Color.Transparent;
            this.topPanel.Controls.Add(this.startTimeLabel);
            this.topPanel.Controls.Add(this.endTimeLabel);
            this.topPanel.Controls.Add(this.startTimePicker);
            this.topPanel.Controls.Add(this.endTimePicker);
            this.topPanel.Controls.Add(this.keyTextBox);
            this.topPanel.Controls.Add(this.nextPageButton);
            this.topPanel.Controls.Add(this.previousPageButton);
            this.topPanel.Controls.Add(this.searchButton);
            this.topPanel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.topPanel.Dock = DockStyle.Top;
            this.topPanel.DownBack = null;
            this.topPanel.Location = new Point(0, 0);
            this.topPanel.MouseBack = null;
            this.topPanel.Name = Resources3.StringTable.GetString(7272);
            this.topPanel.NormlBack = null;
            this.topPanel.Size = new Size(807, 53);
            this.topPanel.TabIndex = 12;
            this.startTimeLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.startTimeLabel.AutoSize = true;
            this.startTimeLabel.BackColor = Color.Transparent;
            this.startTimeLabel.BorderColor = Color.White;
            this.startTimeLabel.Font = new Font(Resources3.StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.startTimeLabel.Location = new Point(214, 15);
            this.startTimeLabel.Name = Resources3.StringTable.GetString(1026);
            this.startTimeLabel.Size = new Size(44, 17);
            this.startTimeLabel.TabIndex = 15;
            this.startTimeLabel.Text = Resources3.StringTable.GetString(26208);
            this.endTimeLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.endTimeLabel.AutoSize = true;
            this.endTimeLabel.BackColor = Color.Transparent;
            this.endTimeLabel.BorderColor = Color.White;
            this.endTimeLabel.Font = new Font(Resources3.StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.endTimeLabel.Location = new Point(392, 15);
            this.endTimeLabel.Name = Resources3.StringTable.GetString(1060);
            this.endTimeLabel.Size = new Size(20, 17);
            this.endTimeLabel.TabIndex = 16;
            this.endTimeLabel.Text = Resources3.StringTable.GetString(26218);
            this.startTimePicker.Location = new Point(264, 15);
            this.startTimePicker.Name = Resources3.StringTable.GetString(87492);
            this.startTimePicker.Size = new Size(122, 21);
            this.startTimePicker.TabIndex = 17;
            this.endTimePicker.Location = new Point(418, 15);
            this.endTimePicker.Name = Resources3.StringTable.GetString(87518);
            this.endTimePicker.Size = new Size(122, 21);
            this.endTimePicker.TabIndex = 18;
            this.keyTextBox.BackColor = Color.Transparent;
            this.keyTextBox.Icon = null;
            this.keyTextBox.IconIsButton = false;
            this.keyTextBox.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.keyTextBox.Location = new Point(19, 10);
            this.keyTextBox.Margin = new Padding(0);
            this.keyTextBox.MinimumSize = new Size(28, 28);
            this.keyTextBox.MouseBack = null;
            this.keyTextBox.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.keyTextBox.Name = Resources3.StringTable.GetString(128842);
            this.keyTextBox.NormlBack = null;
            this.keyTextBox.Padding = new Padding(5);
            this.keyTextBox.Size = new Size(188, 32);
            this.keyTextBox.SkinTxt.BorderStyle = BorderStyle.None;
            this.keyTextBox.SkinTxt.Dock = DockStyle.Fill;
            this.keyTextBox.SkinTxt.Font = new Font(Resources3.StringTable.GetString(1276), 9.75f);
            this.keyTextBox.SkinTxt.Location = new Point(5, 5);
            this.keyTextBox.SkinTxt.Name = Resources3.StringTable.GetString(7378);
            this.keyTextBox.SkinTxt.Size = new Size(178, 18);
            this.keyTextBox.SkinTxt.TabIndex = 0;
            this.keyTextBox.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            this.keyTextBox.SkinTxt.WaterText = Resources3.StringTable.GetString(149250);
            this.keyTextBox.TabIndex = 6;
            this.nextPageButton.BackColor = Color.Transparent;
            this.nextPageButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.nextPageButton.DownBack = null;
            this.nextPageButton.InheritColor = false;
            this.nextPageButton.Location = new Point(737, 15);
            this.nextPageButton.MouseBack = null;
            this.nextPageButton.Name = Resources3.StringTable.GetString(87442);
            this.nextPageButton.NormlBack = null;
            this.nextPageButton.Size = new Size(75, 23);
            this.nextPageButton.TabIndex = 5;
            this.nextPageButton.Text = Resources3.StringTable.GetString(13044);
            this.nextPageButton.UseVisualStyleBackColor = true;
            this.nextPageButton.Click += new EventHandler(this.OnNextPageClick);
            this.previousPageButton.BackColor = Color.Transparent;
            this.previousPageButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.previousPageButton.DownBack = null;
            this.previousPageButton.InheritColor = false;
            this.previousPageButton.Location = new Point(656, 15);
            this.previousPageButton.MouseBack = null;
            this.previousPageButton.Name = Resources3.StringTable.GetString(87468);
            this.previousPageButton.NormlBack = null;
            this.previousPageButton.Size = new Size(75, 23);
            this.previousPageButton.TabIndex = 5;
            this.previousPageButton.Text = Resources3.StringTable.GetString(13222);
            this.previousPageButton.UseVisualStyleBackColor = true;
            this.previousPageButton.Click += new EventHandler(this.OnPreviousPageClick);
            this.searchButton.BackColor = Color.Transparent;
            this.searchButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.searchButton.DownBack = null;
            this.searchButton.InheritColor = false;
            this.searchButton.Location = new Point(550, 15);
            this.searchButton.MouseBack = null;
            this.searchButton.Name = Resources3.StringTable.GetString(42732);
            this.searchButton.NormlBack = null;
            this.searchButton.Size = new Size(75, 23);
            this.searchButton.TabIndex = 4;
            this.searchButton.Text = Resources3.StringTable.GetString(26288);
            this.searchButton.UseVisualStyleBackColor = true;
            this.searchButton.Click += new EventHandler(this.OnSearchClick);
            this.verifyGrid.AllowUserToAddRows = false;
            this.verifyGrid.AllowUserToDeleteRows = false;
            this.verifyGrid.AllowUserToOrderColumns = true;
            alternatingCellStyle.BackColor = Color.FromArgb(231, 246, 253);
            this.verifyGrid.AlternatingRowsDefaultCellStyle = alternatingCellStyle;
            this.verifyGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.verifyGrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.verifyGrid.BackgroundColor = SystemColors.Window;
            this.verifyGrid.BorderStyle = BorderStyle.Fixed3D;
            this.verifyGrid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = Color.FromArgb(247, 246, 239);
            headerCellStyle.Font = new Font(Resources3.StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            headerCellStyle.ForeColor = SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            this.verifyGrid.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.verifyGrid.ColumnHeadersHeight = 26;
            this.verifyGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.verifyGrid.Columns.AddRange(new DataGridViewColumn[] {
            this.userIdColumn,
            this.userNoColumn,
            this.groupColumn,
            this.roomNickColumn,
            this.createTimeColumn,
            this.operateColumn});
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = Color.White;
            defaultCellStyle.Font = new Font(Resources3.StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            defaultCellStyle.ForeColor = SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = Color.FromArgb(59, 188, 240);
            defaultCellStyle.SelectionForeColor = Color.White;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.verifyGrid.DefaultCellStyle = defaultCellStyle;
            this.verifyGrid.Dock = DockStyle.Fill;
            this.verifyGrid.EnableHeadersVisualStyles = false;
            this.verifyGrid.GridColor = SystemColors.GradientActiveCaption;
            this.verifyGrid.Location = new Point(0, 53);
            this.verifyGrid.Name = Resources3.StringTable.GetString(15208);
            this.verifyGrid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.verifyGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.verifyGrid.RowTemplate.Height = 23;
            this.verifyGrid.Size = new Size(807, 496);
            this.verifyGrid.TabIndex = 13;
            this.verifyGrid.CellClick += new DataGridViewCellEventHandler(this.OnGridCellClick);
            this.userIdColumn.HeaderText = Resources3.StringTable.GetString(128728);
            this.userIdColumn.Name = Resources3.StringTable.GetString(87316);
            this.userIdColumn.ReadOnly = true;
            this.userNoColumn.HeaderText = Resources3.StringTable.GetString(148762);
            this.userNoColumn.Name = Resources3.StringTable.GetString(15408);
            this.userNoColumn.ReadOnly = true;
            this.groupColumn.HeaderText = Resources3.StringTable.GetString(148814);
            this.groupColumn.Name = Resources3.StringTable.GetString(15470);
            this.roomNickColumn.HeaderText = Resources3.StringTable.GetString(128740);
            this.roomNickColumn.Name = Resources3.StringTable.GetString(15488);
            this.createTimeColumn.HeaderText = Resources3.StringTable.GetString(149280);
            this.createTimeColumn.Name = Resources3.StringTable.GetString(15440);
            this.operateColumn.HeaderText = Resources3.StringTable.GetString(15128);
            this.operateColumn.Name = Resources3.StringTable.GetString(128780);
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.verifyGrid);
            this.Controls.Add(this.topPanel);
            this.Name = Resources3.StringTable.GetString(149292);
            this.Size = new Size(807, 549);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.keyTextBox.ResumeLayout(false);
            this.keyTextBox.PerformLayout();
            ((ISupportInitialize)this.verifyGrid).EndInit();
            this.ResumeLayout(false);
        }
    }
}
