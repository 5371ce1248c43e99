using System;
using System.Windows.Forms;
using ESPlus.Serialization;
using VeldeLia;
using VeldeLia.TaskCtrls;
using Reflection3;
using Resources3;
using RoomCommands;

namespace RoomLogView
{
    #pragma warning disable 1591
    /// <summary>
    /// Workspace panel that pages through this room's cashback records by date range. Pages are
    /// 1-based and are shown only when the server replies.
    /// </summary>
    internal class RoomFCLogForm : WorkSpace
    {
        private int NowPageIndex = 0;

        public RoomFCLogForm()
        {
            InitializeComponent();
            this.GetSession().AddPacketReceivedListener(new ESBasic.CbGeneric<string, int, byte[]>(this.OTask_queryBuyerRoomsCallBack));
        }

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.DataGridView Grid;
        private CCWin.SkinControl.SkinPanel TopPanel;
        private CCWin.SkinControl.SkinLabel MoneyLabel;
        private CCWin.SkinControl.SkinLabel StartTimeLabel;
        private CCWin.SkinControl.SkinButton NextPageButton;
        private CCWin.SkinControl.SkinLabel ToLabel;
        private CCWin.SkinControl.SkinButton PreviousPageButton;
        private System.Windows.Forms.DateTimePicker StartTimePicker;
        private CCWin.SkinControl.SkinButton QueryButton;
        private System.Windows.Forms.DateTimePicker EndTimePicker;
        private System.Windows.Forms.DataGridViewTextBoxColumn NickColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreateTimeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn MoneyColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn FCMoneyColumn;

        protected override void OnLoad(EventArgs e)
        {
            if (!DesignMode)
            {
                StartTimePicker.Value = DateTime.Now.AddMonths(-1);
                EndTimePicker.Value = DateTime.Now.AddDays(2);
                // Paging stays off until the first page arrives and FillGrid sets both buttons.
                PreviousPageButton.Enabled = false;
                NextPageButton.Enabled = false;
            }
            base.OnLoad(e);
        }

        /*服务器回调任务,负责将收到的记录页显示出来*/
        private void OTask_queryBuyerRoomsCallBack(string TaskID, int RlCode, byte[] PrmByts)
        {
            RoomFCLogPage buyers = null;
            // Other reply codes and a null page leave the grid unchanged.
            if (RlCode == 577)
            {
                buyers = CompactPropertySerializer.Default.Deserialize<RoomFCLogPage>(PrmByts, 0);
                if (buyers != null)
                    FillGrid(buyers);
            }
        }

        public void FillGrid(RoomFCLogPage a)
        {
            try
            {
                // No later page once the rows up to this page reach the total. For example, page 3
                // of size 20 with 60 records gives 60 >= 60, so Next is disabled.
                if (a.PageIndex * a.PageSize >= a.TotalCount)
                    NextPageButton.Enabled = false;
                else
                    NextPageButton.Enabled = true;
                if (a.PageIndex <= 1)
                    PreviousPageButton.Enabled = false;
                else
                    PreviousPageButton.Enabled = true;
                // Paging steps from the page the server actually returned, not the one requested.
                NowPageIndex = a.PageIndex;
                Grid.Rows.Clear();
                decimal money = 0;
                foreach (RoomFCLog li in a.RoomFCLogs)
                {
                    DataGridViewRow row = new DataGridViewRow();
                    row.CreateCells(Grid);
                    if (li.BuyerRoomID == GetSession().GetRoom().RoomID)
                        row.Cells[0].Value = li.BuyerNick;
                    else
                        row.Cells[0].Value = li.SelerNick;
                    row.Cells[1].Value = li.CreateTime.ToString();
                    row.Cells[2].Value = li.Money.ToString();
                    row.Cells[3].Value = li.FCMoney.ToString();
                    // The label total covers only the rows on this page, not the whole date range.
                    money = money + li.FCMoney;
                    Grid.Rows.Add(row);
                }
                MoneyLabel.Text = string.Format(StringTable.GetString(145064), money);
            }
            catch (Exception )
            {
            }
        }

        public RoomCommandHandler GetSession()
        {
            return RoomCommandHandler.GetInstance();
        }

        /// <summary>
        /// 用户信息类
        /// </summary>
        public TBUser CurrentUser() { return GetSession().GetCurrentUser(); }


        private void QueryButton_Click(object sender, EventArgs e)
        {
            // A new query always restarts at page 1 with the current picker dates.
            NowPageIndex = 1;
            QueryBuyerRooms(1, StartTimePicker.Value, EndTimePicker.Value);
        }

        private void PreviousPageButton_Click(object sender, EventArgs e)
        {
            // On page 1 no request is sent; Previous just turns itself off.
            if (NowPageIndex > 1)
            {
                QueryBuyerRooms(NowPageIndex - 1, StartTimePicker.Value, EndTimePicker.Value);
                return;
            }
            NowPageIndex = 1;
            PreviousPageButton.Enabled = false;
        }

        private void NextPageButton_Click(object sender, EventArgs e)
        {
            QueryBuyerRooms(NowPageIndex + 1, StartTimePicker.Value, EndTimePicker.Value);
        }

