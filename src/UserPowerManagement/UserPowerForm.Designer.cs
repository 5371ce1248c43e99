namespace UserPowerManagement
{
    partial class UserPowerForm
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new global::System.Windows.Forms.DataGridViewCellStyle();
            this.powerGrid = new global::System.Windows.Forms.DataGridView();
            this.topPanel = new global::CCWin.SkinControl.SkinPanel();
            this.prevPageButton = new global::CCWin.SkinControl.SkinButton();
            this.endTimePicker = new global::System.Windows.Forms.DateTimePicker();
            this.startTimeLabel = new global::CCWin.SkinControl.SkinLabel();
            this.startTimePicker = new global::System.Windows.Forms.DateTimePicker();
            this.toLabel = new global::CCWin.SkinControl.SkinLabel();
            this.userIdTextBox = new global::CCWin.SkinControl.SkinTextBox();
            this.nextPageButton = new global::CCWin.SkinControl.SkinButton();
            this.contextMenuStrip = new global::System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new global::System.Windows.Forms.ToolStripMenuItem();
            this.groupColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userIdColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.roomNickColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.curNickColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timeColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.powerColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.operateColumn = new global::System.Windows.Forms.DataGridViewButtonColumn();
            this.descriptionColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.searchButton = new global::CCWin.SkinControl.SkinButton();
            ((global::System.ComponentModel.ISupportInitialize)(this.powerGrid)).BeginInit();
            this.topPanel.SuspendLayout();
            this.userIdTextBox.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // powerGrid
            // 
            this.powerGrid.AllowUserToAddRows = false;
            this.powerGrid.AllowUserToDeleteRows = false;
            this.powerGrid.AllowUserToOrderColumns = true;
            dataGridViewCellStyle2.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.powerGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.powerGrid.AutoSizeColumnsMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.powerGrid.AutoSizeRowsMode = global::System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.powerGrid.BackgroundColor = global::System.Drawing.SystemColors.Window;
            this.powerGrid.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
            this.powerGrid.ColumnHeadersBorderStyle = global::System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(246)))), ((int)(((byte)(239)))));
            dataGridViewCellStyle1.Font = new global::System.Drawing.Font("微软雅黑", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = global::System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = global::System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = global::System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = global::System.Windows.Forms.DataGridViewTriState.True;
            this.powerGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.powerGrid.ColumnHeadersHeight = 26;
            this.powerGrid.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.powerGrid.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] {
            this.groupColumn,
            this.userIdColumn,
            this.roomNickColumn,
            this.curNickColumn,
            this.timeColumn,
            this.powerColumn,
            this.operateColumn,
            this.descriptionColumn});
            dataGridViewCellStyle3.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = global::System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new global::System.Drawing.Font("微软雅黑", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = global::System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(188)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle3.SelectionForeColor = global::System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = global::System.Windows.Forms.DataGridViewTriState.False;
            this.powerGrid.DefaultCellStyle = dataGridViewCellStyle3;
            this.powerGrid.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.powerGrid.EnableHeadersVisualStyles = false;
            this.powerGrid.GridColor = global::System.Drawing.SystemColors.GradientActiveCaption;
            this.powerGrid.Location = new global::System.Drawing.Point(0, 53);
            this.powerGrid.Name = "powerGrid";
            this.powerGrid.RowHeadersBorderStyle = global::System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.powerGrid.RowHeadersWidthSizeMode = global::System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.powerGrid.RowTemplate.Height = 23;
            this.powerGrid.Size = new global::System.Drawing.Size(865, 476);
            this.powerGrid.TabIndex = 15;
            this.powerGrid.CellClick += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.powerGrid_CellClick);
            // 
            // topPanel
            // 
            this.topPanel.BackColor = global::System.Drawing.Color.Transparent;
            this.topPanel.ControlState = global::CCWin.SkinClass.ControlState.Normal;
            this.topPanel.Controls.Add(this.startTimeLabel);
            this.topPanel.Controls.Add(this.toLabel);
            this.topPanel.Controls.Add(this.startTimePicker);
            this.topPanel.Controls.Add(this.endTimePicker);
            this.topPanel.Controls.Add(this.userIdTextBox);
            this.topPanel.Controls.Add(this.nextPageButton);
            this.topPanel.Controls.Add(this.prevPageButton);
            this.topPanel.Controls.Add(this.searchButton);
            this.topPanel.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.topPanel.DownBack = null;
            this.topPanel.Location = new global::System.Drawing.Point(0, 0);
            this.topPanel.MouseBack = null;
            this.topPanel.Name = "topPanel";
            this.topPanel.NormlBack = null;
            this.topPanel.Size = new global::System.Drawing.Size(865, 53);
            this.topPanel.TabIndex = 14;
            // 
            // prevPageButton
            // 
            this.prevPageButton.BackColor = global::System.Drawing.Color.Transparent;
            this.prevPageButton.ControlState = global::CCWin.SkinClass.ControlState.Normal;
            this.prevPageButton.DownBack = null;
            this.prevPageButton.InheritColor = false;
            this.prevPageButton.Location = new global::System.Drawing.Point(646, 19);
            this.prevPageButton.MouseBack = null;
            this.prevPageButton.Name = "prevPageButton";
            this.prevPageButton.NormlBack = null;
            this.prevPageButton.Size = new global::System.Drawing.Size(75, 23);
            this.prevPageButton.TabIndex = 17;
            this.prevPageButton.Text = "上一页";
            this.prevPageButton.UseVisualStyleBackColor = true;
            this.prevPageButton.Click += new global::System.EventHandler(this.prevPageButton_Click);
            // 
            // endTimePicker
            // 
            this.endTimePicker.Location = new global::System.Drawing.Point(393, 18);
            this.endTimePicker.Name = "endTimePicker";
            this.endTimePicker.Size = new global::System.Drawing.Size(122, 21);
            this.endTimePicker.TabIndex = 22;
            // 
            // startTimeLabel
            // 
            this.startTimeLabel.ArtTextStyle = global::CCWin.SkinControl.ArtTextStyle.None;
            this.startTimeLabel.AutoSize = true;
            this.startTimeLabel.BackColor = global::System.Drawing.Color.Transparent;
            this.startTimeLabel.BorderColor = global::System.Drawing.Color.White;
            this.startTimeLabel.Font = new global::System.Drawing.Font("微软雅黑", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.startTimeLabel.Location = new global::System.Drawing.Point(189, 18);
            this.startTimeLabel.Name = "startTimeLabel";
            this.startTimeLabel.Size = new global::System.Drawing.Size(41, 12);
            this.startTimeLabel.TabIndex = 19;
            this.startTimeLabel.Text = "开始时间:";
            // 
            // startTimePicker
            // 
            this.startTimePicker.Location = new global::System.Drawing.Point(239, 18);
            this.startTimePicker.Name = "startTimePicker";
            this.startTimePicker.Size = new global::System.Drawing.Size(122, 21);
            this.startTimePicker.TabIndex = 21;
            // 
            // toLabel
            // 
            this.toLabel.ArtTextStyle = global::CCWin.SkinControl.ArtTextStyle.None;
            this.toLabel.AutoSize = true;
            this.toLabel.BackColor = global::System.Drawing.Color.Transparent;
            this.toLabel.BorderColor = global::System.Drawing.Color.White;
            this.toLabel.Font = new global::System.Drawing.Font("微软雅黑", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toLabel.Location = new global::System.Drawing.Point(367, 18);
            this.toLabel.Name = "toLabel";
            this.toLabel.Size = new global::System.Drawing.Size(17, 12);
            this.toLabel.TabIndex = 20;
            this.toLabel.Text = "到";
            // 
            // userIdTextBox
            // 
            this.userIdTextBox.BackColor = global::System.Drawing.Color.Transparent;
            this.userIdTextBox.Icon = null;
            this.userIdTextBox.IconIsButton = false;
            this.userIdTextBox.IconMouseState = global::CCWin.SkinClass.ControlState.Normal;
            this.userIdTextBox.Location = new global::System.Drawing.Point(3, 10);
            this.userIdTextBox.Margin = new global::System.Windows.Forms.Padding(0);
            this.userIdTextBox.MinimumSize = new global::System.Drawing.Size(28, 28);
            this.userIdTextBox.MouseBack = null;
            this.userIdTextBox.MouseState = global::CCWin.SkinClass.ControlState.Normal;
            this.userIdTextBox.Name = "userIdTextBox";
            this.userIdTextBox.NormlBack = null;
            this.userIdTextBox.Padding = new global::System.Windows.Forms.Padding(5);
            this.userIdTextBox.Size = new global::System.Drawing.Size(177, 32);
            // 
            // 
            // 
            this.userIdTextBox.SkinTxt.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.userIdTextBox.SkinTxt.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.userIdTextBox.SkinTxt.Font = new global::System.Drawing.Font("微软雅黑", 9.75F);
            this.userIdTextBox.SkinTxt.Location = new global::System.Drawing.Point(5, 5);
            this.userIdTextBox.SkinTxt.Name = "BaseText";
            this.userIdTextBox.SkinTxt.Size = new global::System.Drawing.Size(167, 15);
            this.userIdTextBox.SkinTxt.TabIndex = 0;
            this.userIdTextBox.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.userIdTextBox.SkinTxt.WaterText = "";
            this.userIdTextBox.TabIndex = 18;
            // 
            // nextPageButton
            // 
            this.nextPageButton.BackColor = global::System.Drawing.Color.Transparent;
            this.nextPageButton.ControlState = global::CCWin.SkinClass.ControlState.Normal;
            this.nextPageButton.DownBack = null;
            this.nextPageButton.InheritColor = false;
            this.nextPageButton.Location = new global::System.Drawing.Point(727, 19);
            this.nextPageButton.MouseBack = null;
            this.nextPageButton.Name = "nextPageButton";
            this.nextPageButton.NormlBack = null;
            this.nextPageButton.Size = new global::System.Drawing.Size(75, 23);
            this.nextPageButton.TabIndex = 16;
            this.nextPageButton.Text = "下一页";
            this.nextPageButton.UseVisualStyleBackColor = true;
            this.nextPageButton.Click += new global::System.EventHandler(this.nextPageButton_Click);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new global::System.Drawing.Size(173, 70);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new global::System.Drawing.Size(172, 22);
            this.toolStripMenuItem1.Text = "查看参与的任务列表";
            this.toolStripMenuItem1.Click += new global::System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new global::System.Drawing.Size(172, 22);
            this.toolStripMenuItem2.Text = "查看有权限的操作";
            this.toolStripMenuItem2.Click += new global::System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new global::System.Drawing.Size(172, 22);
            this.toolStripMenuItem3.Text = "设置用户在此任务中的权限";
            this.toolStripMenuItem3.Click += new global::System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // groupColumn
            // 
            this.groupColumn.HeaderText = "任务组";
            this.groupColumn.Name = "groupColumn";
            this.groupColumn.ReadOnly = true;
            // 
            // userIdColumn
            // 
            this.userIdColumn.HeaderText = "用户id";
            this.userIdColumn.Name = "userIdColumn";
            this.userIdColumn.ReadOnly = true;
            // 
            // roomNickColumn
            // 
            this.roomNickColumn.HeaderText = "房间呢称";
            this.roomNickColumn.Name = "roomNickColumn";
            this.roomNickColumn.ReadOnly = true;
            // 
            // curNickColumn
            // 
            this.curNickColumn.HeaderText = "操作呢称";
            this.curNickColumn.Name = "curNickColumn";
            // 
            // timeColumn
            // 
            this.timeColumn.HeaderText = "时间";
            this.timeColumn.Name = "timeColumn";
            // 
            // powerColumn
            // 
            this.powerColumn.HeaderText = "权限";
            this.powerColumn.Name = "powerColumn";
            // 
            // operateColumn
            // 
            this.operateColumn.HeaderText = "操作";
            this.operateColumn.Name = "operateColumn";
            // 
            // descriptionColumn
            // 
            this.descriptionColumn.HeaderText = "描述";
            this.descriptionColumn.Name = "descriptionColumn";
            // 
            // searchButton
            // 
            this.searchButton.BackColor = global::System.Drawing.Color.Transparent;
            this.searchButton.ControlState = global::CCWin.SkinClass.ControlState.Normal;
            this.searchButton.DownBack = null;
            this.searchButton.InheritColor = false;
            this.searchButton.Location = new global::System.Drawing.Point(540, 19);
            this.searchButton.MouseBack = null;
            this.searchButton.Name = "searchButton";
            this.searchButton.NormlBack = null;
            this.searchButton.Size = new global::System.Drawing.Size(75, 23);
            this.searchButton.TabIndex = 15;
            this.searchButton.Text = "查询";
            this.searchButton.UseVisualStyleBackColor = true;
            this.searchButton.Click += new global::System.EventHandler(this.searchButton_Click);
            // 
            // UserPowerInfoPage
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.powerGrid);
            this.Controls.Add(this.topPanel);
            this.Name = "UserPowerInfoPage";
            this.Size = new global::System.Drawing.Size(865, 529);
            ((global::System.ComponentModel.ISupportInitialize)(this.powerGrid)).EndInit();
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.userIdTextBox.ResumeLayout(false);
            this.userIdTextBox.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView powerGrid;
        private CCWin.SkinControl.SkinPanel topPanel;
        private System.Windows.Forms.DateTimePicker startTimePicker;
        private CCWin.SkinControl.SkinLabel toLabel;
        private System.Windows.Forms.DateTimePicker endTimePicker;
        private CCWin.SkinControl.SkinLabel startTimeLabel;
        private CCWin.SkinControl.SkinTextBox userIdTextBox;
        private CCWin.SkinControl.SkinButton nextPageButton;
        private CCWin.SkinControl.SkinButton searchButton;
        private CCWin.SkinControl.SkinButton prevPageButton;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn groupColumn;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn userIdColumn;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn roomNickColumn;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn curNickColumn;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn timeColumn;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn powerColumn;
        private global::System.Windows.Forms.DataGridViewButtonColumn operateColumn;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn descriptionColumn;
    }
}
