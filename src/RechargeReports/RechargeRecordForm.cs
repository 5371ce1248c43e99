using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using CCWin.SkinControl;
using RoomCommands;
using ESPlus.Serialization;
using VeldeLia;
using VeldeLia.TaskCtrls;
using Resources3;

namespace RechargeReports
{
    /// <summary>
    /// 充值记录
    /// </summary>
    internal class RechargeRecordForm : WorkSpace
    {
        public RechargeRecordForm()
        {
            InitializeComponent();
            ServiceClient.AddPacketReceivedListener(new ESBasic.CbGeneric<string, int, byte[]>(this.OnCome));
        }

        #region 变量
        int pageIndex = 1;
        private IContainer components = null;
        private DataGridView dgvWorkLog;
        private SkinLabel lblStart;
        private DateTimePicker dtpStart;
        private SkinLabel lblTo;
        private DateTimePicker dtpEnd;
        private SkinButton btnSearch;
        private SkinButton btnNext;
        private SkinButton btnPrev;
        private SkinPanel pnlTop;
        private DataGridViewTextBoxColumn colIndex;
        private DataGridViewTextBoxColumn colTradeNum;
        private DataGridViewTextBoxColumn colCreateTime;
        private DataGridViewTextBoxColumn colPayType;
        private DataGridViewTextBoxColumn colAmount;
        private DataGridViewTextBoxColumn colRemarks;
        #endregion

        public RoomCommandHandler ServiceClient
        {
            get { return RoomCommandHandler.GetInstance(); }
        }

        public TBUser CurrentUser
        {
            get { return ServiceClient.GetCurrentUser(); }
        }

        #region
        protected override void OnLoad(EventArgs a)
        {
            // Skipped in the designer so design-time values are not overwritten.
            if (!DesignMode)
            {
                // The default range runs from one month back to two days ahead; paging stays off
                // until the first reply sets it.
                dtpStart.Value = DateTime.Now.AddMonths(-1);
                dtpEnd.Value = DateTime.Now.AddDays(2);
                btnNext.Enabled = false;
                btnPrev.Enabled = false;
            }
            base.OnLoad(a);
        }

        void OnCome(string key, int cmdID, byte[] bytes)
        {
            // Only replies with command 561, the same id Search sends with, fill the grid; a null
            // result leaves the grid unchanged.
            if (cmdID == 561)
            {
                RechargePage m = CompactPropertySerializer.Default.Deserialize<RechargePage>(bytes, 0);
                if (m != null)
                    this.FillRecords(m);
            }
        }