        /// <summary>
        /// 向服务器请求本直播间的记录
        /// </summary>
        private void QueryBuyerRooms(int PageIndex, DateTime StartTime, DateTime EndTime)
        {
            // Below membership level 13 nothing is sent, so the grid and buttons keep their
            // current state.
            if ((int)GetSession().GetUserBelongRoom2().MemberVip < 13)
                return;
            RoomFCLogPage reqp = new RoomFCLogPage();
            reqp.RoomID = GetSession().GetRoom().RoomID;
            reqp.StartTime = StartTime;
            reqp.EndTime = EndTime;
            reqp.PageIndex = PageIndex;

            // The request code 577 must match the code the callback checks, or replies are
            // ignored.
            GetSession().SendSerialized(Type.GetTypeFromHandle(TypeHandleResolver.ResolveHandle(33555383)), reqp, 577);
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Grid = new System.Windows.Forms.DataGridView();
            this.NickColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreateTimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MoneyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FCMoneyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TopPanel = new CCWin.SkinControl.SkinPanel();
            this.MoneyLabel = new CCWin.SkinControl.SkinLabel();
            this.StartTimeLabel = new CCWin.SkinControl.SkinLabel();
            this.NextPageButton = new CCWin.SkinControl.SkinButton();
            this.ToLabel = new CCWin.SkinControl.SkinLabel();
            this.PreviousPageButton = new CCWin.SkinControl.SkinButton();
            this.StartTimePicker = new System.Windows.Forms.DateTimePicker();
            this.QueryButton = new CCWin.SkinControl.SkinButton();
            this.EndTimePicker = new System.Windows.Forms.DateTimePicker();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.TopPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Grid
            // 
            this.Grid.AllowUserToAddRows = false;
            this.Grid.AllowUserToDeleteRows = false;
            this.Grid.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(231, 246, 253);
            this.Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.Grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.Grid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.Grid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.Grid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Grid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(247, 246, 239);
            dataGridViewCellStyle2.Font = new System.Drawing.Font(StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.Grid.ColumnHeadersHeight = 26;
            this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NickColumn,
            this.CreateTimeColumn,
            this.MoneyColumn,
            this.FCMoneyColumn});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font(StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(59, 188, 240);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Grid.DefaultCellStyle = dataGridViewCellStyle3;
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.EnableHeadersVisualStyles = false;
            this.Grid.GridColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.Grid.Location = new System.Drawing.Point(0, 53);
            this.Grid.Name = StringTable.GetString(15208);
            this.Grid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.Grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.Grid.RowTemplate.Height = 23;
            this.Grid.Size = new System.Drawing.Size(836, 418);
            this.Grid.TabIndex = 13;
            // 
            // NickColumn
            // 
            this.NickColumn.HeaderText = StringTable.GetString(147918);
            this.NickColumn.Name = StringTable.GetString(87316);
            this.NickColumn.ReadOnly = true;
            // 
            // CreateTimeColumn
            // 
            this.CreateTimeColumn.HeaderText = StringTable.GetString(145096);
            this.CreateTimeColumn.Name = StringTable.GetString(15408);
            this.CreateTimeColumn.ReadOnly = true;
            // 
            // MoneyColumn
            // 
            this.MoneyColumn.HeaderText = StringTable.GetString(147926);
            this.MoneyColumn.Name = StringTable.GetString(15488);
            // 
            // FCMoneyColumn
            // 
            this.FCMoneyColumn.HeaderText = StringTable.GetString(145108);
            this.FCMoneyColumn.Name = StringTable.GetString(87396);
            this.FCMoneyColumn.ReadOnly = true;
            this.FCMoneyColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // TopPanel
            // 
            this.TopPanel.BackColor = System.Drawing.Color.Transparent;
            this.TopPanel.Controls.Add(this.MoneyLabel);
            this.TopPanel.Controls.Add(this.StartTimeLabel);
            this.TopPanel.Controls.Add(this.NextPageButton);
            this.TopPanel.Controls.Add(this.ToLabel);
            this.TopPanel.Controls.Add(this.PreviousPageButton);
            this.TopPanel.Controls.Add(this.StartTimePicker);
            this.TopPanel.Controls.Add(this.QueryButton);
            this.TopPanel.Controls.Add(this.EndTimePicker);
            this.TopPanel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.TopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopPanel.DownBack = null;
            this.TopPanel.Location = new System.Drawing.Point(0, 0);
            this.TopPanel.MouseBack = null;
            this.TopPanel.Name = StringTable.GetString(7272);
            this.TopPanel.NormlBack = null;
            this.TopPanel.Size = new System.Drawing.Size(836, 53);
            this.TopPanel.TabIndex = 14;
            // 
            // MoneyLabel
            // 
            this.MoneyLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.MoneyLabel.AutoSize = true;
            this.MoneyLabel.BackColor = System.Drawing.Color.Transparent;
            this.MoneyLabel.BorderColor = System.Drawing.Color.White;
            this.MoneyLabel.Font = new System.Drawing.Font(StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MoneyLabel.Location = new System.Drawing.Point(622, 16);
            this.MoneyLabel.Name = StringTable.GetString(145120);
            this.MoneyLabel.Size = new System.Drawing.Size(99, 17);
            this.MoneyLabel.TabIndex = 1;
            this.MoneyLabel.Text = StringTable.GetString(145140);
            // 
            // StartTimeLabel
            // 
            this.StartTimeLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.StartTimeLabel.AutoSize = true;
            this.StartTimeLabel.BackColor = System.Drawing.Color.Transparent;
            this.StartTimeLabel.BorderColor = System.Drawing.Color.White;
            this.StartTimeLabel.Font = new System.Drawing.Font(StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.StartTimeLabel.Location = new System.Drawing.Point(12, 15);
            this.StartTimeLabel.Name = StringTable.GetString(1026);
            this.StartTimeLabel.Size = new System.Drawing.Size(44, 17);
            this.StartTimeLabel.TabIndex = 1;
            this.StartTimeLabel.Text = StringTable.GetString(26208);
            // 
            // NextPageButton
            // 
            this.NextPageButton.BackColor = System.Drawing.Color.Transparent;
            this.NextPageButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.NextPageButton.DownBack = null;
            this.NextPageButton.InheritColor = false;
            this.NextPageButton.Location = new System.Drawing.Point(521, 15);
            this.NextPageButton.MouseBack = null;
            this.NextPageButton.Name = StringTable.GetString(87442);
            this.NextPageButton.NormlBack = null;
            this.NextPageButton.Size = new System.Drawing.Size(75, 23);
            this.NextPageButton.TabIndex = 5;
            this.NextPageButton.Text = StringTable.GetString(13044);
            this.NextPageButton.UseVisualStyleBackColor = true;
            this.NextPageButton.Click += new System.EventHandler(this.NextPageButton_Click);
            // 
            // ToLabel
            // 
            this.ToLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.ToLabel.AutoSize = true;
            this.ToLabel.BackColor = System.Drawing.Color.Transparent;
            this.ToLabel.BorderColor = System.Drawing.Color.White;
            this.ToLabel.Font = new System.Drawing.Font(StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ToLabel.Location = new System.Drawing.Point(190, 15);
            this.ToLabel.Name = StringTable.GetString(1060);
            this.ToLabel.Size = new System.Drawing.Size(20, 17);
            this.ToLabel.TabIndex = 1;
            this.ToLabel.Text = StringTable.GetString(26218);
            // 
            // PreviousPageButton
            // 
            this.PreviousPageButton.BackColor = System.Drawing.Color.Transparent;
            this.PreviousPageButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.PreviousPageButton.DownBack = null;
            this.PreviousPageButton.InheritColor = false;
            this.PreviousPageButton.Location = new System.Drawing.Point(440, 15);
            this.PreviousPageButton.MouseBack = null;
            this.PreviousPageButton.Name = StringTable.GetString(87468);
            this.PreviousPageButton.NormlBack = null;
            this.PreviousPageButton.Size = new System.Drawing.Size(75, 23);
            this.PreviousPageButton.TabIndex = 5;
            this.PreviousPageButton.Text = StringTable.GetString(13222);
            this.PreviousPageButton.UseVisualStyleBackColor = true;
            this.PreviousPageButton.Click += new System.EventHandler(this.PreviousPageButton_Click);
            // 
            // StartTimePicker
            // 
            this.StartTimePicker.Location = new System.Drawing.Point(62, 15);
            this.StartTimePicker.Name = StringTable.GetString(87492);
            this.StartTimePicker.Size = new System.Drawing.Size(122, 21);
            this.StartTimePicker.TabIndex = 3;
            // 
            // QueryButton
            // 
            this.QueryButton.BackColor = System.Drawing.Color.Transparent;
            this.QueryButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.QueryButton.DownBack = null;
            this.QueryButton.InheritColor = false;
            this.QueryButton.Location = new System.Drawing.Point(344, 15);
            this.QueryButton.MouseBack = null;
            this.QueryButton.Name = StringTable.GetString(42732);
            this.QueryButton.NormlBack = null;
            this.QueryButton.Size = new System.Drawing.Size(75, 23);
            this.QueryButton.TabIndex = 4;
            this.QueryButton.Text = StringTable.GetString(26288);
            this.QueryButton.UseVisualStyleBackColor = true;
            this.QueryButton.Click += new System.EventHandler(this.QueryButton_Click);
            // 
            // EndTimePicker
            // 
            this.EndTimePicker.Location = new System.Drawing.Point(216, 15);
            this.EndTimePicker.Name = StringTable.GetString(87518);
            this.EndTimePicker.Size = new System.Drawing.Size(122, 21);
            this.EndTimePicker.TabIndex = 3;
            // 
            // RoomFCLogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Grid);
            this.Controls.Add(this.TopPanel);
            this.Name = StringTable.GetString(147938);
            this.Size = new System.Drawing.Size(836, 471);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.TopPanel.ResumeLayout(false);
            this.TopPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
#pragma warning restore 1591
