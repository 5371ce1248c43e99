using CCWin.SkinControl;
using ESPlus.Serialization;
using VeldeLia;
using VeldeLia.TaskCtrls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ESPlus;
using ESPlus.Application.Basic.Server;
using ESBasic;
using ESBasic.Security;
using RoomCommands;

namespace WithdrawRecords
{
    internal class WithdrawRecordForm : WorkSpace
    {
        private int currentPageIndex = 0;//当前页码 

        private System.ComponentModel.IContainer components = null;
        private SkinLabel skinLabel1;
        private SkinPanel skinPanel1;
        private SkinButton skinButtonNextPage;
        private SkinLabel skinLabel2;
        private SkinButton skinButtonUpPage;
        private DateTimePicker skinTextBoxBeginDate;
        private SkinButton skinButtonQuery;
        private DateTimePicker skinTextBoxEndDate;
        private DataGridView dataGridViewPosition;
        private DataGridViewTextBoxColumn ColumnNo;
        private DataGridViewTextBoxColumn ColumnTradeNum;
        private DataGridViewTextBoxColumn ColumnCreateTime;
        private DataGridViewTextBoxColumn ColumnState;
        private DataGridViewTextBoxColumn ColumnMoney;

        public WithdrawRecordForm()
        {
            InitializeComponent();
            this.Services.AddPacketReceivedListener(new ESBasic.CbGeneric<string, int, byte[]>(cbWriteListPage));
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!DesignMode)
            {
                // The end date is set two days ahead so today's requests fall inside the default
                // range.
                skinTextBoxEndDate.Value = DateTime.Now.AddDays(2);
                skinTextBoxBeginDate.Value = DateTime.Now.AddMonths(-1);

                // Paging stays off until the first reply sets both buttons.
                skinButtonUpPage.Enabled = false;
                skinButtonNextPage.Enabled = false;
            }
            base.OnLoad(e);
        }

        private void cbWriteListPage(string id, int requestType, byte[] dataPackage)
        {
            // 562 is the same request type ReqList sends, so only replies to this form's page
            // request fill the grid.
            if (requestType == 562)//写页面
            {
                WithdrawCashRecordPage page = CompactPropertySerializer.Default.Deserialize<WithdrawCashRecordPage>(dataPackage, 0);
                // A reply that deserializes to null is ignored and the grid is left as it was.
                if (null != page)
                {
                    this.FillRecordGrid(page);
                }
            }
        }

        public void FillRecordGrid(WithdrawCashRecordPage page)
        {
            try
            {
                // Page indexes are 1-based, so this is the count of rows up to the end of this
                // page. With PageSize 20, PageIndex 3 and TotalCount 55, 60 >= 55 disables Next.
                if (page.PageIndex * page.PageSize >= page.TotalCount)
                {
                    this.skinButtonNextPage.Enabled = false;
                }
                else
                {
                    this.skinButtonNextPage.Enabled = true;
                }
                if(page.PageIndex <= 1)
                {
                    this.skinButtonUpPage.Enabled = false;
                }
                else
                {
                    this.skinButtonUpPage.Enabled = true;
                }
                // The index comes from the server's reply, so Previous and Next step from the page
                // actually shown rather than the one last requested.
                currentPageIndex = page.PageIndex;
                int i = 0;
                this.dataGridViewPosition.Rows.Clear();

                foreach (WithdrawCashRecord order in page.WithdrawCashRecords)
                {
                    DataGridViewRow row = new DataGridViewRow();
                    row.CreateCells(this.dataGridViewPosition);
                    // The running number restarts at 0 on every page, so it is not a position
                    // across the whole result.
                    row.Cells[0].Value = (i++).ToString();
                    row.Cells[1].Value = order.TradeNum;
                    row.Cells[2].Value = order.CreateTime.ToString();
                    // True means the review passed; false means it is still under review.
                    row.Cells[3].Value = order.State ? "审核通过" : "审核中" ;
                    row.Cells[4].Value = order.Money.ToString();
                    dataGridViewPosition.Rows.Add(row);

                }

            }
            catch
            {
                ;
            }

        }