        public void FillRecords(RechargePage aPage)
        {
            try
            {
                // btnPrev asks for the higher page index, so it is turned off once this page
                // reaches the total; e.g. PageIndex 3, PageSize 20, TotalCount 60 gives 60 >= 60,
                // and no further page is offered.
                if (aPage.PageIndex * aPage.PageSize >= aPage.TotalCount)
                {
                    btnPrev.Enabled = false;
                }
                else
                {
                    btnPrev.Enabled = true;
                }

                // btnNext asks for the lower page index and stays off on page 1, the lowest index
                // the screen requests.
                if (aPage.PageIndex <= 1)
                {
                    btnNext.Enabled = false;
                }
                else
                {
                    btnNext.Enabled = true;
                }
                // pageIndex follows the page the server returned, so both paging buttons step from
                // the last reply, not from the last click.
                pageIndex = aPage.PageIndex;
                int i = 0;
                // Cleared first, so an empty page leaves the grid empty.
                dgvWorkLog.Rows.Clear();
                foreach (RechargeRecord rRecord in aPage.RechargeRecords)
                {
                    DataGridViewRow row = new DataGridViewRow();
                    row.CreateCells(dgvWorkLog);
                    // Row numbers restart at 0 on each page.
                    row.Cells[0].Value = i.ToString();
                    row.Cells[1].Value = rRecord.TradeNum;
                    row.Cells[2].Value = rRecord.CreateTime.ToString();
                    row.Cells[3].Value = rRecord.PayType;
                    row.Cells[4].Value = rRecord.Amcount.ToString();
                    row.Cells[5].Value = Convert.ToString(rRecord.Remarks);
                    dgvWorkLog.Rows.Add(row);
                    i += 1;
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region UI事件
        private void btnSearch_Click(object sender, EventArgs e)
        {
            pageIndex = 1;
            Search(1, dtpStart.Value, dtpEnd.Value);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // At page 1 no request is sent; the button only turns itself off.
            if (pageIndex > 1)
            {
                Search(pageIndex - 1, dtpStart.Value, dtpEnd.Value);
            }
            else
            {
                pageIndex = 1;
                btnNext.Enabled = false;
            }
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            Search(pageIndex + 1, dtpStart.Value, dtpEnd.Value);
        }

        private void Search(int aPageIndex, DateTime aStartTime, DateTime aEndTime)
        {
            RechargePage sr = new RechargePage();
            sr.PageIndex = aPageIndex;
            sr.StartTime = aStartTime;
            sr.EndTime = aEndTime;
            sr.UserID = CurrentUser.UserID;
            this.ServiceClient.SendSerialized(typeof(RechargePage), sr, 561);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            ServiceClient.RemovePacketReceivedListener(new ESBasic.CbGeneric<string, int, byte[]>(this.OnCome));
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvWorkLog = new System.Windows.Forms.DataGridView();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTradeNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCreateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPayType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRemarks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblStart = new CCWin.SkinControl.SkinLabel();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new CCWin.SkinControl.SkinLabel();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.btnSearch = new CCWin.SkinControl.SkinButton();
            this.btnNext = new CCWin.SkinControl.SkinButton();
            this.btnPrev = new CCWin.SkinControl.SkinButton();
            this.pnlTop = new CCWin.SkinControl.SkinPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWorkLog)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvWorkLog
            // 
            this.dgvWorkLog.AllowUserToAddRows = false;
            this.dgvWorkLog.AllowUserToDeleteRows = false;
            this.dgvWorkLog.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(231, 246, 253);
            this.dgvWorkLog.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvWorkLog.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvWorkLog.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvWorkLog.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvWorkLog.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvWorkLog.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(247, 246, 239);
            dataGridViewCellStyle2.Font = new System.Drawing.Font(StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvWorkLog.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvWorkLog.ColumnHeadersHeight = 26;
            this.dgvWorkLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvWorkLog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colTradeNum,
            this.colCreateTime,
            this.colPayType,
            this.colAmount,
            this.colRemarks});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font(StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(59, 188, 240);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvWorkLog.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvWorkLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvWorkLog.EnableHeadersVisualStyles = false;
            this.dgvWorkLog.GridColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.dgvWorkLog.Location = new System.Drawing.Point(0, 53);
            this.dgvWorkLog.Name = StringTable.GetString(15208);
            this.dgvWorkLog.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvWorkLog.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvWorkLog.RowTemplate.Height = 23;
            this.dgvWorkLog.Size = new System.Drawing.Size(773, 423);
            this.dgvWorkLog.TabIndex = 0;
            // 
            // colIndex
            // 
            this.colIndex.HeaderText = StringTable.GetString(144966);
            this.colIndex.Name = StringTable.GetString(144974);
            this.colIndex.ReadOnly = true;
            // 
            // colTradeNum
            // 
            this.colTradeNum.HeaderText = StringTable.GetString(147830);
            this.colTradeNum.Name = StringTable.GetString(87316);
            this.colTradeNum.ReadOnly = true;
            // 
            // colCreateTime
            // 
            this.colCreateTime.HeaderText = StringTable.GetString(147840);
            this.colCreateTime.Name = StringTable.GetString(15408);
            this.colCreateTime.ReadOnly = true;
            // 
            // colPayType
            // 
            this.colPayType.HeaderText = StringTable.GetString(147852);
            this.colPayType.Name = StringTable.GetString(87364);
            this.colPayType.ReadOnly = true;
            // 
            // colAmount
            // 
            this.colAmount.HeaderText = StringTable.GetString(147864);
            this.colAmount.Name = StringTable.GetString(87396);
            this.colAmount.ReadOnly = true;
            // 
            // colRemarks
            // 
            this.colRemarks.HeaderText = StringTable.GetString(135438);
            this.colRemarks.Name = StringTable.GetString(87420);
            this.colRemarks.ReadOnly = true;
            // 
            // lblStart
            // 
            this.lblStart.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lblStart.AutoSize = true;
            this.lblStart.BackColor = System.Drawing.Color.Transparent;
            this.lblStart.BorderColor = System.Drawing.Color.White;
            this.lblStart.Font = new System.Drawing.Font(StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStart.Location = new System.Drawing.Point(12, 15);
            this.lblStart.Name = StringTable.GetString(1026);
            this.lblStart.Size = new System.Drawing.Size(44, 17);
            this.lblStart.TabIndex = 1;
            this.lblStart.Text = StringTable.GetString(26208);
            // 
            // dtpStart
            // 
            this.dtpStart.Location = new System.Drawing.Point(62, 15);
            this.dtpStart.Name = StringTable.GetString(87492);
            this.dtpStart.Size = new System.Drawing.Size(122, 21);
            this.dtpStart.TabIndex = 3;
            // 
            // lblTo
            // 
            this.lblTo.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lblTo.AutoSize = true;
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.BorderColor = System.Drawing.Color.White;
            this.lblTo.Font = new System.Drawing.Font(StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTo.Location = new System.Drawing.Point(190, 15);
            this.lblTo.Name = StringTable.GetString(1060);
            this.lblTo.Size = new System.Drawing.Size(20, 17);
            this.lblTo.TabIndex = 1;
            this.lblTo.Text = StringTable.GetString(26218);
            // 
            // dtpEnd
            // 
            this.dtpEnd.Location = new System.Drawing.Point(216, 15);
            this.dtpEnd.Name = StringTable.GetString(87518);
            this.dtpEnd.Size = new System.Drawing.Size(122, 21);
            this.dtpEnd.TabIndex = 3;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSearch.DownBack = null;
            this.btnSearch.InheritColor = false;
            this.btnSearch.Location = new System.Drawing.Point(344, 15);
            this.btnSearch.MouseBack = null;
            this.btnSearch.Name = StringTable.GetString(42732);
            this.btnSearch.NormlBack = null;
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = StringTable.GetString(26288);
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnNext.DownBack = null;
            this.btnNext.InheritColor = false;
            this.btnNext.Location = new System.Drawing.Point(440, 15);
            this.btnNext.MouseBack = null;
            this.btnNext.Name = StringTable.GetString(87468);
            this.btnNext.NormlBack = null;
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 5;
            this.btnNext.Text = StringTable.GetString(13222);
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.BackColor = System.Drawing.Color.Transparent;
            this.btnPrev.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnPrev.DownBack = null;
            this.btnPrev.InheritColor = false;
            this.btnPrev.Location = new System.Drawing.Point(521, 15);
            this.btnPrev.MouseBack = null;
            this.btnPrev.Name = StringTable.GetString(87442);
            this.btnPrev.NormlBack = null;
            this.btnPrev.Size = new System.Drawing.Size(75, 23);
            this.btnPrev.TabIndex = 5;
            this.btnPrev.Text = StringTable.GetString(13044);
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.Transparent;
            this.pnlTop.Controls.Add(this.lblStart);
            this.pnlTop.Controls.Add(this.btnPrev);
            this.pnlTop.Controls.Add(this.lblTo);
            this.pnlTop.Controls.Add(this.btnNext);
            this.pnlTop.Controls.Add(this.dtpStart);
            this.pnlTop.Controls.Add(this.btnSearch);
            this.pnlTop.Controls.Add(this.dtpEnd);
            this.pnlTop.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.DownBack = null;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.MouseBack = null;
            this.pnlTop.Name = StringTable.GetString(7272);
            this.pnlTop.NormlBack = null;
            this.pnlTop.Size = new System.Drawing.Size(773, 53);
            this.pnlTop.TabIndex = 6;
            // 
            // RechargeRecordForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvWorkLog);
            this.Controls.Add(this.pnlTop);
            this.Name = StringTable.GetString(147878);
            this.Size = new System.Drawing.Size(773, 476);
            ((System.ComponentModel.ISupportInitialize)(this.dgvWorkLog)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