        public RoomCommandHandler Services
        {
            get
            {
                return RoomCommandHandler.GetInstance();
            }
        }
        public TBUser CurrentUser
        {
            get
            {
                return this.Services.GetCurrentUser();
            }
        }

        private void skinButtonQuery_Click(object sender, EventArgs e)
        {
            // A new query always starts from page 1, so it never asks for a page past the end of
            // the new date range.
            currentPageIndex = 1;
            this.ReqList(1, skinTextBoxBeginDate.Value, skinTextBoxEndDate.Value);
        }

        private void skinButtonUpPage_Click(object sender, EventArgs e)
        {
            if (currentPageIndex <= 1)
            {
                currentPageIndex = 1;
                skinButtonUpPage.Enabled = false;
                return;
            }

            this.ReqList(currentPageIndex - 1, skinTextBoxBeginDate.Value, skinTextBoxEndDate.Value);
        }

        private void skinButtonNextPage_Click(object sender, EventArgs e)
        {
            this.ReqList(currentPageIndex + 1, skinTextBoxBeginDate.Value, skinTextBoxEndDate.Value);
        }

        private void ReqList(int pageIndex, DateTime start, DateTime end)
        {
            WithdrawCashRecordPage page = new WithdrawCashRecordPage();
            page.PageIndex =pageIndex;
            page.StartTime =start;
            page.EndTime =end;
            page.UserID = this.CurrentUser.UserID;
            this.Services.SendSerialized(typeof(WithdrawCashRecordPage), page, 562);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            this.Services.RemovePacketReceivedListener(new ESBasic.CbGeneric<string, int, byte[]>(cbWriteListPage));
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingRowStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            this.skinLabel1 = new SkinLabel();
            this.skinPanel1 = new SkinPanel();
            this.skinButtonNextPage = new SkinButton();
            this.skinLabel2 = new SkinLabel();
            this.skinButtonUpPage = new SkinButton();
            this.skinTextBoxBeginDate = new DateTimePicker();
            this.skinButtonQuery = new SkinButton();
            this.skinTextBoxEndDate = new DateTimePicker();
            this.dataGridViewPosition = new DataGridView();
            this.ColumnNo = new DataGridViewTextBoxColumn();
            this.ColumnTradeNum = new DataGridViewTextBoxColumn();
            this.ColumnCreateTime = new DataGridViewTextBoxColumn();
            this.ColumnState = new DataGridViewTextBoxColumn();
            this.ColumnMoney = new DataGridViewTextBoxColumn();
            this.skinPanel1.SuspendLayout();
            ((ISupportInitialize)(this.dataGridViewPosition)).BeginInit();
            this.SuspendLayout();
            // 
            // skinLabel1
            // 
            this.skinLabel1.ArtTextStyle = ArtTextStyle.None;
            this.skinLabel1.AutoSize = true;
            this.skinLabel1.BackColor = Color.Transparent;
            this.skinLabel1.BorderColor = Color.White;
            this.skinLabel1.Font = new Font("SimSun", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel1.Location = new Point(12, 15);
            this.skinLabel1.Name = "skinLabel1";
            this.skinLabel1.Size = new Size(44, 17);
            this.skinLabel1.TabIndex = 1;
            this.skinLabel1.Text = "From";
            // 
            // skinPanel1
            // 
            this.skinPanel1.BackColor = Color.Transparent;
            this.skinPanel1.Controls.Add(this.skinLabel1);
            this.skinPanel1.Controls.Add(this.skinButtonNextPage);
            this.skinPanel1.Controls.Add(this.skinLabel2);
            this.skinPanel1.Controls.Add(this.skinButtonUpPage);
            this.skinPanel1.Controls.Add(this.skinTextBoxBeginDate);
            this.skinPanel1.Controls.Add(this.skinButtonQuery);
            this.skinPanel1.Controls.Add(this.skinTextBoxEndDate);
            this.skinPanel1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinPanel1.Dock = DockStyle.Top;
            this.skinPanel1.DownBack = null;
            this.skinPanel1.Location = new Point(0, 0);
            this.skinPanel1.MouseBack = null;
            this.skinPanel1.Name = "skinPanel1";
            this.skinPanel1.NormlBack = null;
            this.skinPanel1.Size = new Size(760, 53);
            this.skinPanel1.TabIndex = 8;
            // 
            // skinButtonNextPage
            // 
            this.skinButtonNextPage.BackColor = Color.Transparent;
            this.skinButtonNextPage.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButtonNextPage.DownBack = null;
            this.skinButtonNextPage.InheritColor = false;
            this.skinButtonNextPage.Location = new Point(521, 15);
            this.skinButtonNextPage.MouseBack = null;
            this.skinButtonNextPage.Name = "skinButtonNextPage";
            this.skinButtonNextPage.NormlBack = null;
            this.skinButtonNextPage.Size = new Size(75, 23);
            this.skinButtonNextPage.TabIndex = 5;
            this.skinButtonNextPage.Text = "Next";
            this.skinButtonNextPage.UseVisualStyleBackColor = true;
            this.skinButtonNextPage.Click += new EventHandler(this.skinButtonNextPage_Click);
            // 
            // skinLabel2
            // 
            this.skinLabel2.ArtTextStyle = ArtTextStyle.None;
            this.skinLabel2.AutoSize = true;
            this.skinLabel2.BackColor = Color.Transparent;
            this.skinLabel2.BorderColor = Color.White;
            this.skinLabel2.Font = new Font("SimSun", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel2.Location = new Point(190, 15);
            this.skinLabel2.Name = "skinLabel2";
            this.skinLabel2.Size = new Size(20, 17);
            this.skinLabel2.TabIndex = 1;
            this.skinLabel2.Text = "To";
            // 
            // skinButtonUpPage
            // 
            this.skinButtonUpPage.BackColor = Color.Transparent;
            this.skinButtonUpPage.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButtonUpPage.DownBack = null;
            this.skinButtonUpPage.InheritColor = false;
            this.skinButtonUpPage.Location = new Point(440, 15);
            this.skinButtonUpPage.MouseBack = null;
            this.skinButtonUpPage.Name = "skinButtonUpPage";
            this.skinButtonUpPage.NormlBack = null;
            this.skinButtonUpPage.Size = new Size(75, 23);
            this.skinButtonUpPage.TabIndex = 5;
            this.skinButtonUpPage.Text = "Previous";
            this.skinButtonUpPage.UseVisualStyleBackColor = true;
            this.skinButtonUpPage.Click += new EventHandler(this.skinButtonUpPage_Click);
            // 
            // skinTextBoxBeginDate
            // 
            this.skinTextBoxBeginDate.Location = new Point(62, 15);
            this.skinTextBoxBeginDate.Name = "skinTextBoxBeginDate";
            this.skinTextBoxBeginDate.Size = new Size(122, 21);
            this.skinTextBoxBeginDate.TabIndex = 3;
            // 
            // skinButtonQuery
            // 
            this.skinButtonQuery.BackColor = Color.Transparent;
            this.skinButtonQuery.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButtonQuery.DownBack = null;
            this.skinButtonQuery.InheritColor = false;
            this.skinButtonQuery.Location = new Point(344, 15);
            this.skinButtonQuery.MouseBack = null;
            this.skinButtonQuery.Name = "skinButtonQuery";
            this.skinButtonQuery.NormlBack = null;
            this.skinButtonQuery.Size = new Size(75, 23);
            this.skinButtonQuery.TabIndex = 4;
            this.skinButtonQuery.Text = "Query";
            this.skinButtonQuery.UseVisualStyleBackColor = true;
            this.skinButtonQuery.Click += new EventHandler(this.skinButtonQuery_Click);
            // 
            // skinTextBoxEndDate
            // 
            this.skinTextBoxEndDate.Location = new Point(216, 15);
            this.skinTextBoxEndDate.Name = "skinTextBoxEndDate";
            this.skinTextBoxEndDate.Size = new Size(122, 21);
            this.skinTextBoxEndDate.TabIndex = 3;
            // 
            // dataGridViewPosition
            // 
            this.dataGridViewPosition.AllowUserToAddRows = false;
            this.dataGridViewPosition.AllowUserToDeleteRows = false;
            this.dataGridViewPosition.AllowUserToOrderColumns = true;
            alternatingRowStyle.BackColor = Color.FromArgb(231, 246, 253);
            this.dataGridViewPosition.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
            this.dataGridViewPosition.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewPosition.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewPosition.BackgroundColor = SystemColors.Window;
            this.dataGridViewPosition.BorderStyle = BorderStyle.Fixed3D;
            this.dataGridViewPosition.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = Color.FromArgb(247, 246, 239);
            headerStyle.Font = new Font("SimSun", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridViewPosition.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGridViewPosition.ColumnHeadersHeight = 26;
            this.dataGridViewPosition.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewPosition.Columns.AddRange(new DataGridViewColumn[] {
            this.ColumnNo,
            this.ColumnTradeNum,
            this.ColumnCreateTime,
            this.ColumnState,
            this.ColumnMoney});
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = Color.White;
            cellStyle.Font = new Font("SimSun", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            cellStyle.ForeColor = SystemColors.ControlText;
            cellStyle.SelectionBackColor = Color.FromArgb(59, 188, 240);
            cellStyle.SelectionForeColor = Color.White;
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridViewPosition.DefaultCellStyle = cellStyle;
            this.dataGridViewPosition.Dock = DockStyle.Fill;
            this.dataGridViewPosition.EnableHeadersVisualStyles = false;
            this.dataGridViewPosition.GridColor = SystemColors.GradientActiveCaption;
            this.dataGridViewPosition.Location = new Point(0, 53);
            this.dataGridViewPosition.Name = "dataGridViewPosition";
            this.dataGridViewPosition.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dataGridViewPosition.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewPosition.RowTemplate.Height = 23;
            this.dataGridViewPosition.Size = new Size(760, 453);
            this.dataGridViewPosition.TabIndex = 7;
            // 
            // ColumnNo
            // 
            this.ColumnNo.HeaderText = "No.";
            this.ColumnNo.Name = "ColumnNo";
            this.ColumnNo.ReadOnly = true;
            // 
            // ColumnTradeNum
            // 
            this.ColumnTradeNum.HeaderText = "Trade No.";
            this.ColumnTradeNum.Name = "ColumnTradeNum";
            this.ColumnTradeNum.ReadOnly = true;
            // 
            // ColumnCreateTime
            // 
            this.ColumnCreateTime.HeaderText = "Time";
            this.ColumnCreateTime.Name = "ColumnCreateTime";
            this.ColumnCreateTime.ReadOnly = true;
            // 
            // ColumnState
            // 
            this.ColumnState.HeaderText = "State";
            this.ColumnState.Name = "ColumnState";
            this.ColumnState.ReadOnly = true;
            // 
            // ColumnMoney
            // 
            this.ColumnMoney.HeaderText = "Amount";
            this.ColumnMoney.Name = "ColumnMoney";
            this.ColumnMoney.ReadOnly = true;
            // 
            // WithdrawRecordForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dataGridViewPosition);
            this.Controls.Add(this.skinPanel1);
            this.Name = "WithdrawRecordForm";
            this.Size = new Size(760, 506);
            this.skinPanel1.ResumeLayout(false);
            this.skinPanel1.PerformLayout();
            ((ISupportInitialize)(this.dataGridViewPosition)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
